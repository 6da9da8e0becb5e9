/*
 * Covers the Modbus link: the timeout dialog, the connection check and its log, each MdbsCtrl
 * request type with its frame and reply event, and the static framing and reply checks. LinkDialog
 * posts a click on the link control, types a timeout, presses a button and pauses 300 ms for the
 * dialog to close. Requests are asynchronous. Each Req_ method returns whether it was accepted,
 * and its answer arrives later through the matching EndOf event, one exchange at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TTR_01.Properties;
using Xunit;

namespace TTR_01.Tests
{
    public class LinkTests : UiTest
    {
        void LinkDialog(string timeout, string button)
        {
            MdbsCtrl mdbs = Get<MdbsCtrl>("Mdbs");
            Post(() => Call(mdbs, "MdbsCtrl_Click", null, EventArgs.Empty));
            Dialog(f =>
            {
                Find<MaskedTextBox>(f, m => m.Name == "mtbTimeout").Text = timeout;
                Find<Button>(f, b => b.Text == button).PerformClick();
            });
            Thread.Sleep(300);
        }

        [Fact]
        public void LinkDialogTakesValidValuesOnYesOnlyAndKeepsThemToNextStart()
        {
            LinkDialog("0", "Да");
            // A zero timeout is refused, so the dialog stays open until Нет closes it.
            Assert.True(Do(() => Application.OpenForms.OfType<MdbsForm>().Any()));    // Да отклонено
            Dialog(f => Find<Button>(f, b => b.Text == "Нет").PerformClick());
            LinkDialog("3", "Да");
            // Нет discards 7, so 3 is kept. A new form must load 3 and the same port back from
            // saved settings.
            LinkDialog("7", "Нет");
            Assert.False(Do(() => Application.OpenForms.OfType<MdbsForm>().Any()));
            Assert.Equal(3, Do(() => Get<MdbsCtrl>("Mdbs").Tout));
            Assert.Equal(Color.LightGreen, ColorOf("Mdbs"));
            Do(() => form.Close());
            form = Do(() => { MainForm f = new MainForm(); f.Show(); return f; });
            Assert.Equal(3, Do(() => Get<MdbsCtrl>("Mdbs").Tout));
            Assert.Equal(Port, Do(() => Get<MdbsCtrl>("Mdbs").Port));
        }

        [Fact]
        public void LinkCheckTurnsGreenOnReplyAndLogsTheExchange()
        {
            Click("btGetInfo_Click");
            Assert.True(Result("btGetInfo"));
            // The request goes to address 0xF7, which is 247, and reads three registers from 0.
            Assert.Contains("-> F7 03 00 00 00 03", Log());
            Assert.Contains("<- F7 03 06 54 54 52", Log());
        }

        [Fact]
        public void LinkCheckTurnsRedAndLogsNoReplyForOtherDeviceAddress()
        {
            Do(() => Get<MdbsCtrl>("Mdbs").Addr = 1);
            Click("btGetInfo_Click");
            Assert.False(Result("btGetInfo"));
            Assert.Contains("Нет ответа", Log());
        }

        [Fact]
        public void EachFunctionSendsItsFrameAndGivesItsAnswerOneAtATime()
        {
            MdbsCtrl mdbs = Get<MdbsCtrl>("Mdbs");
            List<MdbsCtrlEventsArg> got = new List<MdbsCtrlEventsArg>();
            List<string> log = new List<string>();
            EventHandler<MdbsCtrlEventsArg> end = (s, e) => got.Add(e);
            Do(() =>
            {
                mdbs.IsLoging = true;
                mdbs.OnLogMessage += (s, e) => log.Add(e.Message);
                mdbs.EndOfGetDiscreteInputs += end;
                mdbs.EndOfGetHoldingRegisters += end;
                mdbs.EndOfSetHoldingRegisters += end;
                mdbs.EndOfReadFileRecords += end;
            });
            // Notes how many events came so far, checks that the request was accepted and returns
            // the next event, the answer to this request.
            Func<Func<bool>, MdbsCtrlEventsArg> exchange = req =>
            {
                int n = got.Count;
                Assert.True(Do(req));
                WaitFor(() => got.Count > n);
                return got[n];
            };
            Assert.Equal(new byte[] { 0x05 }, exchange(() => mdbs.Req_GetDiscreteInputs(1, 0, 8)).AnswerObject);
            Assert.Contains("-> F7 02 00 00 00 08 6D 5A", log);
            Assert.True(Do(() => mdbs.Req_GetHoldingRegisters(2, 600, 3)));
            // A second request is refused while the first is still pending.
            Assert.False(Do(() => mdbs.Req_GetHoldingRegisters(2, 600, 3)));    // обмен уже идет
            WaitFor(() => got.Count == 2);
            Assert.Equal(new byte[] { 0, 247, 0, 0, 0, 1 }, got[1].AnswerObject);
            MdbsCtrlEventsArg set = exchange(() => mdbs.Req_SetHoldingRegisters(3, 1302, new byte[] { 0, 5 }));
            Assert.True(set.NotError);
            Assert.Null(set.AnswerObject);
            // Function 0x10 writes one register at 0x0516, which is 1302, with byte count 2 and
            // value 5.
            Assert.Contains(log, m => m.StartsWith("-> F7 10 05 16 00 01 02 00 05"));
            byte[][] recs = (byte[][])exchange(() => mdbs.Req_ReadFileRecords(4, new[] { 1, 1 }, new[] { 2, 1 }, new[] { 16, 16 })).AnswerObject;
            // Byte count 0x0E is 14: two sub-requests of 7 bytes, each with type 6, file 1, record
            // 2 or 1 and a length of 0x10 registers.
            Assert.Contains(log, m => m.StartsWith("-> F7 14 0E 06 00 01 00 02 00 10 06 00 01 00 01 00 10"));
            Assert.Equal(2, recs.Length);
            Assert.Equal(new byte[] { 23, 12, 12, 26 }, recs[0].Take(4));    // 23 ч, 12-е, декабрь 2026
            Assert.Equal(new byte[] { 22, 12, 12, 26 }, recs[1].Take(4));
            // This read draws exception code 2, so NotError is false and the log names the
            // exception.
            MdbsCtrlEventsArg exc = exchange(() => mdbs.Req_GetHoldingRegisters(5, 16, 1));
            Assert.False(exc.NotError);
            Assert.Contains("Исключение 2", log);
        }

        [Fact]
        public void CrcFramesAndRejectedReplies()
        {
            // Frame appends the CRC-16 low byte first; for this request that is C5 CD.
            Assert.Equal(new byte[] { 1, 3, 0, 0, 0, 0x0A, 0xC5, 0xCD }, MdbsCtrl.Frame(1, 3, new byte[] { 0, 0, 0, 0x0A }));
            byte[] req = MdbsCtrl.Frame(247, 3, new byte[] { 0, 0, 0, 1 });
            byte[] ok = MdbsCtrl.Frame(247, 3, new byte[] { 2, 0x12, 0x34 });
            Assert.Null(MdbsCtrl.Check(req, ok));
            // Flipping one bit of the reply data breaks the CRC.
            ok[3] ^= 1;
            Assert.Equal("Ошибка CRC", MdbsCtrl.Check(req, ok));
            // 0x83 is function 3 with the exception bit set, and its one data byte is the code.
            Assert.Equal("Исключение 2", MdbsCtrl.Check(req, MdbsCtrl.Frame(247, 0x83, new byte[] { 2 })));
            Assert.Equal("Ответ другого адреса", MdbsCtrl.Check(req, MdbsCtrl.Frame(1, 3, new byte[] { 2, 0, 0 })));
            Assert.Equal("Ответ другой функции", MdbsCtrl.Check(req, MdbsCtrl.Frame(247, 4, new byte[] { 2, 0, 0 })));
            // The byte count says 2, but only one data byte and no CRC follow.
            Assert.Equal("Неполный ответ", MdbsCtrl.Check(req, new byte[] { 247, 3, 2, 0 }));
            Assert.Equal("Нет ответа", MdbsCtrl.Check(req, new byte[0]));
        }
    }
}
