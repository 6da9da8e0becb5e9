/*
 * Grid of four pump settings read from the holding registers at offset 1300 (41300–41303). Each
 * edited row is written as one register. Read results are reported to the main form under 41300
 * and write results under 41301.
 */
namespace TTR_01
{
    //* Параметры управления насосами
	public partial class PumpControl : GridControl
	{
        //*
        public PumpControl()
		{
			InitializeComponent();
		}
        //*
        public void Get_Pump()
        {
            main.GetHoldingRegisters(41300, 41300 - 40000, 4);
        }
        //*
        public void OnGet_Pump(bool NotError, byte[] bbb)
        {
            if(NotError)
                Show_Regs(0, bbb);
            main.On_Param(41300, NotError);
        }
        //*
        protected override void OnEdit(int row, int col, string text)
        {
            // The row picks the register: row 2, the pump overrun time, is written at offset 1300
            // + 2 = 1302.
            Write_Int(41301, 41300 - 40000 + row, text);
        }
        //*
        public void OnSet_Pump(bool NotError)
        {
            main.On_Param(41301, NotError);
        }
	}
}
