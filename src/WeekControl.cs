/*
 * Shows the weekly day-mode program: fourteen holding registers from offset 1600 hold, per
 * weekday, the start and end of the day as minutes after midnight. They are read as one block and
 * shown as HH:mm, and each edited cell is parsed and written back as a single register. Results
 * are reported to the main form under 41600 for reads and 41601 for writes.
 */
using System;
using System.Globalization;

namespace TTR_01
{
    //* Недельная программа: начало и конец дневного режима по дням
	public partial class WeekControl : GridControl
	{
        //*
        public WeekControl()
		{
			InitializeComponent();
		}
        //*
        public void Get_Week()
        {
            main.GetHoldingRegisters(41600, 41600 - 40000, 14);
        }
        //*
        public void OnGet_Week(bool NotError, byte[] bbb)
        {   // Минуты от полуночи как ЧЧ:мм
            if(NotError)
            {
                object[] values = new object[14];
                for(int i = 0; i < values.Length; i++)
                    values[i] = DateTime.MinValue.AddMinutes(Utils.be2u16(bbb, 2 * i)).ToString("HH:mm");
                Show(0, values);
            }
            main.On_Param(41600, NotError);
        }
        //*
        protected override void OnEdit(int row, int col, string text)
        {   // Пн - регистры 1600, 1601; Вт - 1602, 1603 ...
            DateTime time;
            // Text that is not H:mm, such as "7.30" or "25:00", fails the parse and nothing is
            // written. "8:05" becomes 485, and for row 1 (Tuesday) and col 2 (end) it goes to
            // offset 1600 + 2 + 2 − 1 = 1603.
            if(DateTime.TryParseExact(text.Trim(), "H:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                main.WriteHoldingRegister(41601, 41600 - 40000 + 2 * row + col - 1, (int)time.TimeOfDay.TotalMinutes);
        }
        //*
        public void OnSet_Week(bool NotError)
        {
            main.On_Param(41601, NotError);
        }
	}
}
