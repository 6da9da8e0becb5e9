namespace TTR_01
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.Label lbMessage;
        private System.Windows.Forms.TextBox tbAbout;
        private System.Windows.Forms.PictureBox pictureBoxAbout;
        private CurrControl currCtrl;
        private System.Windows.Forms.CheckBox chbChartCurr;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.CheckBox chbGetCurr;
        private System.Windows.Forms.Button btGetCurr;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btStartLoader;
        private System.Windows.Forms.Button btSetClock;
        private System.Windows.Forms.Button btGetParams;
        private System.Windows.Forms.Button btExcel;
        private System.Windows.Forms.Button btPrintArchH;
        private System.Windows.Forms.Button btLoadXml;
        private System.Windows.Forms.Button btSaveXml;
        private System.Windows.Forms.CheckBox chbChartArchH;
        private System.Windows.Forms.CheckBox chbGetArchH;
        private System.Windows.Forms.TextBox tbLog;
        private System.Windows.Forms.Timer timerResult;
        private System.Windows.Forms.Timer timerCurr;
        private ContControl contCtrl;
        private System.Windows.Forms.Button btUpDown;
        private DeviceControl devcCtrl;
        private PumpControl pumpCtrl;
        private WeekControl weekCtrl;
        private ChartCurrControl chartCurrCtrl;
        private HrecControl hrecCtrl;
        private ChartHrecCtrl chartHrecCtrl;
        private PrintHrecControl printHrecCtrl;
        private System.Windows.Forms.ProgressBar progressBar;
        private ModemControl modemCtrl;
        private MdbsCtrl Mdbs;
        private System.Windows.Forms.CheckBox chbLog;
        private System.Windows.Forms.Button btGetInfo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.TabPage tabPage1;
            System.Windows.Forms.TabPage tabPage2;
            System.Windows.Forms.TabControl tabCtrlSett;
            System.Windows.Forms.TabPage tabPage5;
            System.Windows.Forms.TabPage tabPage6;
            System.Windows.Forms.TabPage tabPage7;
            System.Windows.Forms.TabPage tabPage8;
            System.Windows.Forms.TabPage tabPage3;
            System.Windows.Forms.TabPage tabPage4;
            System.Windows.Forms.Panel panelStatus;
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tbAbout = new System.Windows.Forms.TextBox();
            this.tbLog = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lbMessage = new System.Windows.Forms.Label();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timerResult = new System.Windows.Forms.Timer(this.components);
            this.timerCurr = new System.Windows.Forms.Timer(this.components);
            this.chbChartCurr = new System.Windows.Forms.CheckBox();
            this.chbGetCurr = new System.Windows.Forms.CheckBox();
            this.btUpDown = new System.Windows.Forms.Button();
            this.btGetCurr = new System.Windows.Forms.Button();
            this.btStartLoader = new System.Windows.Forms.Button();
            this.btSetClock = new System.Windows.Forms.Button();
            this.btGetParams = new System.Windows.Forms.Button();
            this.btExcel = new System.Windows.Forms.Button();
            this.btPrintArchH = new System.Windows.Forms.Button();
            this.btLoadXml = new System.Windows.Forms.Button();
            this.btSaveXml = new System.Windows.Forms.Button();
            this.chbChartArchH = new System.Windows.Forms.CheckBox();
            this.chbGetArchH = new System.Windows.Forms.CheckBox();
            this.btGetInfo = new System.Windows.Forms.Button();
            this.chbLog = new System.Windows.Forms.CheckBox();
            this.pictureBoxAbout = new System.Windows.Forms.PictureBox();
            this.currCtrl = new TTR_01.CurrControl();
            this.chartCurrCtrl = new TTR_01.ChartCurrControl();
            this.devcCtrl = new TTR_01.DeviceControl();
            this.contCtrl = new TTR_01.ContControl();
            this.pumpCtrl = new TTR_01.PumpControl();
            this.weekCtrl = new TTR_01.WeekControl();
            this.printHrecCtrl = new TTR_01.PrintHrecControl();
            this.hrecCtrl = new TTR_01.HrecControl();
            this.chartHrecCtrl = new TTR_01.ChartHrecCtrl();
            this.Mdbs = new TTR_01.MdbsCtrl();
            this.modemCtrl = new TTR_01.ModemControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            tabPage2 = new System.Windows.Forms.TabPage();
            tabCtrlSett = new System.Windows.Forms.TabControl();
            tabPage5 = new System.Windows.Forms.TabPage();
            tabPage6 = new System.Windows.Forms.TabPage();
            tabPage7 = new System.Windows.Forms.TabPage();
            tabPage8 = new System.Windows.Forms.TabPage();
            tabPage3 = new System.Windows.Forms.TabPage();
            tabPage4 = new System.Windows.Forms.TabPage();
            panelStatus = new System.Windows.Forms.Panel();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            tabCtrlSett.SuspendLayout();
            tabPage5.SuspendLayout();
            tabPage6.SuspendLayout();
            tabPage7.SuspendLayout();
            tabPage8.SuspendLayout();
            tabPage3.SuspendLayout();
            tabPage4.SuspendLayout();
            panelStatus.SuspendLayout();
            this.tabCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAbout)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            tabPage1.Controls.Add(this.chbChartCurr);
            tabPage1.Controls.Add(this.chbGetCurr);
            tabPage1.Controls.Add(this.btUpDown);
            tabPage1.Controls.Add(this.btGetCurr);
            tabPage1.Controls.Add(this.currCtrl);
            tabPage1.Controls.Add(this.chartCurrCtrl);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(784, 512);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "ТЕКУЩИЕ";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "stop.png");
            this.imageList.Images.SetKeyName(1, "1downarrow.png");
            this.imageList.Images.SetKeyName(2, "2dowarrow.png");
            this.imageList.Images.SetKeyName(3, "chart.png");
            this.imageList.Images.SetKeyName(4, "clock.png");
            this.imageList.Images.SetKeyName(5, "settings.png");
            this.imageList.Images.SetKeyName(6, "comit.png");
            this.imageList.Images.SetKeyName(7, "save.png");
            this.imageList.Images.SetKeyName(8, "load.png");
            this.imageList.Images.SetKeyName(9, "printer.png");
            this.imageList.Images.SetKeyName(10, "excel.png");
            this.imageList.Images.SetKeyName(11, "binary.png");
            this.imageList.Images.SetKeyName(12, "updown.png");
            this.imageList.Images.SetKeyName(13, "text.png");
            // 
            // tabPage2
            // 
            tabPage2.BackColor = System.Drawing.Color.WhiteSmoke;
            tabPage2.Controls.Add(tabCtrlSett);
            tabPage2.Controls.Add(this.btStartLoader);
            tabPage2.Controls.Add(this.btSetClock);
            tabPage2.Controls.Add(this.btGetParams);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(784, 512);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "НАСТРОЙКИ";
            // 
            // tabCtrlSett
            // 
            tabCtrlSett.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            tabCtrlSett.Controls.Add(tabPage5);
            tabCtrlSett.Controls.Add(tabPage6);
            tabCtrlSett.Controls.Add(tabPage7);
            tabCtrlSett.Controls.Add(tabPage8);
            tabCtrlSett.Location = new System.Drawing.Point(3, 55);
            tabCtrlSett.Name = "tabCtrlSett";
            tabCtrlSett.SelectedIndex = 0;
            tabCtrlSett.Size = new System.Drawing.Size(778, 454);
            tabCtrlSett.TabIndex = 2;
            // 
            // tabPage5
            // 
            tabPage5.BackColor = System.Drawing.Color.WhiteSmoke;
            tabPage5.Controls.Add(this.devcCtrl);
            tabPage5.ForeColor = System.Drawing.Color.Black;
            tabPage5.Location = new System.Drawing.Point(4, 22);
            tabPage5.Name = "tabPage5";
            tabPage5.Padding = new System.Windows.Forms.Padding(3);
            tabPage5.Size = new System.Drawing.Size(770, 428);
            tabPage5.TabIndex = 0;
            tabPage5.Text = "ПРИБОР";
            // 
            // tabPage6
            // 
            tabPage6.BackColor = System.Drawing.Color.WhiteSmoke;
            tabPage6.Controls.Add(this.contCtrl);
            tabPage6.ForeColor = System.Drawing.Color.Black;
            tabPage6.Location = new System.Drawing.Point(4, 22);
            tabPage6.Name = "tabPage6";
            tabPage6.Padding = new System.Windows.Forms.Padding(3);
            tabPage6.Size = new System.Drawing.Size(770, 428);
            tabPage6.TabIndex = 1;
            tabPage6.Text = "КОНТУР";
            // 
            // tabPage7
            // 
            tabPage7.BackColor = System.Drawing.Color.WhiteSmoke;
            tabPage7.Controls.Add(this.pumpCtrl);
            tabPage7.ForeColor = System.Drawing.Color.Black;
            tabPage7.Location = new System.Drawing.Point(4, 22);
            tabPage7.Name = "tabPage7";
            tabPage7.Padding = new System.Windows.Forms.Padding(3);
            tabPage7.Size = new System.Drawing.Size(770, 428);
            tabPage7.TabIndex = 2;
            tabPage7.Text = "НАСОСЫ";
            // 
            // tabPage8
            // 
            tabPage8.BackColor = System.Drawing.Color.WhiteSmoke;
            tabPage8.Controls.Add(this.weekCtrl);
            tabPage8.ForeColor = System.Drawing.Color.Black;
            tabPage8.Location = new System.Drawing.Point(4, 22);
            tabPage8.Name = "tabPage8";
            tabPage8.Padding = new System.Windows.Forms.Padding(3);
            tabPage8.Size = new System.Drawing.Size(770, 428);
            tabPage8.TabIndex = 3;
            tabPage8.Text = "НЕДЕЛЯ";
            // 
            // tabPage3
            // 
            tabPage3.BackColor = System.Drawing.Color.WhiteSmoke;
            tabPage3.Controls.Add(this.printHrecCtrl);
            tabPage3.Controls.Add(this.hrecCtrl);
            tabPage3.Controls.Add(this.chartHrecCtrl);
            tabPage3.Controls.Add(this.btExcel);
            tabPage3.Controls.Add(this.btPrintArchH);
            tabPage3.Controls.Add(this.btLoadXml);
            tabPage3.Controls.Add(this.btSaveXml);
            tabPage3.Controls.Add(this.chbChartArchH);
            tabPage3.Controls.Add(this.chbGetArchH);
            tabPage3.Location = new System.Drawing.Point(4, 22);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new System.Drawing.Size(784, 512);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "ЧАСОВОЙ АРХИВ";
            // 
            // btExcel
            // 
            this.btExcel.ImageIndex = 10;
            this.btExcel.ImageList = this.imageList;
            this.btExcel.Location = new System.Drawing.Point(203, 6);
            this.btExcel.Name = "btExcel";
            this.btExcel.Size = new System.Drawing.Size(59, 43);
            this.btExcel.TabIndex = 3;
            this.toolTip.SetToolTip(this.btExcel, "Перенести архивные данные в таблицу Excel");
            this.btExcel.UseVisualStyleBackColor = true;
            this.btExcel.Click += new System.EventHandler(this.btExcel_Click);
            // 
            // btPrintArchH
            // 
            this.btPrintArchH.ImageIndex = 9;
            this.btPrintArchH.ImageList = this.imageList;
            this.btPrintArchH.Location = new System.Drawing.Point(138, 6);
            this.btPrintArchH.Name = "btPrintArchH";
            this.btPrintArchH.Size = new System.Drawing.Size(59, 43);
            this.btPrintArchH.TabIndex = 3;
            this.toolTip.SetToolTip(this.btPrintArchH, "Напечатать архивные данные");
            this.btPrintArchH.UseVisualStyleBackColor = true;
            this.btPrintArchH.Click += new System.EventHandler(this.btPrintArchH_Click);
            // 
            // btLoadXml
            // 
            this.btLoadXml.ImageIndex = 8;
            this.btLoadXml.ImageList = this.imageList;
            this.btLoadXml.Location = new System.Drawing.Point(333, 6);
            this.btLoadXml.Name = "btLoadXml";
            this.btLoadXml.Size = new System.Drawing.Size(59, 43);
            this.btLoadXml.TabIndex = 3;
            this.toolTip.SetToolTip(this.btLoadXml, "Прочитать данные из файла");
            this.btLoadXml.UseVisualStyleBackColor = true;
            this.btLoadXml.Click += new System.EventHandler(this.btLoadXml_Click);
            // 
            // btSaveXml
            // 
            this.btSaveXml.ImageIndex = 7;
            this.btSaveXml.ImageList = this.imageList;
            this.btSaveXml.Location = new System.Drawing.Point(268, 6);
            this.btSaveXml.Name = "btSaveXml";
            this.btSaveXml.Size = new System.Drawing.Size(59, 43);
            this.btSaveXml.TabIndex = 3;
            this.toolTip.SetToolTip(this.btSaveXml, "Сохранить данные в файл");
            this.btSaveXml.UseVisualStyleBackColor = true;
            this.btSaveXml.Click += new System.EventHandler(this.btSaveXml_Click);
            // 
            // chbChartArchH
            // 
            this.chbChartArchH.Appearance = System.Windows.Forms.Appearance.Button;
            this.chbChartArchH.ImageIndex = 3;
            this.chbChartArchH.ImageList = this.imageList;
            this.chbChartArchH.Location = new System.Drawing.Point(73, 6);
            this.chbChartArchH.Name = "chbChartArchH";
            this.chbChartArchH.Size = new System.Drawing.Size(59, 43);
            this.chbChartArchH.TabIndex = 2;
            this.toolTip.SetToolTip(this.chbChartArchH, "Показать температуры на графике");
            this.chbChartArchH.UseVisualStyleBackColor = true;
            this.chbChartArchH.CheckedChanged += new System.EventHandler(this.chbChartArchH_CheckedChanged);
            // 
            // chbGetArchH
            // 
            this.chbGetArchH.Appearance = System.Windows.Forms.Appearance.Button;
            this.chbGetArchH.ImageIndex = 6;
            this.chbGetArchH.ImageList = this.imageList;
            this.chbGetArchH.Location = new System.Drawing.Point(8, 6);
            this.chbGetArchH.Name = "chbGetArchH";
            this.chbGetArchH.Size = new System.Drawing.Size(59, 43);
            this.chbGetArchH.TabIndex = 2;
            this.toolTip.SetToolTip(this.chbGetArchH, "Читать часовой архив");
            this.chbGetArchH.UseVisualStyleBackColor = true;
            this.chbGetArchH.CheckedChanged += new System.EventHandler(this.chbGetArchH_CheckedChanged);
            // 
            // tabPage4
            // 
            tabPage4.BackColor = System.Drawing.Color.WhiteSmoke;
            tabPage4.Controls.Add(this.btGetInfo);
            tabPage4.Controls.Add(this.chbLog);
            tabPage4.Controls.Add(this.pictureBoxAbout);
            tabPage4.Controls.Add(this.tbAbout);
            tabPage4.Controls.Add(this.tbLog);
            tabPage4.Location = new System.Drawing.Point(4, 22);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new System.Drawing.Size(784, 512);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "О ПРОГРАММЕ";
            // 
            // btGetInfo
            // 
            this.btGetInfo.ImageIndex = 1;
            this.btGetInfo.ImageList = this.imageList;
            this.btGetInfo.Location = new System.Drawing.Point(68, 6);
            this.btGetInfo.Name = "btGetInfo";
            this.btGetInfo.Size = new System.Drawing.Size(59, 43);
            this.btGetInfo.TabIndex = 6;
            this.toolTip.SetToolTip(this.btGetInfo, "Проверка связи");
            this.btGetInfo.UseVisualStyleBackColor = true;
            this.btGetInfo.Click += new System.EventHandler(this.btGetInfo_Click);
            // 
            // chbLog
            // 
            this.chbLog.Appearance = System.Windows.Forms.Appearance.Button;
            this.chbLog.ImageIndex = 13;
            this.chbLog.ImageList = this.imageList;
            this.chbLog.Location = new System.Drawing.Point(3, 6);
            this.chbLog.Name = "chbLog";
            this.chbLog.Size = new System.Drawing.Size(59, 43);
            this.chbLog.TabIndex = 5;
            this.toolTip.SetToolTip(this.chbLog, "Включить/выключить журнал обмена");
            this.chbLog.UseVisualStyleBackColor = true;
            this.chbLog.CheckedChanged += new System.EventHandler(this.chbLog_CheckedChanged);
            // 
            // pictureBoxAbout
            // 
            this.pictureBoxAbout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxAbout.Image = global::TTR_01.Properties.Resources.SolsavelW;
            this.pictureBoxAbout.Location = new System.Drawing.Point(0, 55);
            this.pictureBoxAbout.Name = "pictureBoxAbout";
            this.pictureBoxAbout.Size = new System.Drawing.Size(122, 457);
            this.pictureBoxAbout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxAbout.TabIndex = 2;
            this.pictureBoxAbout.TabStop = false;
            // 
            // tbAbout
            // 
            this.tbAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAbout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tbAbout.Location = new System.Drawing.Point(122, 55);
            this.tbAbout.Multiline = true;
            this.tbAbout.Name = "tbAbout";
            this.tbAbout.ReadOnly = true;
            this.tbAbout.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbAbout.Size = new System.Drawing.Size(662, 457);
            this.tbAbout.TabIndex = 3;
            this.tbAbout.Text = resources.GetString("tbAbout.Text");
            // 
            // tbLog
            // 
            this.tbLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLog.BackColor = System.Drawing.Color.Black;
            this.tbLog.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbLog.ForeColor = System.Drawing.Color.White;
            this.tbLog.Location = new System.Drawing.Point(0, 55);
            this.tbLog.MaxLength = 720896;
            this.tbLog.Multiline = true;
            this.tbLog.Name = "tbLog";
            this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbLog.Size = new System.Drawing.Size(784, 457);
            this.tbLog.TabIndex = 4;
            this.tbLog.WordWrap = false;
            // 
            // panelStatus
            // 
            panelStatus.BackColor = System.Drawing.Color.WhiteSmoke;
            panelStatus.Controls.Add(this.Mdbs);
            panelStatus.Controls.Add(this.modemCtrl);
            panelStatus.Controls.Add(this.progressBar);
            panelStatus.Controls.Add(this.lbMessage);
            panelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelStatus.Location = new System.Drawing.Point(0, 538);
            panelStatus.Name = "panelStatus";
            panelStatus.Size = new System.Drawing.Size(792, 35);
            panelStatus.TabIndex = 1;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(187, 6);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(509, 23);
            this.progressBar.TabIndex = 3;
            this.progressBar.Visible = false;
            // 
            // lbMessage
            // 
            this.lbMessage.AutoSize = true;
            this.lbMessage.Location = new System.Drawing.Point(3, 13);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(36, 13);
            this.lbMessage.TabIndex = 2;
            this.lbMessage.Text = "Готов";
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(tabPage1);
            this.tabCtrl.Controls.Add(tabPage2);
            this.tabCtrl.Controls.Add(tabPage3);
            this.tabCtrl.Controls.Add(tabPage4);
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrl.Location = new System.Drawing.Point(0, 0);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(792, 538);
            this.tabCtrl.TabIndex = 0;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 2000;
            this.toolTip.ReshowDelay = 200;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // timerResult
            // 
            this.timerResult.Interval = 1000;
            this.timerResult.Tick += new System.EventHandler(this.timerResult_Tick);
            // 
            // timerCurr
            // 
            this.timerCurr.Interval = 2000;
            this.timerCurr.Tick += new System.EventHandler(this.timerCurr_Tick);
            // 
            // chbChartCurr
            // 
            this.chbChartCurr.Appearance = System.Windows.Forms.Appearance.Button;
            this.chbChartCurr.ImageIndex = 3;
            this.chbChartCurr.ImageList = this.imageList;
            this.chbChartCurr.Location = new System.Drawing.Point(136, 6);
            this.chbChartCurr.Name = "chbChartCurr";
            this.chbChartCurr.Size = new System.Drawing.Size(59, 43);
            this.chbChartCurr.TabIndex = 1;
            this.toolTip.SetToolTip(this.chbChartCurr, "Показать температуры на графике");
            this.chbChartCurr.UseVisualStyleBackColor = true;
            this.chbChartCurr.CheckedChanged += new System.EventHandler(this.chbChartCurr_CheckedChanged);
            // 
            // chbGetCurr
            // 
            this.chbGetCurr.Appearance = System.Windows.Forms.Appearance.Button;
            this.chbGetCurr.ImageIndex = 2;
            this.chbGetCurr.ImageList = this.imageList;
            this.chbGetCurr.Location = new System.Drawing.Point(71, 6);
            this.chbGetCurr.Name = "chbGetCurr";
            this.chbGetCurr.Size = new System.Drawing.Size(59, 43);
            this.chbGetCurr.TabIndex = 1;
            this.toolTip.SetToolTip(this.chbGetCurr, "Автоматически читать текущие значения");
            this.chbGetCurr.UseVisualStyleBackColor = true;
            this.chbGetCurr.CheckedChanged += new System.EventHandler(this.chbGetCurr_CheckedChanged);
            // 
            // btUpDown
            // 
            this.btUpDown.ForeColor = System.Drawing.Color.Black;
            this.btUpDown.ImageIndex = 12;
            this.btUpDown.ImageList = this.imageList;
            this.btUpDown.Location = new System.Drawing.Point(201, 6);
            this.btUpDown.Name = "btUpDown";
            this.btUpDown.Size = new System.Drawing.Size(59, 43);
            this.btUpDown.TabIndex = 0;
            this.toolTip.SetToolTip(this.btUpDown, "Изменить положение клапана");
            this.btUpDown.UseVisualStyleBackColor = true;
            this.btUpDown.Click += new System.EventHandler(this.btUpDown_Click);
            // 
            // btGetCurr
            // 
            this.btGetCurr.ImageIndex = 1;
            this.btGetCurr.ImageList = this.imageList;
            this.btGetCurr.Location = new System.Drawing.Point(6, 6);
            this.btGetCurr.Name = "btGetCurr";
            this.btGetCurr.Size = new System.Drawing.Size(59, 43);
            this.btGetCurr.TabIndex = 0;
            this.toolTip.SetToolTip(this.btGetCurr, "Прочитать текущие значения");
            this.btGetCurr.UseVisualStyleBackColor = true;
            this.btGetCurr.Click += new System.EventHandler(this.btGetCurr_Click);
            // 
            // btStartLoader
            // 
            this.btStartLoader.ImageIndex = 11;
            this.btStartLoader.ImageList = this.imageList;
            this.btStartLoader.Location = new System.Drawing.Point(138, 6);
            this.btStartLoader.Name = "btStartLoader";
            this.btStartLoader.Size = new System.Drawing.Size(59, 43);
            this.btStartLoader.TabIndex = 1;
            this.toolTip.SetToolTip(this.btStartLoader, "Загрузить ПО модуля");
            this.btStartLoader.UseVisualStyleBackColor = true;
            this.btStartLoader.Click += new System.EventHandler(this.btStartLoader_Click);
            // 
            // btSetClock
            // 
            this.btSetClock.ImageIndex = 4;
            this.btSetClock.ImageList = this.imageList;
            this.btSetClock.Location = new System.Drawing.Point(73, 6);
            this.btSetClock.Name = "btSetClock";
            this.btSetClock.Size = new System.Drawing.Size(59, 43);
            this.btSetClock.TabIndex = 1;
            this.toolTip.SetToolTip(this.btSetClock, "Установить текущее время");
            this.btSetClock.UseVisualStyleBackColor = true;
            this.btSetClock.Click += new System.EventHandler(this.btSetClock_Click);
            // 
            // btGetParams
            // 
            this.btGetParams.ImageIndex = 5;
            this.btGetParams.ImageList = this.imageList;
            this.btGetParams.Location = new System.Drawing.Point(8, 6);
            this.btGetParams.Name = "btGetParams";
            this.btGetParams.Size = new System.Drawing.Size(59, 43);
            this.btGetParams.TabIndex = 1;
            this.toolTip.SetToolTip(this.btGetParams, "Прочитать настройки");
            this.btGetParams.UseVisualStyleBackColor = true;
            this.btGetParams.Click += new System.EventHandler(this.btGetParams_Click);
            // 
            // currCtrl
            // 
            this.currCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.currCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.currCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.currCtrl.ForeColor = System.Drawing.Color.Black;
            this.currCtrl.Location = new System.Drawing.Point(0, 55);
            this.currCtrl.Name = "currCtrl";
            this.currCtrl.Size = new System.Drawing.Size(784, 457);
            this.currCtrl.TabIndex = 2;
            // 
            // chartCurrCtrl
            // 
            this.chartCurrCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartCurrCtrl.Location = new System.Drawing.Point(0, 56);
            this.chartCurrCtrl.Name = "chartCurrCtrl";
            this.chartCurrCtrl.Size = new System.Drawing.Size(784, 457);
            this.chartCurrCtrl.TabIndex = 3;
            // 
            // devcCtrl
            // 
            this.devcCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.devcCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.devcCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devcCtrl.ForeColor = System.Drawing.Color.Black;
            this.devcCtrl.Location = new System.Drawing.Point(3, 3);
            this.devcCtrl.Name = "devcCtrl";
            this.devcCtrl.Size = new System.Drawing.Size(764, 422);
            this.devcCtrl.TabIndex = 0;
            // 
            // contCtrl
            // 
            this.contCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.contCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.contCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contCtrl.ForeColor = System.Drawing.Color.Black;
            this.contCtrl.Location = new System.Drawing.Point(3, 3);
            this.contCtrl.Name = "contCtrl";
            this.contCtrl.Size = new System.Drawing.Size(764, 422);
            this.contCtrl.TabIndex = 0;
            // 
            // pumpCtrl
            // 
            this.pumpCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pumpCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pumpCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pumpCtrl.ForeColor = System.Drawing.Color.Black;
            this.pumpCtrl.Location = new System.Drawing.Point(3, 3);
            this.pumpCtrl.Name = "pumpCtrl";
            this.pumpCtrl.Size = new System.Drawing.Size(764, 422);
            this.pumpCtrl.TabIndex = 0;
            // 
            // weekCtrl
            // 
            this.weekCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.weekCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.weekCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weekCtrl.ForeColor = System.Drawing.Color.Black;
            this.weekCtrl.Location = new System.Drawing.Point(3, 3);
            this.weekCtrl.Name = "weekCtrl";
            this.weekCtrl.Size = new System.Drawing.Size(764, 422);
            this.weekCtrl.TabIndex = 0;
            // 
            // printHrecCtrl
            // 
            this.printHrecCtrl.ForeColor = System.Drawing.Color.Black;
            this.printHrecCtrl.Location = new System.Drawing.Point(364, 151);
            this.printHrecCtrl.Name = "printHrecCtrl";
            this.printHrecCtrl.Size = new System.Drawing.Size(150, 150);
            this.printHrecCtrl.TabIndex = 6;
            this.printHrecCtrl.TabStop = false;
            this.printHrecCtrl.Visible = false;
            // 
            // hrecCtrl
            // 
            this.hrecCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hrecCtrl.ForeColor = System.Drawing.Color.Black;
            this.hrecCtrl.Location = new System.Drawing.Point(0, 55);
            this.hrecCtrl.Name = "hrecCtrl";
            this.hrecCtrl.Size = new System.Drawing.Size(784, 457);
            this.hrecCtrl.TabIndex = 4;
            // 
            // chartHrecCtrl
            // 
            this.chartHrecCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartHrecCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chartHrecCtrl.ForeColor = System.Drawing.Color.Black;
            this.chartHrecCtrl.Location = new System.Drawing.Point(0, 55);
            this.chartHrecCtrl.Name = "chartHrecCtrl";
            this.chartHrecCtrl.Size = new System.Drawing.Size(784, 457);
            this.chartHrecCtrl.TabIndex = 5;
            // 
            // Mdbs
            // 
            this.Mdbs.Addr = 0;
            this.Mdbs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Mdbs.Bode = 0;
            this.Mdbs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Mdbs.IsLoging = false;
            this.Mdbs.Location = new System.Drawing.Point(736, 3);
            this.Mdbs.Name = "Mdbs";
            this.Mdbs.Port = null;
            this.Mdbs.Size = new System.Drawing.Size(52, 29);
            this.Mdbs.Stop = 0;
            this.Mdbs.TabIndex = 5;
            this.toolTip.SetToolTip(this.Mdbs, "Кликнуть для настройки параметров связи");
            this.Mdbs.Tout = 0;
            this.Mdbs.OnLogMessage += new System.EventHandler<TTR_01.MdbsMessEventArg>(this.Mdbs_LogMessage);
            this.Mdbs.EndOfGetHoldingRegisters += new System.EventHandler<TTR_01.MdbsCtrlEventsArg>(this.Mdbs_EndOfGetHoldingRegisters);
            this.Mdbs.EndOfSetHoldingRegisters += new System.EventHandler<TTR_01.MdbsCtrlEventsArg>(this.Mdbs_EndOfSetHoldingRegisters);
            this.Mdbs.EndOfReadFileRecords += new System.EventHandler<TTR_01.MdbsCtrlEventsArg>(this.Mdbs_EndOfReadFileRecords);
            this.Mdbs.EndOfGetDiscreteInputs += new System.EventHandler<TTR_01.MdbsCtrlEventsArg>(this.Mdbs_EndOfGetDiscreteInputs);
            // 
            // modemCtrl
            // 
            this.modemCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.modemCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.modemCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.modemCtrl.Location = new System.Drawing.Point(702, 3);
            this.modemCtrl.Name = "modemCtrl";
            this.modemCtrl.PhoneNumber = null;
            this.modemCtrl.Size = new System.Drawing.Size(29, 29);
            this.modemCtrl.TabIndex = 4;
            this.toolTip.SetToolTip(this.modemCtrl, "Кликнуть для установки связи с модемом");
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(panelStatus);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(360, 200);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GALDARA-TTR-01A";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tabCtrlSett.ResumeLayout(false);
            tabPage5.ResumeLayout(false);
            tabPage6.ResumeLayout(false);
            tabPage7.ResumeLayout(false);
            tabPage8.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            panelStatus.ResumeLayout(false);
            panelStatus.PerformLayout();
            this.tabCtrl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAbout)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
