namespace TTR_01
{
    partial class PhoneForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tbPhone;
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
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbPhone
            // 
            this.tbPhone.Location = new System.Drawing.Point(12, 14);
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new System.Drawing.Size(176, 20);
            this.tbPhone.TabIndex = 0;
            // 
            // btOk
            // 
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(30, 46);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(66, 28);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "Набрать";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(104, 46);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(66, 28);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Отмена";
            // 
            // PhoneForm
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(200, 86);
            this.Controls.Add(this.tbPhone);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PhoneForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Номер телефона";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
