namespace TTR_01
{
    partial class MdbsCtrl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbLink;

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
            this.lbLink = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbLink
            // 
            this.lbLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLink.Name = "lbLink";
            this.lbLink.Text = "Связь";
            this.lbLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbLink.Click += new System.EventHandler(this.MdbsCtrl_Click);
            // 
            // MdbsCtrl
            // 
            this.Controls.Add(this.lbLink);
            this.Name = "MdbsCtrl";
            this.Size = new System.Drawing.Size(52, 29);
            this.Click += new System.EventHandler(this.MdbsCtrl_Click);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
