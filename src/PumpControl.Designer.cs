namespace TTR_01
{
    partial class PumpControl
    {
        #region Код, автоматически созданный конструктором компонентов

        private void InitializeComponent()
        {
            Init_Table("Pump",
                new string[] { "Параметр", "Значение" },
                new string[] { "Режим насосов (0 выкл, 1 вкл, 2 авто)", "Чередование насосов, ч",
                    "Выбег насоса, мин", "Период прокрутки, сут" });
            this.Name = "PumpControl";
        }

        #endregion
    }
}
