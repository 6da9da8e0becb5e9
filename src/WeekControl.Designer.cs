namespace TTR_01
{
    partial class WeekControl
    {
        #region Код, автоматически созданный конструктором компонентов

        private void InitializeComponent()
        {
            Init_Table("Week",
                new string[] { "День", "Начало дня", "Конец дня" },
                new string[] { "Понедельник", "Вторник", "Среда", "Четверг", "Пятница", "Суббота", "Воскресенье" });
            this.Name = "WeekControl";
        }

        #endregion
    }
}
