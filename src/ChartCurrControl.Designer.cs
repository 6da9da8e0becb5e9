namespace TTR_01
{
    partial class ChartCurrControl
    {
        private System.ComponentModel.IContainer components = null;
        private ZedGraph.ZedGraphControl zedGraph;
        private System.Data.DataTable table;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        private void InitializeComponent()
        {
            this.zedGraph = new ZedGraph.ZedGraphControl();
            this.table = new System.Data.DataTable("ChartC");
            this.table.Columns.Add("Время", typeof(System.DateTime));
            this.table.Columns.Add("T1, °C", typeof(double));
            this.table.Columns.Add("T2, °C", typeof(double));
            this.table.Columns.Add("T3, °C", typeof(double));
            this.table.Columns.Add("T4, °C", typeof(double));
            this.table.Columns.Add("T5, °C", typeof(double));
            this.SuspendLayout();
            // 
            // zedGraph
            // 
            this.zedGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraph.Name = "zedGraph";
            this.zedGraph.TabIndex = 0;
            // 
            // ChartCurrControl
            // 
            this.Controls.Add(this.zedGraph);
            this.Name = "ChartCurrControl";
            this.Size = new System.Drawing.Size(784, 457);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
