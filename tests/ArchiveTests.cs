/*
 * Drives the hourly archive features of the main form against a simulated device whose records are
 * listed in a data file. The tests cover reading the archive into the table, stopping a read
 * partway, a header fault, adding one raw record, the five-curve chart, printing and the Excel
 * export. ReadArchive ticks the read box and waits up to 120 s for the end message. Most tests
 * start from it, so their assertions run on the table it fills, which Hrec returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MiniExcelLibs;
using Xunit;
using ZedGraph;

namespace TTR_01.Tests
{
    public class ArchiveTests : UiTest
    {
        /// <summary>
        /// Four folders up from the test binary folder, under stubs; only its lines beginning "rec
        /// " are used, one per record the reader must reproduce.
        /// </summary>
        public static readonly string DataFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/device.dat"));

        void ReadArchive()
        {
            Check("chbGetArchH", true);
            WaitFor(() => Message() == "Чтение часового архива окончено", 120);
        }
        DataTable Hrec()
        {
            return Do(() => Get<HrecControl>("hrecCtrl").Get_DataTable());
        }
        bool DialogOpen()
        {
            // The half-second pause gives a dialog time to open before looking for any modal form,
            // so false means none appeared within that time.
            Thread.Sleep(500);
            return Do(() => Application.OpenForms.Cast<Form>().Any(f => f.Modal));
        }

        [Fact]
        public void ReadGivesOneRowPerRecordNewestFirstThroughTheRingWrap()
        {
            ReadArchive();
            Assert.True(Result("chbGetArchH"));
            DataTable t = Hrec();
            string[] recs = File.ReadAllLines(DataFile).Where(l => l.StartsWith("rec ")).ToArray();
            Assert.Equal(recs.Length, t.Rows.Count);
            // Newest first: numbers count down 2, 1, 0 and then wrap to 895, the top slot of the
            // ring.
            Assert.Equal(new[] { 2, 1, 0, 895, 894 }, t.Rows.Cast<DataRow>().Take(5).Select(r => (int)r["N"]));
            for(int i = 0; i < recs.Length; i++)
            {   // rec номер дата время T1 T2 T3 T4 T5 клапан входы тип
                // Fields are matched by position. w[4] to w[8] are tenths, so 654 becomes 65.4,
                // and w[10] is shown as eight binary digits, so 5 becomes 00000101.
                string[] w = recs[i].Split(' ');
                object[] row = t.Rows[i].ItemArray;
                Assert.Equal(int.Parse(w[1]), row[0]);
                Assert.Equal(DateTime.ParseExact(w[2] + " " + w[3], "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture), row[1]);
                for(int k = 0; k < 5; k++)
                    Assert.Equal(int.Parse(w[4 + k]) / 10.0, row[2 + k]);
                Assert.Equal(int.Parse(w[9]), row[7]);
                Assert.Equal(Convert.ToString(int.Parse(w[10]), 2).PadLeft(8, '0'), row[8]);
                Assert.Equal(int.Parse(w[11]), row[9]);
            }
        }

        [Fact]
        public void UncheckingStopsAfterTheReplyInFlight()
        {
            // The handler runs on each file-record reply. Fourteen rows means the reply to the
            // request already sent was still kept, and the enabled parameters button shows the
            // controls were handed back.
            Do(() => Get<MdbsCtrl>("Mdbs").EndOfReadFileRecords += (s, e) => Get<CheckBox>("chbGetArchH").Checked = false);
            ReadArchive();    // снят после первого ответа, когда второй запрос уже послан
            Assert.Equal(14, Hrec().Rows.Count);
            Assert.True(Do(() => Get<Button>("btGetParams").Enabled));
        }

        [Fact]
        public void HeaderWithFaultGivesItsMessage()
        {
            // Value 1 in register 2102 of the stub makes the read fail at the header. The 300 ms
            // pauses let the write settle before and after.
            Do(() => form.WriteHoldingRegisters(0, 2102, new ushort[] { 1 }));
            Thread.Sleep(300);
            Check("chbGetArchH", true);
            Assert.False(Result("chbGetArchH"));
            Assert.Equal("Ошибка номера последней записи", Message());
            Assert.False(Do(() => Get<CheckBox>("chbGetArchH").Checked));
            // Writing 0 back lets the following tests read a normal header.
            Do(() => form.WriteHoldingRegisters(0, 2102, new ushort[] { 0 }));
            Thread.Sleep(300);
        }

        [Fact]
        public void RecordOfMonthZeroIsEmptyAndNotAdded()
        {
            // The month byte at index 2 is still 0, so AddRecord must drop the record and IsHrec
            // stays false.
            byte[] rec = new byte[32];
            rec[0] = 7;
            rec[1] = 3;
            Do(() => Get<HrecControl>("hrecCtrl").AddRecord(5, rec));
            Assert.False(Do(() => Get<HrecControl>("hrecCtrl").IsHrec()));
            // Bytes 0 to 3 are hour, day, month and year within the century, as the asserted time
            // shows. Bytes 4 and 5, taken as 0xFF9C, are -100 as a signed 16-bit value, and -100
            // tenths gives -10.0. Byte 19 comes back from ContType.
            rec[2] = 11;
            rec[3] = 25;
            rec[4] = 0xFF;
            rec[5] = 0x9C;
            rec[19] = 1;
            Do(() => Get<HrecControl>("hrecCtrl").AddRecord(5, rec));
            Assert.Equal(new DateTime(2025, 11, 3, 7, 0, 0), Hrec().Rows[0]["Время"]);
            Assert.Equal(-10.0, Hrec().Rows[0]["T1, °C"]);
            Assert.Equal(1, Do(() => Get<HrecControl>("hrecCtrl").ContType()));
        }

        [Fact]
        public void ChartDrawsFiveCurvesAndCheckBoxesShowAndHideThem()
        {
            ReadArchive();
            Check("chbChartArchH", true);
            ChartHrecCtrl chart = Get<ChartHrecCtrl>("chartHrecCtrl");
            // The chart's zedGraph member is fetched by name; its curves are in T1 to T5 order,
            // which the visibility pattern below relies on.
            CurveList curves = Do(() => ((ZedGraphControl)Field(chart, "zedGraph")).GraphPane.CurveList);
            Assert.Equal(5, curves.Count);
            Assert.Equal(Hrec().Rows.Count, curves[0].Points.Count);
            // Showing the chart hides the table control.
            Assert.False(Do(() => Get<Control>("hrecCtrl").Visible));
            Do(() => ((CheckBox)Field(chart, "chbT2")).Checked = false);
            Do(() => ((CheckBox)Field(chart, "chbT4")).Checked = false);
            // Unticking T2 and T4 must hide the second and fourth curves and be mirrored in the
            // control's checkBoxes list.
            bool[] shown = { true, false, true, false, true };
            Assert.Equal(shown, Do(() => chart.checkBoxes.ToArray()));
            Assert.Equal(shown, Do(() => ((ZedGraphControl)Field(chart, "zedGraph")).GraphPane.CurveList.Select(c => c.IsVisible).ToArray()));
        }

        [Fact]
        public void PrintGoesThroughPreviewToThePrinterAndNotWhileTableIsEmpty()
        {
            // Before any read the table is empty, so printing must open no dialog.
            Click("btPrintArchH_Click");
            Assert.False(DialogOpen());
            ReadArchive();
            // Each pass is expected to leave one file in the PDF folder under the user profile, so
            // the count taken here must grow by exactly two.
            string pdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Directory.CreateDirectory(pdf);
            int before = Directory.GetFiles(pdf).Length;
            foreach(bool chart in new[] { false, true })
            {   // Таблица, затем график
                Check("chbChartArchH", chart);
                // Posted so the test thread stays free to drive the modal preview. Its Печать
                // button sends the job before the preview is closed.
                Post(() => Call(form, "btPrintArchH_Click", null, EventArgs.Empty));
                Dialog(f => { Find<Button>(f, b => b.Text == "Печать").PerformClick(); f.Close(); });
            }
            WaitFor(() => Directory.GetFiles(pdf).Length == before + 2, 60);
        }

        [Fact]
        public void ExcelWritesTheTableAndCancelTurnsRed()
        {
            ReadArchive();
            // Deleted first, so the file read below can only come from this export.
            string path = Path.Combine(Path.GetTempPath(), "ttr_hrec.xlsx");
            File.Delete(path);
            Post(() => Call(form, "btExcel_Click", null, EventArgs.Empty));
            FileDialog(path);
            Assert.True(Result("btExcel"));
            // The first sheet row is used as headers, so columns are keyed by the table's
            // captions.
            List<IDictionary<string, object>> rows = MiniExcel.Query(path, true).Cast<IDictionary<string, object>>().ToList();
            Assert.Equal(Hrec().Rows.Count, rows.Count);
            // The first data row is the newest record, number 2.
            Assert.Equal(2, Convert.ToInt32(rows[0]["N"]));
            Assert.Equal((double)Hrec().Rows[0]["T2, °C"], Convert.ToDouble(rows[0]["T2, °C"]));
            // The colour is cleared so that Result shows the cancelled export, not the earlier
            // success.
            Do(() => Get<Button>("btExcel").BackColor = System.Drawing.Color.Empty);
            Post(() => Call(form, "btExcel_Click", null, EventArgs.Empty));
            Dialog(f => Find<Button>(f, b => b.Text == "Cancel").PerformClick());
            Assert.False(Result("btExcel"));
        }
    }
}
