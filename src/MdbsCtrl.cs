/*
 * Acts as a Modbus RTU master on a serial port and doubles as a clickable status label for its
 * settings. Each Req_ method packs a PDU and calls Request, which checks the settings, opens the
 * port if needed and runs the exchange on a background thread. The result comes back to the UI
 * thread through BeginInvoke into EndOfRequest, which logs the frames, validates and parses the
 * reply, and raises the matching EndOf event with the caller's tag. IsBusy lets only one request
 * be in flight, and the port is closed after each exchange unless the settings dialog asked to
 * keep it open.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace TTR_01
{
	public partial class MdbsCtrl : UserControl
	{
        public string Port { get; set; }
        public int Bode { get; set; }
        public int Addr { get; set; }
        /// <summary>Время ожидания ответа, сек</summary>
        public int Tout { get; set; }
        /// <summary>
        /// A value of 2 selects two stop bits, and any other value selects one.
        /// </summary>
        public int Stop { get; set; }
        public bool IsLoging { get; set; }

        public event EventHandler<MdbsMessEventArg> OnLogMessage;
        public event EventHandler<MdbsCtrlEventsArg> EndOfGetDiscreteInputs;
        public event EventHandler<MdbsCtrlEventsArg> EndOfGetHoldingRegisters;
        public event EventHandler<MdbsCtrlEventsArg> EndOfSetHoldingRegisters;
        public event EventHandler<MdbsCtrlEventsArg> EndOfReadFileRecords;

        private SerialPort port;
        /// <summary>
        /// Set only from the settings dialog. While false, EndOfRequest closes the port after every
        /// exchange.
        /// </summary>
        private bool KeepOpen;
        /// <summary>
        /// Set before the worker thread starts and cleared in EndOfRequest on the UI thread. While
        /// it is set, every Req_ call returns false.
        /// </summary>
        private bool IsBusy;

        //*
        public MdbsCtrl()
		{
			InitializeComponent();
		}
        //*
        public void ShowValidProperties()
        {   // Индикатор: годны ли настройки связи
            BackColor = MdbsForm.IsValidProperties(Port, Bode, Tout, Addr) ? Color.LightGreen : Color.Tomato;
        }
        //*
        private void MdbsCtrl_Click(object sender, EventArgs e)
        {   // Диалог настройки связи
            MdbsForm dlg = new MdbsForm(Port, Bode, Tout, Addr, Stop);
            if(dlg.ShowDialog(this) == DialogResult.Yes)
            {
                Port = dlg.Get_PortName();
                Bode = dlg.Get_Speed();
                Tout = dlg.Get_Timeout();
                Addr = dlg.Get_Address();
                Stop = dlg.Get_Stop();
                KeepOpen = dlg.Get_PortState();
                // Closing forces the next Request to reopen the port with the new name, speed and
                // stop bits.
                ClosePort();
            }
            ShowValidProperties();
        }
        //*
        private void Log(string msg)
        {
            if(IsLoging && OnLogMessage != null)
                OnLogMessage(this, new MdbsMessEventArg(msg));
        }

        //************ Запросы: false, если запрос не отправлен
        //*
        public bool Req_GetDiscreteInputs(int tag, int addr, int quant)
        {   // Функция 02
            return Request(tag, 2, Pdu(addr, quant, 0), EndOfGetDiscreteInputs);
        }
        //*
        public bool Req_GetHoldingRegisters(int tag, int addr, int n)
        {   // Функция 03
            return Request(tag, 3, Pdu(addr, n, 0), EndOfGetHoldingRegisters);
        }
        //*
        public bool Req_SetHoldingRegisters(int tag, int addr, byte[] data)
        {   // Функция 16: data.Length/2 регистров
            // PDU: start address, register count, byte count, then data. For example, 4 data bytes
            // give 9 bytes, with count 2 and byte count 4.
            byte[] pdu = Pdu(addr, data.Length / 2, 1 + data.Length);
            pdu[4] = (byte)data.Length;
            data.CopyTo(pdu, 5);
            return Request(tag, 16, pdu, EndOfSetHoldingRegisters);
        }
        //*
        public bool Req_ReadFileRecords(int tag, int[] file, int[] rec, int[] len)
        {   // Функция 20: по 7 байт на запись
            // Each sub-request is reference type 6, file number, record number and length in
            // registers, which is 7 bytes. pdu[0] is their total, so 2 records give 14.
            byte[] pdu = new byte[1 + 7 * file.Length];
            pdu[0] = (byte)(7 * file.Length);
            for(int i = 0; i < file.Length; i++)
            {
                pdu[1 + 7 * i] = 6;
                Pdu(file[i], rec[i], 0).CopyTo(pdu, 2 + 7 * i);
                pdu[6 + 7 * i] = (byte)(len[i] >> 8);
                pdu[7 + 7 * i] = (byte)len[i];
            }
            return Request(tag, 20, pdu, EndOfReadFileRecords);
        }
        //*
        private static byte[] Pdu(int a, int b, int more)
        {   // Два числа старшим байтом вперед и место для остального
            // For example, a = 1100 gives 0x04 then 0x4C.
            byte[] pdu = new byte[4 + more];
            pdu[0] = (byte)(a >> 8);
            pdu[1] = (byte)a;
            pdu[2] = (byte)(b >> 8);
            pdu[3] = (byte)b;
            return pdu;
        }
        //*
        private bool Request(int tag, byte fn, byte[] pdu, EventHandler<MdbsCtrlEventsArg> end)
        {
            // Returns false without touching the port when a request is already running or the
            // settings are invalid.
            if(IsBusy || !MdbsForm.IsValidProperties(Port, Bode, Tout, Addr))
                return false;
            try
            {
                if(port == null)
                {
                    port = new SerialPort(Port, Bode, Parity.None, 8, Stop == 2 ? StopBits.Two : StopBits.One);
                    // The short read timeout makes Read return often, so Exchange can check its
                    // overall deadline of Tout seconds.
                    port.ReadTimeout = 50;
                    port.Open();
                }
                // Applied every time, so a changed speed also takes effect on a port that is
                // already open.
                port.BaudRate = Bode;
            }
            catch(Exception ex)
            {
                Log(ex.Message);
                // Dropping the failed port lets the next call try a fresh open.
                ClosePort();
                return false;
            }
            IsBusy = true;
            byte[] req = Frame(Addr, fn, pdu);
            // Port and timeout are captured now, so the worker uses the values from the moment the
            // request was sent.
            SerialPort sp = port;
            int tout = Tout;
            Thread thread = new Thread(delegate()
            {   // Обмен в рабочем потоке, итог в потоке формы
                string error;
                byte[] reply = Exchange(sp, req, tout, out error);
                BeginInvoke((MethodInvoker)delegate { EndOfRequest(tag, req, reply, error, end); });
            });
            thread.IsBackground = true;
            thread.Start();
            return true;
        }
        //*
        private void EndOfRequest(int tag, byte[] req, byte[] reply, string error, EventHandler<MdbsCtrlEventsArg> end)
        {   // Журнал пишется здесь, чтобы запрос попал в журнал, включенный сразу после отправки
            // The port is closed before IsBusy clears, so the next request reopens it.
            if(!KeepOpen)
                ClosePort();
            IsBusy = false;
            Log("-> " + BitConverter.ToString(req).Replace('-', ' '));
            if(reply != null && reply.Length > 0)
                Log("<- " + BitConverter.ToString(reply).Replace('-', ' '));
            if(error != null)
                Log(error);
            // The reply is parsed only when Check found no error, and a failed reply gives a null
            // answer.
            object answer = (error == null) ? Answer(reply) : null;
            if(end != null)
                end(this, new MdbsCtrlEventsArg(error == null, tag, answer));
        }
        //*
        private void ClosePort()
        {
            if(port != null)
                port.Close();
            port = null;
        }
        //*
        private static byte[] Exchange(SerialPort sp, byte[] req, int tout, out string error)
        {   // Отправить запрос и ждать ответ до tout сек
            // The largest expected length, 5 + 255, fits in this buffer.
            byte[] buf = new byte[261];
            int n = 0;
            try
            {
                sp.DiscardInBuffer();
                sp.Write(req, 0, req.Length);
                DateTime end = DateTime.Now.AddSeconds(tout);
                // Keeps reading until the length implied by the bytes received so far is reached
                // or the deadline passes. That length can change once the third byte arrives.
                while(n < Length(buf, n) && DateTime.Now < end)
                {
                    try
                    {
                        n += sp.Read(buf, n, Length(buf, n) - n);
                    }
                    catch(TimeoutException) { }
                }
            }
            catch(Exception ex)
            {
                error = ex.Message;
                return null;
            }
            byte[] reply = new byte[n];
            Array.Copy(buf, reply, n);
            // A short or empty reply is still returned, so that EndOfRequest can log it.
            error = Check(req, reply);
            return reply;
        }
        //*
        private static int Length(byte[] bbb, int n)
        {   // Ожидаемая длина ответа по принятому началу
            // Before three bytes arrive it assumes 5 bytes, the size of an exception reply.
            if(n < 3)
                return 5;
            if((bbb[1] & 0x80) != 0)
                return 5;
            // A write reply echoes the address and count, then the CRC, which is 8 bytes.
            if(bbb[1] == 16)
                return 8;
            // Address, function, byte count, data and CRC. For example, 6 registers give a count
            // of 12, which makes 17 bytes.
            return 5 + bbb[2];
        }
        //*
        internal static string Check(byte[] req, byte[] reply)
        {   // null, если ответ годен, иначе текст ошибки
            if(reply.Length == 0)
                return "Нет ответа";
            // The order matters: the length must be complete before the CRC and header bytes are
            // trusted.
            if(reply.Length < Length(reply, reply.Length))
                return "Неполный ответ";
            // The CRC over a whole frame that includes its own low-byte-first CRC comes out 0 when
            // the frame is intact.
            if(Crc(reply, reply.Length) != 0)
                return "Ошибка CRC";
            if(reply[0] != req[0])
                return "Ответ другого адреса";
            // An exception reply has the high bit set on the function code and the exception code
            // in byte 2.
            if(reply[1] == (req[1] | 0x80))
                return "Исключение " + reply[2];
            if(reply[1] != req[1])
                return "Ответ другой функции";
            return null;
        }
        //*
        internal static object Answer(byte[] reply)
        {   // 02, 03: байты данных; 16: null; 20: по массиву на запись
            switch(reply[1])
            {
                case 2:
                case 3:
                    byte[] data = new byte[reply[2]];
                    Array.Copy(reply, 3, data, 0, data.Length);
                    return data;
                case 20:
                    int count = 0;
                    // Each sub-response starts with its length, counting the reference byte, so p
                    // jumps by 1 plus that length.
                    for(int p = 3; p < 3 + reply[2]; p += 1 + reply[p])
                        count++;
                    byte[][] recs = new byte[count][];
                    for(int p = 3, i = 0; i < count; p += 1 + reply[p], i++)
                    {
                        // Skips the length and reference bytes. For example, length 5 gives 4 data
                        // bytes copied from p + 2.
                        recs[i] = new byte[reply[p] - 1];
                        Array.Copy(reply, p + 2, recs[i], 0, recs[i].Length);
                    }
                    return recs;
            }
            return null;
        }
        //*
        internal static byte[] Frame(int addr, byte fn, byte[] pdu)
        {   // Адрес, функция, данные, CRC младшим байтом вперед
            byte[] frame = new byte[pdu.Length + 4];
            frame[0] = (byte)addr;
            frame[1] = fn;
            pdu.CopyTo(frame, 2);
            // The CRC covers the address, function and PDU, and the last two bytes are left for
            // it.
            int crc = Crc(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            return frame;
        }
        //*
        internal static int Crc(byte[] bbb, int n)
        {   // CRC-16 Modbus
            // Starts at 0xFFFF and shifts right, applying the reflected polynomial 0xA001 whenever
            // the dropped bit is 1. The result stays within 16 bits.
            int crc = 0xFFFF;
            for(int i = 0; i < n; i++)
            {
                crc ^= bbb[i];
                for(int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }
	}
}
