namespace TTR_01
{
    partial class DriveClapan
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NumericUpDown nudValue;
        private System.Windows.Forms.Label lbValue;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        private void InitializeComponent()
        {
            this.nudValue = new System.Windows.Forms.NumericUpDown();
            this.lbValue = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).BeginInit();
            this.SuspendLayout();
            // 
            // lbValue
            // 
            this.lbValue.Location = new System.Drawing.Point(12, 16);
            this.lbValue.Name = "lbValue";
            this.lbValue.Size = new System.Drawing.Size(130, 20);
            this.lbValue.Text = "Положение клапана, %";
            // 
            // nudValue
            // 
            this.nudValue.Location = new System.Drawing.Point(148, 14);
            this.nudValue.Name = "nudValue";
            this.nudValue.Size = new System.Drawing.Size(60, 20);
            this.nudValue.TabIndex = 0;
            this.nudValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btOk
            // 
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(40, 50);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(66, 28);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "OK";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(114, 50);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(66, 28);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Отмена";
            // 
            // DriveClapan
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(220, 90);
            this.Controls.Add(this.lbValue);
            this.Controls.Add(this.nudValue);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DriveClapan";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Привод клапана";
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
