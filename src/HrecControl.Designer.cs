namespace TTR_01
{
    partial class HrecControl
    {
        #region Код, автоматически созданный конструктором компонентов

        private void InitializeComponent()
        {
            this.table = new System.Data.DataTable("Hrec");
            this.table.Columns.Add("N", typeof(int));
            this.table.Columns.Add("Время", typeof(System.DateTime));
            this.table.Columns.Add("T1, °C", typeof(double));
            this.table.Columns.Add("T2, °C", typeof(double));
            this.table.Columns.Add("T3, °C", typeof(double));
            this.table.Columns.Add("T4, °C", typeof(double));
            this.table.Columns.Add("T5, °C", typeof(double));
            this.table.Columns.Add("Клапан, %", typeof(int));
            this.table.Columns.Add("Входы", typeof(string));
            this.table.Columns.Add("Тип контура", typeof(int));
            this.grid.DataSource = this.table;
            this.Name = "HrecControl";
        }

        #endregion
    }
}
