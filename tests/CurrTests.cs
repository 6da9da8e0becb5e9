/*
 * Checks the current-values panel and its chart against the simulated device. The tests cover a
 * single read, a read with no reply, timed polling, switching between values and chart, the valve
 * command dialog and setting the device clock. Each successful read adds a sample row to the chart
 * table, so ReadCurr waits for that row count to grow. Clock parses the first value cell so device
 * time can be compared with the PC. The valve test ends by writing back the position the read test
 * expects.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TTR_01.Tests
{
    public class CurrTests : UiTest
    {
        int Samples()
        {
            return Do(() => Get<ChartCurrControl>("chartCurrCtrl").Get_DataTable().Rows.Count);
        }
        void ReadCurr()
        {
            int n = Samples();
            Click("btGetCurr_Click");
            // The row count is taken before the click, so a sample left by an earlier read cannot
            // end the wait.
            WaitFor(() => Samples() > n);
        }
        DateTime Clock()
        {
            return DateTime.ParseExact(Cell("currCtrl", 0), "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }
        void Valve(int value, string button)
        {   // Диалог привода; после OK ждать итог записи
            // Clearing the colour means Result sees only this write. After Cancel there is no
            // write, hence the check on OK only.
            Do(() => Get<Button>("btUpDown").BackColor = Color.Empty);
            Post(() => Call(form, "btUpDown_Click", null, EventArgs.Empty));
            Dialog(f =>
            {
                Find<NumericUpDown>(f, n => true).Value = value;
                Find<Button>(f, b => b.Text == button).PerformClick();
            });
            if(button == "OK")
                Assert.True(Result("btUpDown"));
        }

        [Fact]
        public void ReadShowsClockTemperaturesValveAndInputsAndAddsChartSample()
        {
            ReadCurr();
            Assert.True(Result("btGetCurr"));
            // The device clock must be within 5 seconds of the PC clock either way.
            Assert.InRange((Clock() - DateTime.Now).TotalSeconds, -5, 5);
            // Expected strings go through ToString so the decimal separator follows the current
            // culture.
            Assert.Equal((-5.2).ToString(), Cell("currCtrl", 1));    // T1 со знаком
            Assert.Equal((65.4).ToString(), Cell("currCtrl", 2));
            Assert.Equal("70", Cell("currCtrl", 5));                 // T5 из регистра 3109
            Assert.Equal("35", Cell("currCtrl", 6));
            Assert.Equal(new[] { "вкл", "выкл", "вкл", "выкл" }, new[] { Cell("currCtrl", 7), Cell("currCtrl", 8), Cell("currCtrl", 9), Cell("currCtrl", 10) });
            // The same read also becomes the chart's first row, with T1 in column 1.
            Assert.Equal((-5.2).ToString(), Cell("chartCurrCtrl", 0, 1));
        }

        [Fact]
        public void MissingReplyGivesErrorMessageAndRedButton()
        {
            // Nothing answers at address 1, so the read fails with the discrete-value message.
            Do(() => Get<MdbsCtrl>("Mdbs").Addr = 1);
            Click("btGetCurr_Click");
            Assert.False(Result("btGetCurr"));
            Assert.Equal("Ошибка при получении дискретных значений", Message());
        }

        [Fact]
        public void PollingClearsChartReadsEachPeriodAndStops()
        {
            // A zero sample is planted first. Starting polling must clear it, so -5.2 in row 0
            // proves the table was emptied.
            Do(() => Get<ChartCurrControl>("chartCurrCtrl").AddSample(new int[5]));
            Check("chbGetCurr", true);
            // At least three samples within 10 s shows the reads repeat on the timer.
            WaitFor(() => Samples() >= 3, 10);
            Assert.Equal((-5.2).ToString(), Cell("chartCurrCtrl", 0, 1));    // старый отсчет стерт
            Check("chbGetCurr", false);
            // Half a second lets a reply already in flight arrive; after that the count must not
            // change for 2.5 s.
            Thread.Sleep(500);
            int n = Samples();
            Thread.Sleep(2500);
            Assert.Equal(n, Samples());
            Check("chbGetCurr", true);
            // Disabling the buttons while polling must untick the box and stop the timer together.
            Do(() => Call(form, "DisableButtons"));
            Assert.False(Do(() => Get<CheckBox>("chbGetCurr").Checked || Get<System.Windows.Forms.Timer>("timerCurr").Enabled));
        }

        [Fact]
        public void ChartButtonSwitchesBetweenValuesAndFiveCurveChart()
        {
            // In a Controls collection a lower child index is nearer the front, so this tells
            // whether the chart covers the values panel.
            Func<bool> chartInFront = () => Do(() => Get<Control>("chartCurrCtrl").Parent.Controls.GetChildIndex(Get<Control>("chartCurrCtrl"))
                < Get<Control>("chartCurrCtrl").Parent.Controls.GetChildIndex(Get<Control>("currCtrl")));
            Check("chbChartCurr", true);
            Assert.True(chartInFront());
            Assert.Equal(5, Do(() => ((ZedGraph.ZedGraphControl)Field(Get<Control>("chartCurrCtrl"), "zedGraph")).GraphPane.CurveList.Count));
            Check("chbChartCurr", false);
            Assert.False(chartInFront());
        }

        [Fact]
        public void ValveCommandWritesPositionOnOkOnly()
        {
            // The test writes 64 and reads it back. Cancelling with 10 must leave both the dialog
            // value and the device at 64. The final write of 35 restores the value the read test
            // expects.
            Valve(64, "OK");
            ReadCurr();
            Assert.Equal("64", Cell("currCtrl", 6));
            Valve(10, "Отмена");
            Thread.Sleep(300);
            Assert.Equal(64, Do(() => Get<int>("UpDownValue")));
            ReadCurr();
            Assert.Equal("64", Cell("currCtrl", 6));
            Valve(35, "OK");
            ReadCurr();
            Assert.Equal("35", Cell("currCtrl", 6));
        }

        [Fact]
        public void SetClockWritesPcTimeThatTheNextReadShows()
        {
            // These fixed words, written straight to the clock registers, move the device clock
            // away from now. The next read must show the asserted time within 3 s, and then the
            // button writes PC time back.
            Do(() => form.WriteHoldingRegisters(43101, 3100, new ushort[] { 3, 5 + (7 << 8), 1 + (5 << 8), 20 + (1 << 8) }));
            Assert.True(Result("btSetClock"));
            ReadCurr();
            Assert.Equal(new DateTime(2020, 1, 1, 5, 5, 7), Clock(), TimeSpan.FromSeconds(3));
            Do(() => Get<Button>("btSetClock").BackColor = Color.Empty);
            Click("btSetClock_Click");
            Assert.True(Result("btSetClock"));
            ReadCurr();
            Assert.Equal(DateTime.Now, Clock(), TimeSpan.FromSeconds(3));
        }
    }
}
