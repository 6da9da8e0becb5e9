namespace TTR_01
{
    partial class ChartHrecCtrl
    {
        private System.ComponentModel.IContainer components = null;
        private ZedGraph.ZedGraphControl zedGraph;
        private System.Windows.Forms.FlowLayoutPanel panelCurves;
        private System.Windows.Forms.CheckBox chbT1;
        private System.Windows.Forms.CheckBox chbT2;
        private System.Windows.Forms.CheckBox chbT3;
        private System.Windows.Forms.CheckBox chbT4;
        private System.Windows.Forms.CheckBox chbT5;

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
            this.components = new System.ComponentModel.Container();
            this.zedGraph = new ZedGraph.ZedGraphControl();
            this.panelCurves = new System.Windows.Forms.FlowLayoutPanel();
            this.chbT1 = new System.Windows.Forms.CheckBox();
            this.chbT2 = new System.Windows.Forms.CheckBox();
            this.chbT3 = new System.Windows.Forms.CheckBox();
            this.chbT4 = new System.Windows.Forms.CheckBox();
            this.chbT5 = new System.Windows.Forms.CheckBox();
            this.panelCurves.SuspendLayout();
            this.SuspendLayout();
            // 
            // zedGraph
            // 
            this.zedGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraph.Name = "zedGraph";
            this.zedGraph.TabIndex = 1;
            // 
            // panelCurves
            // 
            this.panelCurves.Controls.Add(this.chbT1);
            this.panelCurves.Controls.Add(this.chbT2);
            this.panelCurves.Controls.Add(this.chbT3);
            this.panelCurves.Controls.Add(this.chbT4);
            this.panelCurves.Controls.Add(this.chbT5);
            this.panelCurves.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCurves.Name = "panelCurves";
            this.panelCurves.Size = new System.Drawing.Size(784, 26);
            this.panelCurves.TabIndex = 0;
            // 
            // chbT1
            // 
            this.chbT1.AutoSize = true;
            this.chbT1.Checked = true;
            this.chbT1.Name = "chbT1";
            this.chbT1.Text = "T1 наружная";
            this.chbT1.CheckedChanged += new System.EventHandler(this.chbT_CheckedChanged);
            // 
            // chbT2
            // 
            this.chbT2.AutoSize = true;
            this.chbT2.Checked = true;
            this.chbT2.Name = "chbT2";
            this.chbT2.Text = "T2 подача";
            this.chbT2.CheckedChanged += new System.EventHandler(this.chbT_CheckedChanged);
            // 
            // chbT3
            // 
            this.chbT3.AutoSize = true;
            this.chbT3.Checked = true;
            this.chbT3.Name = "chbT3";
            this.chbT3.Text = "T3 обратка";
            this.chbT3.CheckedChanged += new System.EventHandler(this.chbT_CheckedChanged);
            // 
            // chbT4
            // 
            this.chbT4.AutoSize = true;
            this.chbT4.Checked = true;
            this.chbT4.Name = "chbT4";
            this.chbT4.Text = "T4 комнатная";
            this.chbT4.CheckedChanged += new System.EventHandler(this.chbT_CheckedChanged);
            // 
            // chbT5
            // 
            this.chbT5.AutoSize = true;
            this.chbT5.Checked = true;
            this.chbT5.Name = "chbT5";
            this.chbT5.Text = "T5 уставка подачи";
            this.chbT5.CheckedChanged += new System.EventHandler(this.chbT_CheckedChanged);
            // 
            // ChartHrecCtrl
            // 
            this.Controls.Add(this.zedGraph);
            this.Controls.Add(this.panelCurves);
            this.Name = "ChartHrecCtrl";
            this.Size = new System.Drawing.Size(784, 457);
            this.panelCurves.ResumeLayout(false);
            this.panelCurves.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
