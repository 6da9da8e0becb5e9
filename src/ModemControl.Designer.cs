namespace TTR_01
{
    partial class ModemControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbModem;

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
            this.lbModem = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbModem
            // 
            this.lbModem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbModem.Name = "lbModem";
            this.lbModem.Text = "М";
            this.lbModem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbModem.Click += new System.EventHandler(this.ModemControl_Click);
            // 
            // ModemControl
            // 
            this.Controls.Add(this.lbModem);
            this.Name = "ModemControl";
            this.Size = new System.Drawing.Size(29, 29);
            this.Click += new System.EventHandler(this.ModemControl_Click);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
