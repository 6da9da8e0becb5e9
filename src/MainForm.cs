/*
 * Main window of a Modbus-style device tool. It restores and saves link and window settings, sends
 * every device request through Mdbs with a numeric tag, and routes each completion event by that
 * tag to a child control or a local handler. A request that cannot be sent is reported as a failed
 * completion, so each request gets one callback. Reading all settings, reading the hourly archive
 * and downloading firmware are chains of steps: each completion sends the next request, with
 * progress kept in IsLoadingAllParams, the Hrec fields and AddrPage/AddrBuff. ResultTimer and
 * timerResult color a button green or red for five ticks after each result.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using TTR_01.Properties;

namespace TTR_01
{
	public partial class MainForm : Form
	{
        /// <summary>
        /// True while the full settings read started by btGetParams_Click is running. Any failed
        /// step clears it, and the last step (tag 41600) clears it too; On_Param re-enables the
        /// buttons once it is false.
        /// </summary>
        private    bool IsLoadingAllParams;
        /// <summary>
        /// Per-indicator countdown, in timerResult ticks, indexed by the tag passed to OnResult.
        /// Slots 1 to 10 map to controls in ResultSetColor, and slot 15 times the status text back
        /// to its idle value.
        /// </summary>
        private     int[] ResultTimer = new int[16];
        /// <summary>
        /// Last valve-drive value. It seeds the DriveClapan dialog and is kept between runs through
        /// the settings.
        /// </summary>
        private     int UpDownValue;

        /// <summary>
        /// Hourly archive ring of 896 slots. HrecCurr is the next record number to request and
        /// walks downward with wrap, HrecStop is the slot where reading ends, and HrecNrec is the
        /// number of records per request (1 or 7).
        /// </summary>
        private     int HrecCurr, HrecStop, HrecNrec;
        /// <summary>
        /// Firmware image read by LoadFileArray. The download and verify steps index into it by
        /// AddrPage + AddrBuff.
        /// </summary>
        private     byte[] FileArray;
        /// <summary>
        /// AddrPage is the byte offset of the current 1024-byte page, in steps of 1024. AddrBuff is
        /// the offset inside that page, in steps of 128.
        /// </summary>
        private     int AddrPage, AddrBuff;

        // *********************** basic callbacks of the application

        //*
        public MainForm()
		{   // Конструктор
			InitializeComponent();
		}
       //*
        private void MainForm_Load(object sender, EventArgs e)
        {   // При Load
            // Restores the link parameters that MainForm_FormClosing saves. The two methods must
            // read and write the same set of keys.
            Settings.Default.Reload();
            Mdbs.Port  = Settings.Default.ComPortName;
            Mdbs.Bode = Settings.Default.UartSpeed;
            Mdbs.Addr = Settings.Default.ModbusAddr;
            Mdbs.Tout = Settings.Default.WaitPeriod;
            Mdbs.Stop = Settings.Default.PortStopBits;
            Mdbs.ShowValidProperties();
            UpDownValue = Settings.Default.UpDownValue;
            modemCtrl.PhoneNumber = Settings.Default.PhoneNumber;

            // A maximized window ignores the stored bounds, which were saved from the maximized
            // size.
            if(Settings.Default.MainMaximized)
            {   // Форма в главном окне на весь экран 
                WindowState = FormWindowState.Maximized;
            }
            else
            {   // Форма прежних размеров и та же позиция
                int X = Settings.Default.MainLeft;
                int Y = Settings.Default.MainTop;
                int W = Settings.Default.MainWidth;
                int H = Settings.Default.MainHeight;
                // Stored bounds are used only when all four are plausible. Defaults of zero, or a
                // window closed at a negative position, leave the designer's CenterScreen
                // placement.
                if(X >= 0 && Y >= 0 && W > 0 && H > 0)
                {   // Форма не максимизирована
                    // Without Manual, CenterScreen would override the Location set here when the
                    // form is shown.
                    StartPosition = FormStartPosition.Manual;
                    Location = new Point(X, Y);
                    Size = new Size(W, H);
                }
            }
            // Each settings control gets a reference to this form, so it can reach the form's
            // public and internal members.
            currCtrl.Init_Data(this);
            devcCtrl.Init_Data(this);
            contCtrl.Init_Data(this);
            pumpCtrl.Init_Data(this);
            weekCtrl.Init_Data(this);
            chartCurrCtrl.Init_Data();
            hrecCtrl.Init_Data();
            // ButtonsEnabled also gates the start of an archive read in
            // chbGetArchH_CheckedChanged.
            ButtonsEnabled = true;
            EnableButtons();

          	this.Text += " верс. " + Application.ProductVersion;
       }
        //*
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {   // При Close
            Settings.Default.UartSpeed = Mdbs.Bode;
            Settings.Default.ModbusAddr = Mdbs.Addr;
            Settings.Default.ComPortName = Mdbs.Port;
            Settings.Default.WaitPeriod = Mdbs.Tout;
            Settings.Default.PortStopBits = Mdbs.Stop;
            Settings.Default.UpDownValue = UpDownValue;
            Settings.Default.PhoneNumber = modemCtrl.PhoneNumber;

            // Location and Size are saved even when maximized. On the next load the maximized
            // branch skips them.
            Settings.Default.MainMaximized = (WindowState == FormWindowState.Maximized);
            Settings.Default.MainLeft = Location.X;
            Settings.Default.MainTop = Location.Y;
            Settings.Default.MainWidth = Size.Width;
            Settings.Default.MainHeight = Size.Height;

            Settings.Default.Save();
         }

        //*
        private void chbLog_CheckedChanged(object sender, EventArgs e) 
        { 
            // The flag lives in Mdbs and Log reads it back, so unchecking stops all log output,
            // including messages forwarded from Mdbs.
            bool LogOn = chbLog.Checked;
            Mdbs.IsLoging = LogOn;
            if(LogOn)
            {   
                // tbLog sits over the same area as tbAbout, so bringing it to the front hides the
                // about text.
                tbLog.BringToFront();
                Log("Готов");
            }
            else
            {
                tbLog.SendToBack();
                // Turning logging off discards the collected text.
                tbLog.Clear();
            }
        }
        //*
        private void Log(string msg)
        {
            if(Mdbs.IsLoging)
            {
                // A null message adds an empty line. Any other message gets a time stamp, for
                // example "14:05:30.123 | Готов".
                if(msg == null)
                    tbLog.AppendText("\r\n");
                else
                {
                    DateTime t = DateTime.Now;
                    tbLog.AppendText(t.ToString("HH:mm:ss.fff"));
                    tbLog.AppendText(" | " + msg + "\r\n");
                }
            }
        }
        //*
 		private void ResultSetColor(int tag,Color color)
		{   // Назначить индикацию запроса
			// Tags without a case (0, 11 to 15) change nothing. Slot 15 stands for the status text
			// and has no color.
			switch(tag)
			{
				case 1:
					btGetCurr.BackColor = color;
					break;
				case 2:
					btGetParams.BackColor = color;
					break;
				case 3:
					btSetClock.BackColor = color;
					break;
				case 4:
					btStartLoader.BackColor = color;
					break;
                case 5:
                    chbGetArchH.BackColor = color;
                    break;
                case 6:
                    btUpDown.BackColor = color;
                    break;
                case 7:
                    btExcel.BackColor = color;
                    break;
                case 8:
                    btSaveXml.BackColor = color;
                    break;
                case 9:
                    btLoadXml.BackColor = color;
                    break;
                case 10:
                    btGetInfo.BackColor = color;
                    break;
            }
        }
        //*
        private void OnResult(bool NotError, int tag)
        {  
            // timerResult ticks every 1000 ms, so the indicator lasts about five seconds.
            const int t = 5;// Для 5 сек
            // The slot is reset even if it is still counting, so repeated results extend the
            // indication.
            ResultTimer[tag] = t;
            ResultSetColor(tag, NotError ? Color.LightGreen : Color.Tomato);
            timerResult.Start();
         }
        //*
        internal void SetMessage(string message)
        {   // Для вызова из наследников
            Log(message);
            lbMessage.Text = message;
            // Slot 15 makes timerResult put the status text back to "Готов" five ticks after the
            // last message.
            OnResult(true, 15);
        }
       //*
        private void timerResult_Tick(object sender, EventArgs e)
        {
            // The idle button color is restored explicitly as this gray, the same value the child
            // controls use as their background.
            Color normal = Color.FromArgb(   224,  224, 224);// "Normal" color of buttons
            bool AllTimeOut = true;
            // Each tick decrements every nonzero slot. Slots already at zero are reset again on
            // every tick while any other slot is still counting.
            for(int i = 0; i < ResultTimer.Length; i++)
            {
                if(ResultTimer[i] > 0)
                {   
                    ResultTimer[i]--;
                    AllTimeOut = false;
                }
                //==
                else if(i == 15)
                {
                    lbMessage.Text = "Готов";
                }
                //==
                else
                {
                    ResultSetColor(i, normal);
                }
            }
            // The timer stops only after every slot has reached zero. Log then writes a
            // time-stamped line with an empty message, which separates groups of log entries.
            if(AllTimeOut)
            {   // Стали нормальными
                Log("\r\n");
                timerResult.Stop();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
        //*
        public bool ButtonsEnabled
        {
            get;
            set;
        }
        //*
        private void DisableButtons()
        {
            // Unchecking chbGetCurr fires chbGetCurr_CheckedChanged, which stops timerCurr, so
            // periodic reading cannot interleave with a longer operation.
            bool enab = false;
            ButtonsEnabled = enab;
            btGetCurr.Enabled = enab;
            btGetParams.Enabled = enab;
            btSetClock.Enabled = enab;
            btStartLoader.Enabled = enab;
            btUpDown.Enabled = enab;
            btExcel.Enabled = enab;
            btSaveXml.Enabled = enab;
            btLoadXml.Enabled = enab;
            btPrintArchH.Enabled = enab;
            chbGetCurr.Checked = false;
            chbGetCurr.Enabled = enab;
        }
        //*
        private void EnableButtons()
        {
            // This also unchecks chbGetCurr, so any step that re-enables the buttons stops
            // periodic reading. It hides the download progress bar as well. chbGetArchH,
            // chbChartArchH, chbLog and btGetInfo are not touched by either method.
            bool enab = true;
            ButtonsEnabled = enab;
            btGetCurr.Enabled = enab;
            btGetParams.Enabled = enab;
            btSetClock.Enabled = enab;
            btStartLoader.Enabled = enab;
            btUpDown.Enabled = enab;
            btExcel.Enabled = enab;
            btSaveXml.Enabled = enab;
            btLoadXml.Enabled = enab;
            btPrintArchH.Enabled = enab;
            chbGetCurr.Checked = false;
            chbGetCurr.Enabled = enab;
            progressBar.Visible = false;
        }

        //************ 2) выдать сообщения на консоль
        //*
        private void Mdbs_LogMessage(object sender, MdbsMessEventArg e)
        {
            Log(e.Message);
        }

        //************ 8) Чтение дискретных входов
        //************        Чтение значений текущих регистров
        //*
        public void GetDiscreteInputs(int tag, int addr, int quant)
        {
            // If the request cannot be sent, the same completion handler runs at once with
            // NotError false and no answer. Callers therefore always get their callback.
            if(!Mdbs.Req_GetDiscreteInputs(tag, addr, quant))
            {
                MdbsCtrlEventsArg arg = new MdbsCtrlEventsArg(false, tag, null);
                Mdbs_EndOfGetDiscreteInputs(this, arg);
            }
        }
        //*
        private void Mdbs_EndOfGetDiscreteInputs(object sender, MdbsCtrlEventsArg e)
        {
            int tag = e.Tag;
            // Only tag 20000 is routed. A completion with any other tag is dropped.
            switch(tag)
            {
                case 20000:
                    currCtrl.OnGet_Discrete(e.NotError, (byte[])e.AnswerObject);
                    break;
            }
        }

        //************ 4) чтение значений регистров
        //*
        internal void GetHoldingRegisters(int tag, int addr, int nregs)
        {
            if(!Mdbs.Req_GetHoldingRegisters(tag, addr, nregs))
            {
                MdbsCtrlEventsArg arg = new MdbsCtrlEventsArg(false, tag, null);
                Mdbs_EndOfGetHoldingRegisters(this, arg);
            }
        }
        //*
        private void Mdbs_EndOfGetHoldingRegisters(object sender, MdbsCtrlEventsArg e)
        {
            // For a failure that GetHoldingRegisters creates itself, AnswerObject is null, so
            // every handler below can receive null together with NotError false.
            byte[] bbb = (byte[]) e.AnswerObject;
            bool NotError = e.NotError;
            int tag = e.Tag;
            // Tags are picked by the caller and mostly equal the register number being read. Tags
            // 80000, 80002 and 80006 are steps of the firmware download.
            switch(tag)
            {
                case 40000:
                    devcCtrl.OnGet_Vers(NotError, bbb);
                    break;
                case 40001: 
                    OnGet_Info(NotError, bbb);
                    break;
                case 40300:
                    devcCtrl.OnGet_Idnt(NotError, bbb);
                    break;
                case 40600:
                    devcCtrl.OnGet_Comm(NotError, bbb);
                    break;
                case 41100:
                    contCtrl.OnGet_Cont(NotError, bbb);
                    break;
                case 41300:
                    pumpCtrl.OnGet_Pump(NotError, bbb);
                    break;
                case 41600:
                    weekCtrl.OnGet_Week(NotError, bbb);
                    break;
                case 42100: 
                     OnGet_Hhdr(NotError, bbb);
               break;
                case 43100:
                    currCtrl.OnGet_Curr(NotError, bbb);
                    break;
                case 80000:
                case 80002:
                case 80006:
                    OnDownload(tag, NotError, bbb);
                    break;
           }
        }

        //************10а) записать в регистр
        //*
        public void WriteHoldingRegister(int tag, int addr, int reg)
        {
            // The value goes out big-endian as one register. For example 0x1234 becomes {0x12,
            // 0x34}, and bits above 16 are dropped.
            byte[] bbb = new byte[2];
            bbb[0] = (byte)(reg >> 8);
            bbb[1] = (byte)(reg);
            if(!Mdbs.Req_SetHoldingRegisters(tag, addr, bbb))
            {
                MdbsCtrlEventsArg arg = new MdbsCtrlEventsArg(false, tag, null);
                Mdbs_EndOfSetHoldingRegisters(this, arg);
            }
        }
        //*
        public void WriteHoldingRegisters(int tag, ushort addr, ushort[] regs)
        {
            // Same packing for each element. {0x0800, 0x2000} becomes the bytes 08 00 20 00.
            byte[] bbb = new byte[2*regs.Length];
            for(int i = 0; i < regs.Length; i++)
            {
                bbb[2*i+0] = (byte)(regs[i] >> 8);
                bbb[2*i+1] = (byte)(regs[i]);
            }
            if(!Mdbs.Req_SetHoldingRegisters(tag, addr, bbb))
            {
                MdbsCtrlEventsArg arg = new MdbsCtrlEventsArg(false, tag, null);
                Mdbs_EndOfSetHoldingRegisters(this, arg);
            }
        }
        //*
        private void Mdbs_EndOfSetHoldingRegisters(object sender, MdbsCtrlEventsArg e)
        {
            bool NotError = e.NotError;
            int tag = e.Tag;
            //*
            switch(tag)
            {
                case 40305:
                    devcCtrl.OnSet_User(NotError);
                    break;
                case 40601:
                    devcCtrl.OnSet_Comm(NotError);
                    break;
                case 41100:
                    contCtrl.OnSet_Cont(NotError);
                    break;
                case 41301:
                    pumpCtrl.OnSet_Pump(NotError);
                    break;
                case 41601:
                    weekCtrl.OnSet_Week(NotError);
                    break;
                case 43101: 
                    OnSet_Clock(NotError);
                    break;
                case 43109: 
                    OnUpDown(NotError);
                    break;
                case 80001:
                case 80003:
                case 80004:
                case 80005:
                case 80007:
                    OnDownload(tag, NotError, null);
                    break;
            }
        }

        //************9) Чтение файлового регистра
        //*
        public void GetFileRecords(int tag, int[] nFileNum, int[] nRecNum, int[] nRecLen)
        {
            if(!Mdbs.Req_ReadFileRecords(tag, nFileNum, nRecNum, nRecLen))
            {
                MdbsCtrlEventsArg arg = new MdbsCtrlEventsArg(false, tag, null);
                Mdbs_EndOfReadFileRecords(this, arg);
            }
        }
        //*
        private void Mdbs_EndOfReadFileRecords(object sender, MdbsCtrlEventsArg e)
        {
            int tag = e.Tag;
            switch(tag)
            {
                // The answer holds one byte array per requested record, in the order of the record
                // numbers sent by Hrec_Request.
                case 60001:// Часовой архив
                    OnGet_Hrec(e.NotError, (byte[][])e.AnswerObject);
                    break;
            }
        }

        //************  3) выдать порт в качестве аргумента
        //*
        public string GetPortName()
        {
            return Mdbs.Port;
        }
        //************  4) выдать скорость и время ожидания
        //*
        public void SetBaudRateAndWait(int baudRate, int waitPeriod)
        {
            // The wait period also sets the interval used the next time periodic reading is
            // switched on.
            Mdbs.Bode = baudRate;
            Mdbs.Tout = waitPeriod;
        }
        // ******  *************** end of the basic callbacks  ****************************

        //*
        internal void On_Curr(uint tag, bool NotError, int[] temps)
        {             
            // One read cycle runs in two steps. Get_Discrete returns here with tag 20000, and on
            // success Get_Curr is sent; tag 43100 then adds the temperatures as a chart sample.
            switch (tag)
            {
                case 20000:
                    if (!NotError)
                        SetMessage ("Ошибка при получении дискретных значений");
                    if(NotError)
                        Get_Curr();
                    break;
                case 43100:
                    if (!NotError)
                        SetMessage ("Ошибка при получении текущих значений");
                    if(NotError)
                        chartCurrCtrl.AddSample(temps);
                    break;
            }
            // btGetCurr (slot 1) is colored after each of the two steps.
            OnResult(NotError, 1);
        }

        //*
        private void Get_Curr()
        {
            SetMessage("Получение текущих значений");
            currCtrl.Get_Curr();
        }
        //*
        private void Get_Discrete()
        {
            SetMessage("Получение дискретных значений");
            currCtrl.Get_Discrete();
        }
        //*
        private void btGetCurr_Click(object sender, EventArgs e)
        {   // Кнопка чтения текущих значений
            Get_Discrete();
        }
        //*
        private void chbGetCurr_CheckedChanged(object sender, EventArgs e)
        {
            // Starting periodic reading begins a new chart.
            if(chbGetCurr.Checked)
                chartCurrCtrl.Clear();
            // Tout is in seconds. The extra 1 ms keeps the interval above zero when Tout is 0; for
            // example Tout = 2 gives 2001 ms.
            timerCurr.Interval = Mdbs.Tout*1000 + 1;
            timerCurr.Enabled = chbGetCurr.Checked;
            // The first read is sent at once instead of waiting one full interval.
            if(timerCurr.Enabled)
                Get_Discrete();
        }
        //*
        private void timerCurr_Tick(object sender, EventArgs e)
        {	// Таймер для регистрации
            Get_Discrete();
        }
        //*
        private void chbChartCurr_CheckedChanged(object sender, EventArgs e)
        {
            // The table and chart views overlap, so sending one to the back reveals the other.
            if(chbChartCurr.Checked)
                currCtrl.SendToBack();
            else
                chartCurrCtrl.SendToBack();
        }
        //*
        private void btGetParams_Click(object sender, EventArgs e)
        {   // Чтение параметров
            // Tag 0 is a pseudo-step that only starts the chain in On_Param.
            IsLoadingAllParams = true;
            On_Param(0, true);
        }
        //*
        internal void On_Param(int tag, bool NotError)
        {
            // Any failure ends the chain. The next request is not sent, and the buttons are
            // re-enabled at the end of this method.
            if(!NotError)
                IsLoadingAllParams = false;
            // Chain order while IsLoadingAllParams holds: 0 to Get_Vers, 40000 to Get_Idnt, 40300
            // to Get_Comm, 40600 to Get_Cont, 41100 to Get_Pump, 41300 to Get_Week, and 41600 ends
            // it. Each later case runs when On_Param is called with that step's tag. The write
            // tags (40305, 40601, 41101, 41301, 41601) only report errors.
            switch(tag)
            {
                case 0:
                    if(IsLoadingAllParams)
                    {   // Запрос версии ПО
                        DisableButtons();
                        SetMessage("Получение версии ПО");
                        devcCtrl.Get_Vers();
                    }
                    break;
                case 40000:
                    if(!NotError)
                        SetMessage("Ошибка при получении версии ПО");
                    if(IsLoadingAllParams)
                    {   // Запрос информации модуля
                        SetMessage("Получение данных идентификации");
                        devcCtrl.Get_Idnt();
                    }
                    break;
                case 40300:
                    if(!NotError)
                        SetMessage("Ошибка при получении данных идентификации");
                    if(IsLoadingAllParams)
                    {   // Запрос параметров связи
                        SetMessage("Получение параметров связи");
                        devcCtrl.Get_Comm();
                    }
                    break;
                case 40305:
                    if(!NotError)
                        SetMessage("Ошибка при установке текста идентификации");
                    break;
                case 40600:
                    if(!NotError)
                        SetMessage("Ошибка при получении параметров связи");
                    if(IsLoadingAllParams)
                    {   // Запрос настроек контура
                        SetMessage("Получение настроек контура");
                        contCtrl.Get_Cont();
                    }
                    break;
                case 40601:
                    if(!NotError)
                        SetMessage("Ошибка при установке параметра связи");
                    break;
                case 41100:
                    if(!NotError)
                        SetMessage("Ошибка при получении настроек контура");
                    if(IsLoadingAllParams)
                    {   // Запрос параметров насосов
                        SetMessage("Получение параметров управления насосами");
                        if(IsLoadingAllParams)
                            pumpCtrl.Get_Pump();
                    }
                    break;
                case 41101:
                    if(!NotError)
                        SetMessage("Ошибка при установке настройки контура");
                    break;
                case 41300:
                    if(!NotError)
                        SetMessage("Ошибка при получении параметров управления насосами");
                    if(IsLoadingAllParams)
                    {   // Запрос недельной программы
                        SetMessage("Получение значений недельной программы");
                        if(IsLoadingAllParams)
                            weekCtrl.Get_Week();
                    }
                    break;
                case 41301:
                    if(!NotError)
                        SetMessage("Ошибка при установке параметра управления насосами");
                    break;
                case 41600:
                    if(!NotError)
                        SetMessage("Ошибка при получении значений недельной программы");
                    else
                        SetMessage("Получены настройки модуля");
                    IsLoadingAllParams = false;
                    break;
                case 41601:
                    if(!NotError)
                        SetMessage("Ошибка при установке значения недельной программы");
                    break;
            }
            // A single write result outside the chain also arrives with the flag false, so it
            // re-enables the buttons and stops periodic reading.
            if(!IsLoadingAllParams)
                EnableButtons();
            // btGetParams (slot 2) is colored after every step, including write results.
            OnResult(NotError, 2);
        }
        //*
        private void btUpDown_Click(object sender, EventArgs e)
        {   // Изменить положение клапана
            DriveClapan dlg = new DriveClapan(UpDownValue);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                UpDownValue = dlg.Value;
                SetMessage("Команда движения привода");
                // The register address is the zero-based offset 43109 - 40001 = 3108. The tag
                // 43109 routes the answer to OnUpDown.
                WriteHoldingRegister(43109, 43109 - 40001, UpDownValue);
            }
        }
        //*
        private void OnUpDown(bool NotError)
        {
            if(!NotError)
                SetMessage("Ошибка при выполнении команды движения привода");
            OnResult(NotError, 6);
        }
        //*
        private void SetClock()
        {   // Текущий момент
            // Four registers hold the time. regs[0] numbers the day from Monday = 1 to Sunday = 7,
            // unlike DayOfWeek, where Sunday is 0.
            ushort[] regs = new ushort[4];
            DateTime dateTime = DateTime.Now;
            switch(dateTime.DayOfWeek)
            {
                case DayOfWeek.Monday: regs[0] = 1; break;
                case DayOfWeek.Tuesday: regs[0] = 2; break;
                case DayOfWeek.Wednesday: regs[0] = 3; break;
                case DayOfWeek.Thursday: regs[0] = 4; break;
                case DayOfWeek.Friday: regs[0] = 5; break;
                case DayOfWeek.Saturday: regs[0] = 6; break;
                case DayOfWeek.Sunday: regs[0] = 7; break;
            }
            // Each register packs two fields, with the low byte first named. At 14:05:30, regs[1]
            // = 5 + (30 << 8) = 0x1E05, and regs[2] = day + (14 << 8).
            regs[1] = (ushort)(dateTime.Minute + (dateTime.Second << 8));
            regs[2] = (ushort)(dateTime.Day + (dateTime.Hour << 8));
            // The low byte holds the year minus 2000 and the high byte holds the month number.
            regs[3] = (ushort)(dateTime.Year - 2000 + (dateTime.Month << 8));

            // Offset 43101 - 40001 = 3100. Tag 43101 routes the answer to OnSet_Clock.
            WriteHoldingRegisters(43101, 43101 - 40001, regs);
        }
        //*
        private void OnSet_Clock(bool NotError)
        {
            OnResult(NotError, 3);
        }
        //*
        private void btSetClock_Click(object sender, EventArgs e)
        {   // Установить время
            SetClock();
        }
        //*
        private void btSaveXml_Click(object sender, EventArgs e)
        {   // Save Param and Chart to xml file
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "xml файлы (*.xml)|*.xml|все файлы (*.*)|*.*";
            dlg.DefaultExt = ".xml";
            dlg.FileName = "TTR-01_" + devcCtrl.Get_Number();
            if(dlg.ShowDialog() == DialogResult.OK)
            {
                // This DataSet name is the marker that btLoadXml_Click checks, so the two must
                // stay equal.
                DataSet dataset = new DataSet("TTR-01A-01USER");
                dataset.Tables.Add(devcCtrl.Get_DataTable());
                dataset.Tables.Add(contCtrl.Get_DataTable());
                dataset.Tables.Add(pumpCtrl.Get_DataTable());
                dataset.Tables.Add(weekCtrl.Get_DataTable());
                dataset.Tables.Add(currCtrl.Get_DataTable());
                dataset.Tables.Add(hrecCtrl.Get_DataTable());
                dataset.Tables.Add(chartCurrCtrl.Get_DataTable());
                // Writing the schema lets ReadXml with ReadSchema rebuild the same table names and
                // column types.
                dataset.WriteXml(dlg.FileName, XmlWriteMode.WriteSchema);
                SetMessage("Записано в " + dlg.FileName);
                OnResult(true, 8);
            }
        }
        //*
        private void btLoadXml_Click(object sender, EventArgs e)
        {   // Load Param and Curr from xml file
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "xml файлы (*.xml)|*.xml|все файлы (*.*)|*.*";
            dlg.DefaultExt = ".xml";
            if(dlg.ShowDialog() == DialogResult.OK)
            {   // Выбор XML-файла для чтения
                DataSet dataset = new DataSet();
                try
                {
                    // A file that is not XML or cannot be parsed is replaced by an empty DataSet.
                    // Its name does not match, so it is reported as a wrong file.
                    dataset.ReadXml(dlg.FileName, XmlReadMode.ReadSchema);
                }
                catch(Exception)
                {   // Не XML или испорченный файл - как чужой файл
                    dataset = new DataSet();
                }
                if(dataset.DataSetName == "TTR-01A-01USER")
                {   // Правильный файл
                    // The table names must match those the Get_DataTable calls produce. A missing
                    // table comes back from Tables[name] as null and is passed to From_DataTable
                    // as null.
                    devcCtrl.From_DataTable(dataset.Tables["Devc"]);
                    contCtrl.From_DataTable(dataset.Tables["Cont"]);
                    pumpCtrl.From_DataTable(dataset.Tables["Pump"]);
                    weekCtrl.From_DataTable(dataset.Tables["Week"]);
                    currCtrl.From_DataTable(dataset.Tables["Curr"]);
                    hrecCtrl.From_DataTable(dataset.Tables["Hrec"]);
                    chartCurrCtrl.From_DataTable(dataset.Tables["ChartC"]);
                    SetMessage("Прочитано из " + dlg.FileName);
                    OnResult(true, 9);
                }
                else
                {
                    SetMessage("Неверный файл " + dlg.FileName);
                    OnResult(false, 9);
                }
            }
        }

        //*
        private void chbGetArchH_CheckedChanged(object sender, EventArgs e)
        {   // Чтение последней часовой записи
            // ButtonsEnabled blocks starting an archive read during another operation. The box can
            // still become checked without a request being sent.
            if(chbGetArchH.Checked && ButtonsEnabled) 
            {
                SetMessage("Получение номера последней записи");
                chbChartArchH.Checked = false;
                // Four registers are read at offset 42100 - 40000 = 2100. OnGet_Hhdr receives them
                // through tag 42100.
                GetHoldingRegisters(42100, 42100 - 40000, 4);
            }
        }
        //*
        private void OnGet_Hhdr(bool NotError, byte[] bbb)
        {   // Cчитано N заголовка с послед.записью
            // The header is accepted only when the 32-bit big-endian value at byte 4 is zero. The
            // newest record number is the 16-bit value at byte 2.
            if(NotError && Utils.be2u32(bbb, 4) == 0)
            {
                hrecCtrl.Clear();
                HrecCurr = Utils.be2u16(bbb, 2);
                // Reading goes downward from the newest record and stops at the slot just after
                // it, so all 896 slots are covered. For example, HrecCurr = 10 gives HrecStop =
                // 11, and the records come as 10, 9, …, 0, 895, …, 11.
                HrecStop = (HrecCurr + 1) % 896;
                // When IsModemStateBin() is true each request asks for one record; otherwise it
                // asks for seven.
                HrecNrec = modemCtrl.IsModemStateBin() ? 1 : 7;
                Hrec_Request();
            }
            else
            {
                NotError = false;
                SetMessage("Ошибка номера последней записи");
                // Unchecking lets a later click start a fresh read.
                chbGetArchH.Checked = false;
            }
            OnResult(NotError, 5);
        }
        //*
        private void Hrec_Request()
        {
 
            if(chbGetArchH.Checked)
            {
                // The check box stays enabled so the user can uncheck it. Reading then ends after
                // the batch already requested.
                DisableButtons(); chbGetArchH.Enabled = true;
                SetMessage("Чтение архивных записей");
                int[] file = new int[HrecNrec];
                int[] rec = new int[HrecNrec];
                int[] len = new int[HrecNrec];
                for(int i = 0; i < HrecNrec; i++)
                {
                    file[i] = 1;
                    len[i] = 16;
                    // HrecCurr is decremented after each use, so it ends one below the last record
                    // requested. With HrecCurr = 3 and 7 records, the request is 3, 2, 1, 0, 895,
                    // 894, 893, and HrecCurr ends at 892.
                    rec[i] = HrecCurr;// записи на убывание
                    if( ((HrecCurr = HrecCurr - 1) < 0) )
                        HrecCurr = 896 - 1;
                 }
                GetFileRecords(60001, file, rec, len);
            }
        }
        //*
        private void OnGet_Hrec(bool NotError, byte[][] bbb)
        {
            if(NotError)
            {   // Записи на месте
                bool ReadNext = chbGetArchH.Checked;
                for(int i = 0; i < HrecNrec; i++)
                {
                    // Rebuilds each record number from the already decremented HrecCurr. With
                    // HrecCurr = 892 and 7 records, i = 0 gives (892 + 7) % 896 = 3 and i = 6
                    // gives 893, matching the request.
                    int HrecOne = (HrecCurr + HrecNrec - i) % 896;
                    hrecCtrl.AddRecord(HrecOne, bbb[i]);
                    // Records of the batch that come after the stop slot are not added.
                    if(HrecOne == HrecStop)
                    {
                        ReadNext = false;
                        break;
                    }
                }
                // ReadNext started from the check box state, so unchecking during the read ends it
                // after this batch. After a normal finish the box is left checked.
                if(ReadNext)
                {
                    Hrec_Request();
                }
                else
                {
                    SetMessage("Чтение часового архива окончено");
                    EnableButtons();
                }
            }
            else
            {   // Ошибка чтения
                SetMessage("Ошибка чтения архивных записей");
                EnableButtons();
                chbGetArchH.Checked = false;
            }
            OnResult(NotError, 5);
        }

        //*
        private void btStartLoader_Click(object sender, EventArgs e)
        {   // Запустить программу загрузчика 
            // fileName stays null when the dialog is cancelled, and nothing is sent.
            string fileName = null;
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = "bin";
            dlg.Filter = "Бинарные файлы|*.bin|Все файлы|*.*";
            if(DialogResult.OK == dlg.ShowDialog(this))
                fileName =  dlg.FileName;
            if(fileName != null && LoadFileArray(fileName))
            {
                // First download step. Sixteen registers (32 bytes) are read at offset 0 with tag
                // 80000, and OnDownload_VERSN1 checks them.
                GetHoldingRegisters(80000, 0, 16);
            }
        }
        //*
        private bool LoadFileArray(string sFileName)
        {
            bool result = false;
            if(sFileName != null)
            {   // Чтение файла в массив
                FileStream fss = null;
                try
                {
                    fss = File.OpenRead(sFileName);
                    // The whole file is held in memory, padded with zeros to whole 1024-byte
                    // pages. The later page steps index into this array.
                    FileArray = new byte[(fss.Length + 1023) / 1024 * 1024];
                    fss.Read(FileArray, 0, (int)fss.Length);
                    result = true;
                 }
                catch(Exception ex)
                {
                    // On a read error the message is shown and false is returned, so the download
                    // does not start.
                    MessageBox.Show(ex.Message);
                    result = false;
                }
                finally
                {
                    if(fss != null)
                        fss.Close();
                }
            }
            else
            {
                FileArray = null;
                result = false;
            }
            return result;
        }
        //*
        private void OnDownload(int tag, bool NotError, byte[] bbb)
        {
            if (NotError)
            {
                // Download chain: 80000 reads the identifier and either starts at once or writes
                // 80001 to switch modes; 80001 waits and re-reads with 80002. 80003 writes one
                // 128-byte chunk and 80004 commits a page. 80005 selects a page for read-back and
                // 80006 compares one chunk. 80007 ends the chain.
                switch (tag)
                {
                    case 80000: OnDownload_VERSN1(bbb); break;
                    case 80001: OnDownload_STARTL(); break;
                    case 80002: OnDownload_VERSN2(bbb); break;
                    case 80003: OnDownload_WRBUFF(); break;
                    case 80004: OnDownload_WRPAGE(); break;
                    case 80005: OnDownload_RDPAGE(); break;
                    case 80006: OnDownload_RDBUFF(bbb); break;
                    case 80007: OnDownload_RUNAPP(); break;
                }
            }
            // Any failed step aborts the whole download without retrying and re-enables the
            // buttons.
            if (!NotError)
            {
                SetMessage("Ошибка при загрузке ПО");
                OnResult(NotError, 4);
                EnableButtons();
             }
        }
        //*
        bool IsLoaderVersion(byte[] bbb)
        {
            // The first 32 bytes of the answer are decoded with code page 1251. They are compared,
            // over each pattern's length, with two fixed identifier strings.
            Encoding enc = Encoding.GetEncoding(1251);
            string s = enc.GetString(bbb, 0, 32);
            string p = "TTR-01A (00)    01.00 2015-12-17";
            string r = "TTR-01D (00)    01.04 2015-03-27";
            return (String.Compare(s, 0, p, 0, p.Length) == 0)
                || (0 == String.Compare(s, 0, r, 0, r.Length))
                ;
        }
        //*
        private void OnDownload_VERSN1(byte[] bbb)
        {
            // If the loader is already active, the mode switch and the wait are skipped.
            if(IsLoaderVersion(bbb))
            {   // Загрузчик уже включен
                StartDownload();
            }
            else
            {   // Включить программу загрузчика
                // Two fixed register values are written at offset 0 to switch modes. The same pair
                // is written again with tag 80007 after verification.
                ushort[] regs = new ushort[2];
                regs[0] = 0x0800;
                regs[1] = 0x2000;
                SetMessage("Включение режима загрузки");
                WriteHoldingRegisters(80001, 0, regs);
            }
        }
        //*
        private void OnDownload_STARTL()
        {
            // Gives the device 1.5 s before the identifier is read again. The UI thread is blocked
            // during the wait.
            Thread.Sleep(1500);
            GetHoldingRegisters(80002, 0, 16);
        }
        //*
        private void OnDownload_VERSN2(byte[] bbb)
        {
            if(IsLoaderVersion(bbb))
            {   // Загрузчик включен
                StartDownload();
            }
            else
            {   // Ошибка загрузчика 
                SetMessage("Ошибка при загрузке ПО");
                // The buttons are not re-enabled here, because nothing has disabled them yet at
                // this step.
                OnResult(false, 4);
            }
        }
        //*
        private void StartDownload()
        {   // Начать передавать файл
            DisableButtons();
            progressBar.Minimum = 0;
            // Progress is counted in bytes of the padded image.
            progressBar.Maximum = FileArray.Length;
            progressBar.Value = 0;
            progressBar.Visible = true;
            //==
            AddrBuff = 0;
            AddrPage = 0;
            SetMessage("Загрузка ПО");
            // Buffer registers start at 0x1000 and each holds two bytes, so the address is 0x1000
            // + AddrBuff / 2. For example, AddrBuff = 256 gives 0x1080.
            WriteHoldingRegisters(80003, (ushort)(0x1000 + (AddrBuff >> 1)), get_buff());
        }
        //*
        private ushort[] get_buff()
        {   // Прочитать RAM-буфер
            ushort[] regs = new ushort[64];
            //*
            for(int i = 0; i < regs.Length; i++)
            {
                // Reads 128 bytes at the current page and buffer offset, paired high byte first.
                // LoadFileArray pads the file to a whole number of 1024-byte pages.
                int u = FileArray[AddrPage + AddrBuff + 2 * i];
                int d = FileArray[AddrPage + AddrBuff + 2 * i + 1];
                regs[i] = (ushort)(u << 8 | d);
            }
            return regs;
        }
        //*
        private void OnDownload_WRBUFF()
        {
            SetMessage("Загрузка ПО");
            progressBar.Value = AddrPage + AddrBuff;
            // A page takes eight chunks, at AddrBuff = 0, 128, …, 896. When AddrBuff reaches 1024,
            // the page byte offset (for example 2048 for the third page) is written to register
            // 0x2001 with tag 80004.
            AddrBuff += 128;
            if(AddrBuff < 1024)
                WriteHoldingRegisters(80003, (ushort)(0x1000 + (AddrBuff >> 1)), get_buff());
            else
            {
                ushort[] regs = new ushort[1];
                regs[0] = (ushort)AddrPage;
                WriteHoldingRegisters(80004, 0x2000 + 0x0001, regs);
            }
       }
        //*
        private void OnDownload_WRPAGE()
        {
            SetMessage("Загрузка ПО");
            progressBar.Value = AddrPage + AddrBuff;
            // When every page has been written, AddrPage passes the image length and verification
            // starts from page 0.
            AddrPage += 1024;
            AddrBuff = 0;
            if(AddrPage < FileArray.Length)
                WriteHoldingRegisters(80003, (ushort)(0x1000 + (AddrBuff >> 1)), get_buff());
            else
            {   // Все записано в буфер
                AddrPage = 0;
                AddrBuff = 0;
                ushort[] regs = new ushort[1];
                regs[0] = (ushort)AddrPage;
                // Writing the page offset to register 0x2002 with tag 80005 leads to
                // OnDownload_RDPAGE, which reads that page back from the buffer.
                WriteHoldingRegisters(80005, 0x2000 + 0x0002, regs);
            }
        }
        //*
        private void OnDownload_RDPAGE()
        {
            SetMessage("Проверка ПО");
            progressBar.Value = AddrPage + AddrBuff;
            AddrBuff = 0;
            // Reads 64 registers, which is one 128-byte chunk, from the start of the buffer.
            GetHoldingRegisters(80006, 0x1000, 64);
        }
        //*
        private void OnDownload_RDBUFF(byte[] bbb)
        {
            bool equal = true;
            // The answer bytes come high byte first for each register, the same order get_buff
            // used, so they compare directly with the image.
            for(int i = 0; i < 128; i++)
                if(FileArray[AddrPage + AddrBuff + i] != bbb[i])
                    equal = false;

            SetMessage("Проверка ПО");
            progressBar.Value = AddrPage + AddrBuff;
            //==
            if(equal)
            {
                AddrBuff += 128;
                if(AddrBuff < 1024)
                    GetHoldingRegisters(80006, (ushort)(0x1000 + (AddrBuff >> 1)), 64);
                else
                {   // Cтраница проверена. Есть еще хотя бы одна?
                    // The next page is selected with the same 0x2002 write, which leads back
                    // through RDPAGE into this method.
                    AddrPage += 1024;
                    AddrBuff = 0;
                    if(AddrPage < FileArray.Length)
                    {   // Еще записать и проверить
                        ushort[] regs = new ushort[1];
                        regs[0] = (ushort)AddrPage;
                        WriteHoldingRegisters(80005, 0x2000 + 0x0002, regs);
                    }
                    else
                    {   // Файл полностью проверен
                        SetMessage("Запуск приложения");
                        //============
                        ushort[] regs = new ushort[2];
                        regs[0] = 0x0800;
                        regs[1] = 0x2000;
                        WriteHoldingRegisters(80007, 0, regs);
                    }
                }
            }
            // btStartLoader (slot 4) is colored after each chunk. A mismatch stops the chain here
            // and re-enables the buttons.
            OnResult(equal, 4);
            if(!equal)
                EnableButtons();
        }
        private void OnDownload_RUNAPP()
        {   // Загрузка закончена
            progressBar.Value = AddrPage + AddrBuff;
            // Blocks the UI for 4.2 s before the device clock is set. The clock write reports
            // through OnSet_Clock (slot 3), not slot 4.
            Thread.Sleep(4200);
            SetMessage("Загрузка ПО окончена");
            EnableButtons();
            SetClock();
        }

        //*
        private void chbChartArchH_CheckedChanged(object sender, EventArgs e)
        {
            if(chbChartArchH.Checked)
            {
                // The chart is built from the table as it is at this moment. Records added later
                // appear only after the box is checked again.
                chartHrecCtrl.CreateChartData(hrecCtrl.Get_DataTable());
                chartHrecCtrl.BringToFront();
                hrecCtrl.Visible = false;
            }
            else
            {
                chartHrecCtrl.ClearData();
                chartHrecCtrl.SendToBack();
                hrecCtrl.Visible = true;
            }
        }
        //*
        private void btPrintArchH_Click(object sender, EventArgs e)
        {
            // Copies the states of the five chart series check boxes, so the printout uses the
            // same selection as the chart.
            bool[] chbCheck = new bool[5];
            for(int i = 0; i < chbCheck.Length; i++)
                chbCheck[i] = chartHrecCtrl.checkBoxes[i];
            // Printing happens only when the archive table holds records. Otherwise the click does
            // nothing.
            if(hrecCtrl.IsHrec())
                printHrecCtrl.Print(
                    chbChartArchH.Checked, 
                    hrecCtrl.Get_DataTable(), 
                    devcCtrl.Get_DeviceName(), 
                    hrecCtrl.ContType(), 
                    devcCtrl.Get_Number(), 
                    chbCheck);
        }
        //*
        private void btExcel_Click(object sender, EventArgs e)
        {
            // The status message is set after the export returns, and slot 7 colors btExcel by the
            // returned result.
            bool yes = hrecCtrl.ToExcelTemplate(devcCtrl.Get_Number());
            SetMessage("Сохранение архива в файле Excel");
            OnResult(yes, 7);
       }
        //*
        private void btGetInfo_Click(object sender, EventArgs e)
        {
            // Reads three registers at offset 0 with tag 40001. Checking chbLog shows the exchange
            // log over the about text.
            GetHoldingRegisters(40001, 40001 - 40001, 3);
            chbLog.Checked = true;
        }
        private void OnGet_Info(bool NotError, byte[] bbb)
        {
            // Colors btGetInfo (slot 10) by the outcome of the exchange.
            OnResult(NotError, 10);
        }
   }
}
