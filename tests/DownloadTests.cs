/*
 * Tests firmware download through the loader button against a stub whose flash image file is
 * compared with the file sent. MakeFile writes random bytes seeded by the length to a temp file
 * named after that length, so equal lengths give equal content. A good download must end with its
 * message, set the clock, hand the buttons back and leave the device answering its identity read
 * again. Failures come from a silent address and from feeding a mismatching page read-back
 * straight into OnDownload.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TTR_01.Tests
{
    public class DownloadTests : UiTest
    {
        static readonly string Flash = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/bin/flash.bin"));

        string MakeFile(int length)
        {
            byte[] bin = new byte[length];
            new Random(length).NextBytes(bin);
            string path = Path.Combine(Path.GetTempPath(), "ttr_fw" + length + ".bin");
            File.WriteAllBytes(path, bin);
            return path;
        }

        [Fact]
        public void DownloadWritesVerifiesRunsApplicationAndSetsClock()
        {
            string path = MakeFile(3 * 1024);
            Post(() => Call(form, "btStartLoader_Click", null, EventArgs.Empty));
            FileDialog(path);
            WaitFor(() => Message() == "Загрузка ПО окончена", 60);
            Assert.True(Result("btSetClock"));
            Assert.True(Do(() => Get<Button>("btGetParams").Enabled));
            Assert.Equal(File.ReadAllBytes(path), File.ReadAllBytes(Flash));
            Do(() => form.GetHoldingRegisters(40000, 0, 16));
            // After download the device must answer the identity read again, now from the
            // application rather than the loader.
            WaitFor(() => Cell("devcCtrl", 0) == "TTR-01A (01)    02.03 2016-05-12");
        }

        [Fact]
        public void FileOfPartPageIsSentPaddedWithZeros()
        {
            string path = MakeFile(1500);
            Post(() => Call(form, "btStartLoader_Click", null, EventArgs.Empty));
            FileDialog(path);
            WaitFor(() => Message() == "Загрузка ПО окончена", 60);
            // 1500 bytes fill part of a page; the flash must hold them followed by 548 zero bytes,
            // 2048 in all.
            byte[] padded = new byte[2048];
            File.ReadAllBytes(path).CopyTo(padded, 0);
            Assert.Equal(padded, File.ReadAllBytes(Flash));
        }

        [Fact]
        public void MissingReplyOrPageReadBackDifferentEndsDownload()
        {
            string path = MakeFile(2 * 1024);
            Do(() => Get<MdbsCtrl>("Mdbs").Addr = 1);
            // The download is started directly with the file loaded, skipping the file dialog;
            // with address 1 nothing answers.
            Do(() => { Call(form, "LoadFileArray", path); form.GetHoldingRegisters(80000, 0, 16); });
            Assert.False(Result("btStartLoader"));
            Assert.Equal("Ошибка при загрузке ПО", Message());
            Do(() => Get<Button>("btStartLoader").BackColor = Color.Empty);
            // Buttons are disabled first so the enabled check below shows that the failure handed
            // them back.
            Do(() => Call(form, "DisableButtons"));
            // This is called as if a read-back had arrived. Zeros cannot match the random file
            // bytes, so the download must fail.
            Do(() => Call(form, "OnDownload", 80006, true, new byte[128]));    // страница 0 прочитана иной
            Assert.False(Result("btStartLoader"));
            Assert.True(Do(() => Get<Button>("btGetParams").Enabled));
        }
    }
}
