namespace TTR_01
{
    partial class ContControl
    {
        #region Код, автоматически созданный конструктором компонентов

        private void InitializeComponent()
        {
            Init_Table("Cont",
                new string[] { "Параметр", "Значение" },
                new string[] { "Тип контура (0 отопление, 1 ГВС)", "Уставка день, °C", "Уставка ночь, °C",
                    "Максимум подачи, °C", "Минимум подачи, °C", "Время хода клапана, с" });
            this.Name = "ContControl";
        }

        #endregion
    }
}
