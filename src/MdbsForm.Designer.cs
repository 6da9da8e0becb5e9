namespace TTR_01
    {
    partial class MdbsForm
        {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
            }

        #region Windows Form Designer generated code

        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MdbsForm));
            this.btNo = new System.Windows.Forms.Button();
            this.btYes = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.cbOpenPort = new System.Windows.Forms.CheckBox();
            this.mtbTimeout = new System.Windows.Forms.MaskedTextBox();
            this.mtbAddress = new System.Windows.Forms.MaskedTextBox();
            this.lbAddr = new System.Windows.Forms.Label();
            this.lbTimeout = new System.Windows.Forms.Label();
            this.lbSpeed = new System.Windows.Forms.Label();
            this.lbPort = new System.Windows.Forms.Label();
            this.cmbSpeed = new System.Windows.Forms.ComboBox();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.cmbStop = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btNo
            // 
            this.btNo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btNo.ImageKey = "stop.png";
            this.btNo.Location = new System.Drawing.Point(108, 222);
            this.btNo.Name = "btNo";
            this.btNo.Size = new System.Drawing.Size(66, 33);
            this.btNo.TabIndex = 6;
            this.btNo.Text = "Нет";
            this.btNo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btNo.UseVisualStyleBackColor = false;
            // 
            // btYes
            // 
            this.btYes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btYes.ImageKey = "checked.png";
            this.btYes.Location = new System.Drawing.Point(36, 222);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(66, 33);
            this.btYes.TabIndex = 5;
            this.btYes.Text = "Да";
            this.btYes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btYes.UseVisualStyleBackColor = false;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "cancel.png");
            this.imageList.Images.SetKeyName(1, "checked.png");
            // 
            // cbOpenPort
            // 
            this.cbOpenPort.AutoSize = true;
            this.cbOpenPort.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbOpenPort.Location = new System.Drawing.Point(22, 186);
            this.cbOpenPort.Name = "cbOpenPort";
            this.cbOpenPort.Size = new System.Drawing.Size(152, 17);
            this.cbOpenPort.TabIndex = 4;
            this.cbOpenPort.Text = "Открыть порт постоянно";
            this.cbOpenPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbOpenPort.UseVisualStyleBackColor = true;
            // 
            // mtbTimeout
            // 
            this.mtbTimeout.Location = new System.Drawing.Point(101, 138);
            this.mtbTimeout.Name = "mtbTimeout";
            this.mtbTimeout.Size = new System.Drawing.Size(69, 20);
            this.mtbTimeout.TabIndex = 3;
            this.mtbTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtbTimeout.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtbTimeout.TextChanged += new System.EventHandler(this.mtbTimeout_TextChanged);
            // 
            // mtbAddress
            // 
            this.mtbAddress.Location = new System.Drawing.Point(101, 112);
            this.mtbAddress.Name = "mtbAddress";
            this.mtbAddress.Size = new System.Drawing.Size(69, 20);
            this.mtbAddress.TabIndex = 2;
            this.mtbAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtbAddress.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtbAddress.TextChanged += new System.EventHandler(this.mtbAddress_TextChanged);
            // 
            // lbAddr
            // 
            this.lbAddr.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbAddr.ImageIndex = 0;
            this.lbAddr.ImageList = this.imageList;
            this.lbAddr.Location = new System.Drawing.Point(41, 115);
            this.lbAddr.Name = "lbAddr";
            this.lbAddr.Size = new System.Drawing.Size(57, 17);
            this.lbAddr.TabIndex = 47;
            this.lbAddr.Text = "Адрес";
            this.lbAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTimeout
            // 
            this.lbTimeout.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTimeout.ImageIndex = 0;
            this.lbTimeout.ImageList = this.imageList;
            this.lbTimeout.Location = new System.Drawing.Point(18, 138);
            this.lbTimeout.Name = "lbTimeout";
            this.lbTimeout.Size = new System.Drawing.Size(80, 20);
            this.lbTimeout.TabIndex = 48;
            this.lbTimeout.Text = "Ответ, сек";
            this.lbTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSpeed
            // 
            this.lbSpeed.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSpeed.ImageIndex = 0;
            this.lbSpeed.ImageList = this.imageList;
            this.lbSpeed.Location = new System.Drawing.Point(24, 47);
            this.lbSpeed.Name = "lbSpeed";
            this.lbSpeed.Size = new System.Drawing.Size(74, 21);
            this.lbSpeed.TabIndex = 46;
            this.lbSpeed.Text = "Скорость";
            this.lbSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPort
            // 
            this.lbPort.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPort.ImageIndex = 0;
            this.lbPort.ImageList = this.imageList;
            this.lbPort.Location = new System.Drawing.Point(46, 20);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(52, 21);
            this.lbPort.TabIndex = 45;
            this.lbPort.Text = "Порт";
            this.lbPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSpeed
            // 
            this.cmbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeed.FormattingEnabled = true;
            this.cmbSpeed.Location = new System.Drawing.Point(101, 47);
            this.cmbSpeed.Name = "cmbSpeed";
            this.cmbSpeed.Size = new System.Drawing.Size(69, 21);
            this.cmbSpeed.TabIndex = 1;
            this.cmbSpeed.SelectedIndexChanged += new System.EventHandler(this.cmbSpeed_SelectedIndexChanged);
            // 
            // cmbPort
            // 
            this.cmbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPort.FormattingEnabled = true;
            this.cmbPort.Location = new System.Drawing.Point(101, 20);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(69, 21);
            this.cmbPort.TabIndex = 0;
            this.cmbPort.SelectedIndexChanged += new System.EventHandler(this.cmbPort_SelectedIndexChanged);
            this.cmbPort.Click += new System.EventHandler(this.cmbPort_Click);
            // 
            // cmbStop
            // 
            this.cmbStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStop.FormattingEnabled = true;
            this.cmbStop.Items.AddRange(new object[] {
            "Один",
            "Два"});
            this.cmbStop.Location = new System.Drawing.Point(101, 74);
            this.cmbStop.Name = "cmbStop";
            this.cmbStop.Size = new System.Drawing.Size(69, 21);
            this.cmbStop.TabIndex = 1;
            this.cmbStop.SelectedIndexChanged += new System.EventHandler(this.cmbSpeed_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 21);
            this.label1.TabIndex = 46;
            this.label1.Text = "Кол. стоп бит";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MdbsForm
            // 
            this.AcceptButton = this.btYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.btNo;
            this.ClientSize = new System.Drawing.Size(197, 275);
            this.Controls.Add(this.cbOpenPort);
            this.Controls.Add(this.mtbTimeout);
            this.Controls.Add(this.mtbAddress);
            this.Controls.Add(this.lbAddr);
            this.Controls.Add(this.lbTimeout);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbSpeed);
            this.Controls.Add(this.lbPort);
            this.Controls.Add(this.cmbStop);
            this.Controls.Add(this.cmbSpeed);
            this.Controls.Add(this.cmbPort);
            this.Controls.Add(this.btNo);
            this.Controls.Add(this.btYes);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MdbsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "настройка связи";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MdbsForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
            }

        #endregion

        private System.Windows.Forms.Button btNo;
        private System.Windows.Forms.Button btYes;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.CheckBox cbOpenPort;
        private System.Windows.Forms.MaskedTextBox mtbTimeout;
        private System.Windows.Forms.MaskedTextBox mtbAddress;
        private System.Windows.Forms.Label lbAddr;
        private System.Windows.Forms.Label lbTimeout;
        private System.Windows.Forms.Label lbSpeed;
        private System.Windows.Forms.Label lbPort;
        private System.Windows.Forms.ComboBox cmbSpeed;
        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.ComboBox cmbStop;
        private System.Windows.Forms.Label label1;
        }
    }
