/*
 * A click toggles a dial-up link on the port named by the owning MainForm. When unconnected, it
 * asks for a number in PhoneForm, sends AT&D0 and then ATD, and on CONNECT passes the reported
 * line speed to the form. When connected, it sends +++ and then ATH. IsConnected keeps the link
 * state between clicks and is read through IsModemStateBin. Each exchange opens its own SerialPort
 * and closes it afterwards, and status texts and caught exception messages go to
 * MainForm.SetMessage.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace TTR_01
{
    //* Кнопка модема: набор номера и разрыв связи AT-командами на порту связи
	public partial class ModemControl : UserControl
	{
        /// <summary>
        /// Command stops at a line that starts with any of these words, so "CONNECT 9600" also
        /// matches "CONNECT".
        /// </summary>
        private static readonly string[] Results = { "OK", "CONNECT", "NO CARRIER", "ERROR", "BUSY", "NO ANSWER", "NO DIALTONE" };

        public string PhoneNumber { get; set; }
        private bool IsConnected;

        //*
        public ModemControl()
		{
			InitializeComponent();
		}
        //*
        public bool IsModemStateBin()
        {   // Связь через модем установлена
            return IsConnected;
        }
        //*
        private void ModemControl_Click(object sender, EventArgs e)
        {
            MainForm main = (MainForm)FindForm();
            try
            {
                if(IsConnected)
                    HangUp(main);
                else
                    Dial(main);
            }
            catch(Exception ex)
            {
                main.SetMessage(ex.Message);
            }
        }
        //*
        private void Dial(MainForm main)
        {
            PhoneForm dlg = new PhoneForm(PhoneNumber);
            if(dlg.ShowDialog(this) != DialogResult.OK)
                return;
            PhoneNumber = dlg.Phone;
            main.SetMessage("Набор номера " + PhoneNumber);
            string answer;
            using(SerialPort sp = new SerialPort(main.GetPortName()))
            {   // &D0: модем держит связь, когда порт закрыт
                sp.Open();
                answer = Command(sp, "AT&D0\r", 3);
                if(answer == "OK")
                    answer = Command(sp, "ATD" + PhoneNumber + "\r", 60);
            }
            if(answer.StartsWith("CONNECT"))
            {   // Скорость линии модема из ответа, ожидание дольше
                int speed;
                // Substring(7) keeps the text after "CONNECT": "CONNECT 9600" gives 9600, while a
                // bare "CONNECT" or a non-numeric tail falls back to 9600.
                if(!int.TryParse(answer.Substring(7).Trim(), out speed))
                    speed = 9600;
                // This call comes before IsConnected is set, so if it throws, the button stays in
                // the unconnected state.
                main.SetBaudRateAndWait(speed, 5);
                IsConnected = true;
                BackColor = Color.LightGreen;
                main.SetMessage("Связь с модемом: " + answer);
            }
            else
                main.SetMessage("Нет связи с модемом: " + (answer.Length > 0 ? answer : "модем не отвечает"));
        }
        //*
        private void HangUp(MainForm main)
        {
            using(SerialPort sp = new SerialPort(main.GetPortName()))
            {
                sp.Open();
                Thread.Sleep(1000);    // Пауза перед +++
                // Neither reply is checked: the control is marked disconnected even when Command
                // returns "" for a silent modem.
                Command(sp, "+++", 3);
                Command(sp, "ATH\r", 3);
            }
            IsConnected = false;
            BackColor = Color.FromArgb(224, 224, 224);
            main.SetMessage("Связь с модемом разорвана");
        }
        //*
        private static string Command(SerialPort sp, string cmd, int seconds)
        {   // Команда и итоговая строка ответа, пусто - нет ответа
            // Dropping unread bytes keeps an earlier reply from being taken as the answer to this
            // command.
            sp.DiscardInBuffer();
            sp.Write(cmd);
            string text = "";
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while(DateTime.Now < end)
            {
                Thread.Sleep(50);
                text += sp.ReadExisting();
                // The reply so far is trimmed and split, and the last line is tested. For example,
                // "AT&D0\r\r\nOK\r\n" yields "OK", and an empty buffer yields "", which matches
                // nothing.
                string[] lines = text.Trim().Split('\r', '\n');
                string last = lines[lines.Length - 1];
                foreach(string r in Results)
                    if(last.StartsWith(r))
                        return last;
            }
            return "";
        }
	}
}
