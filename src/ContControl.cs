/*
 * Shows the six circuit setting registers as signed numbers and writes back any single value
 * edited in the grid. Reads and writes go through MainForm, and the results come back through
 * OnGet_Cont and OnSet_Cont, which report to On_Param.
 */
namespace TTR_01
{
    //* Настройки контура
	public partial class ContControl : GridControl
	{
        //*
        public ContControl()
		{
			InitializeComponent();
		}
        //*
        public void Get_Cont()
        {
            // Six registers starting at address 1100.
            main.GetHoldingRegisters(41100, 41100 - 40000, 6);
        }
        //*
        public void OnGet_Cont(bool NotError, byte[] bbb)
        {
            if(NotError)
                Show_Regs(0, bbb);
            main.On_Param(41100, NotError);
        }
        //*
        protected override void OnEdit(int row, int col, string text)
        {   // Запись идет с тегом 41100, итог - в On_Param как 41101
            // A row maps to its own register, so row 2 goes to address 1102. Text that doesn't
            // parse as an int is not sent.
            Write_Int(41100, 41100 - 40000 + row, text);
        }
        //*
        public void OnSet_Cont(bool NotError)
        {
            main.On_Param(41101, NotError);
        }
	}
}
