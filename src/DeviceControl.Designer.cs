namespace TTR_01
{
    partial class DeviceControl
    {
        #region Код, автоматически созданный конструктором компонентов

        private void InitializeComponent()
        {
            Init_Table("Devc",
                new string[] { "Параметр", "Значение" },
                new string[] { "Версия ПО", "Наименование", "Заводской номер", "Текст пользователя",
                    "Адрес Modbus", "Скорость, бод", "Стоп бит" });
            this.Name = "DeviceControl";
        }

        #endregion
    }
}
