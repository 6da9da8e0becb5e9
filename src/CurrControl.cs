using System;

namespace TTR_01
{
    //* Текущие значения: время модуля, температуры, клапан, дискретные входы
	public partial class CurrControl : GridControl
	{
        //*
        public CurrControl()
		{
			InitializeComponent();
            grid.ReadOnly = true;
		}
        //*
        public void Get_Discrete()
        {
            main.GetDiscreteInputs(20000, 0, 8);
        }
        //*
        public void OnGet_Discrete(bool NotError, byte[] bbb)
        {   // Восемь входов, бит 0 - первый
            if(NotError)
                for(int i = 0; i < 8; i++)
                    Show(7 + i, ((bbb[0] >> i) & 1) != 0 ? "вкл" : "выкл");
            main.On_Curr(20000, NotError, null);
        }
        //*
        public void Get_Curr()
        {
            main.GetHoldingRegisters(43100, 43100 - 40000, 10);
        }
        //*
        public void OnGet_Curr(bool NotError, byte[] bbb)
        {
            int[] temps = null;
            if(NotError)
            {   // Часы упакованы как в SetClock: младший байт первым полем
                DateTime time = new DateTime(2000 + bbb[7], bbb[6], bbb[5], bbb[4], bbb[3], bbb[2]);
                // T1..T4 в регистрах 3104-3107, T5 в 3109, в десятых долях °C со знаком
                temps = new int[5];
                for(int i = 0; i < temps.Length; i++)
                    temps[i] = (short)Utils.be2u16(bbb, i < 4 ? 8 + 2 * i : 18);
                Show(0, time.ToString("dd.MM.yyyy HH:mm:ss"),
                    temps[0] / 10.0, temps[1] / 10.0, temps[2] / 10.0, temps[3] / 10.0, temps[4] / 10.0,
                    Utils.be2u16(bbb, 16));
            }
            main.On_Curr(43100, NotError, temps);
        }
	}
}
