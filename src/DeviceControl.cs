/*
 * Reads the module's version, identity and communication settings into a seven-row grid and writes
 * back the user text and communication rows when they are edited. Each Get_ method sends a
 * holding-register read through MainForm, and its matching OnGet_ callback fills grid rows and
 * reports to On_Param. Rows 1 and 2 also serve as the device name and serial number for other
 * code.
 */
using System;
using System.Text;

namespace TTR_01
{
    //* Прибор: версия ПО, идентификация, параметры связи модуля
	public partial class DeviceControl : GridControl
	{
        //*
        public DeviceControl()
		{
			InitializeComponent();
		}
        //*
        public string Get_DeviceName()
        {   // Наименование - часть текста версии до пробела
            // Row 1 is filled by OnGet_Vers, so it stays empty until the version has been read.
            return Convert.ToString(table.Rows[1][1]);
        }
        //*
        public string Get_Number()
        {
            return Convert.ToString(table.Rows[2][1]);
        }
        //*
        public void Get_Vers()
        {
            main.GetHoldingRegisters(40000, 40000 - 40000, 16);
        }
        //*
        public void OnGet_Vers(bool NotError, byte[] bbb)
        {
            if(NotError)
            {
                string vers = Utils.Text(bbb, 0, 32);
                // Fills row 0 with the full text and row 1 with its first word.
                Show(0, vers, vers.Split(' ')[0]);
            }
            main.On_Param(40000, NotError);
        }
        //*
        public void Get_Idnt()
        {
            main.GetHoldingRegisters(40300, 40300 - 40000, 18);
        }
        //*
        public void OnGet_Idnt(bool NotError, byte[] bbb)
        {   // Заводской номер u32 и текст пользователя
            if(NotError)
                Show(2, Utils.be2u32(bbb, 0), Utils.Text(bbb, 4, 32));
            main.On_Param(40300, NotError);
        }
        //*
        public void Get_Comm()
        {
            main.GetHoldingRegisters(40600, 40600 - 40000, 3);
        }
        //*
        public void OnGet_Comm(bool NotError, byte[] bbb)
        {   // Адрес, скорость как индекс в MdbsForm.Speeds, стоп бит
            if(NotError)
                Show(4, Utils.be2u16(bbb, 0), MdbsForm.Speeds[Utils.be2u16(bbb, 2)], Utils.be2u16(bbb, 4));
            main.On_Param(40600, NotError);
        }
        //*
        protected override bool CanEdit(int row)
        {   // Версия, наименование и номер только читаются
            // Rows 0..2 stay locked, and rows 3..6 can be edited.
            return row >= 3;
        }
        //*
        protected override void OnEdit(int row, int col, string text)
        {
            // Rows 3 and 5 need special encoding. Rows 4 and 6 write plain integers to addresses
            // 600 and 602.
            if(row == 3)
            {   // Текст пользователя целиком, 16 регистров
                // The text is padded with spaces or cut to exactly 32 characters, so code page
                // 1251 yields 32 bytes, which is 16 registers. For example, "abc" gets 29 trailing
                // spaces.
                byte[] bbb = Encoding.GetEncoding(1251).GetBytes(text.PadRight(32).Substring(0, 32));
                ushort[] regs = new ushort[16];
                for(int i = 0; i < regs.Length; i++)
                    regs[i] = (ushort)Utils.be2u16(bbb, 2 * i);
                // Address 302 is the register right after the two serial-number registers read by
                // Get_Idnt.
                main.WriteHoldingRegisters(40305, 40302 - 40000, regs);
            }
            else if(row == 5)
            {   // Скорость пишется индексом
                // The typed text must match an entry of Speeds exactly after trimming. Otherwise
                // nothing is written.
                int index = Array.IndexOf(MdbsForm.Speeds, text.Trim());
                if(index >= 0)
                    main.WriteHoldingRegister(40601, 40601 - 40000, index);
            }
            else
                Write_Int(40601, 40600 - 40000 + row - 4, text);
        }
        //*
        public void OnSet_User(bool NotError)
        {
            main.On_Param(40305, NotError);
        }
        //*
        public void OnSet_Comm(bool NotError)
        {
            main.On_Param(40601, NotError);
        }
	}
}
