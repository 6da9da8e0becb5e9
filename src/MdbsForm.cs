/*
 * Edits serial-link settings (port, baud rate, stop bits, reply timeout, device address) in a
 * Yes/No dialog. The constructor fills the controls from the caller's values, and the caller reads
 * the result back through the Get_ methods. Each Is_*_Valid check both returns its verdict and
 * sets its label's icon from the image list: index 1 ("checked.png") when valid, index 0
 * ("cancel.png") when not. Change events rerun one check as the user edits, and FormClosing reruns
 * all four so that a Yes answer cannot close the dialog while any setting fails.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TTR_01
    {
    public partial class MdbsForm : Form
        {
        /// <summary>
        /// Serves both as the baud-rate drop-down items, in this display order, and as the
        /// whitelist that the speed checks compare against.
        /// </summary>
        public static string[] Speeds = new string[] { "115200", "19200", "9600", "2400" };

        #region [ Constructor ]
        public MdbsForm(string port, int bode, int tout, int addr, int stop)
            {
            InitializeComponent();

            List<string> ports = new List<string>(SerialPort.GetPortNames());
            ComPortComparer portComparer = new ComPortComparer();
            // ComPortComparer sets the order; the same sort is repeated in cmbPort_Click so the
            // list looks the same after a refresh.
            ports.Sort(portComparer);

            cmbPort.Items.AddRange(ports.ToArray());
            // The saved port is selected only if it is still present. Otherwise nothing is
            // selected, Get_PortName returns null and the port label shows the failure icon.
            if (ports.Count > 0)
                cmbPort.SelectedItem = port;

            cmbSpeed.Items.AddRange(Speeds);
            // A baud rate missing from Speeds leaves no selection. Get_Speed then returns 0
            // (Convert.ToInt32 of null), which fails Is_Speed_Valid.
            cmbSpeed.SelectedItem = bode.ToString();

            // Any value other than 2 maps to index 0, one stop bit; Get_Stop reverses this
            // mapping.
            cmbStop.SelectedIndex = (stop == 2) ? 1 : 0;

            mtbTimeout.Text = tout.ToString();
            mtbAddress.Text = addr.ToString();

            // Check settings
            Is_PortName_Valid(Get_PortName());
            Is_Speed_Valid(Get_Speed());
            Is_Timeout_Valid(Get_Timeout());
            Is_Address_Valid(Get_Address());
            }
        #endregion

        /// <summary>
        /// Возвращает имя порта
        /// </summary>
        /// <returns>Имя COM-порта</returns>
        public string Get_PortName()
            {
            if (cmbPort.SelectedItem != null)
                return cmbPort.SelectedItem.ToString();
            else
                return null;
            }

        /// <summary>
        /// Возвращает скорость обмена
        /// </summary>
        /// <returns>Скорость обмена данными в бодах</returns>
        public int Get_Speed()
            {
            return Convert.ToInt32(cmbSpeed.SelectedItem);
            }

        public int Get_Timeout()
            {
            int value = 1;

            // TryParse zeroes value on failure, so the default must be reassigned. Empty or
            // non-numeric text gives 1, which passes the 1..999 range check.
            if (!Int32.TryParse(mtbTimeout.Text, out value))
                value = 1;

            return value;
            }

        public int Get_Address()
            {
            int value = 247;

            // Unparsable text falls back to 247, the top of the accepted 1..247 range, so an empty
            // box counts as valid.
            if (!Int32.TryParse(mtbAddress.Text, out value))
                value = 247;

            return value;
            }

        public int Get_Stop()
            {
            int value = 1;

            if (cmbStop.SelectedIndex == 1)
                value = 2;

            return value;
            }

        public bool Get_PortState()
            {
            return cbOpenPort.Checked;
            }

        /// <summary>
        /// Проверяет корректность настроек
        /// </summary>
        public static bool IsValidProperties(string port, int speed, int timeout, int address)
            {
            bool port_valid = false;
            bool speed_valid = false;
            bool timeout_valid = false;
            bool address_valid = false;

            #region [ Порт ]
            string[] ports = SerialPort.GetPortNames();
            foreach (string p in ports)
                if (string.Compare(p, port) == 0)
                    {
                    port_valid = true;
                    break;
                    }
            #endregion

            #region [ Скорость ]
            for (int i = 0; i < Speeds.Length; i++)
                if (string.Compare(speed.ToString(), Speeds[i]) == 0)
                    {
                    speed_valid = true;
                    break;
                    }
            #endregion

            #region [ Timeout ]
            // Accepts 1 through 999.
            if (timeout > 0 && timeout < 1000)
                timeout_valid = true;
            #endregion

            #region [ Address ]
            if (address > 0 && address <= 247)
                address_valid = true;
            #endregion

            return (port_valid && speed_valid && timeout_valid && address_valid);
            }

        private bool Is_PortName_Valid(string port)
            {
            bool result = false;

            string[] ports = SerialPort.GetPortNames();
            foreach (string p in ports)
                if (string.Compare(p, port) == 0)
                    {
                    result = true;
                    break;
                    }

            lbPort.ImageIndex = (result) ? 1 : 0;
            return result;
            }

        private bool Is_Speed_Valid(int speed)
            {
            bool result = false;

            for (int i = 0; i < Speeds.Length; i++)
                if (string.Compare(speed.ToString(), Speeds[i]) == 0)
                    {
                    result = true;
                    break;
                    }

            lbSpeed.ImageIndex = (result) ? 1 : 0;
            return result;
            }

        private bool Is_Timeout_Valid(int t)
            {
            bool result = false;

            if (t > 0 && t < 1000)
                result = true;

            lbTimeout.ImageIndex = (result) ? 1 : 0;
            return result;
            }

        private bool Is_Address_Valid(int a)
            {
            bool result = false;

            if (a > 0 && a <= 247)
                result = true;

            lbAddr.ImageIndex = (result) ? 1 : 0;
            return result;
            }

        private void MdbsForm_FormClosing(object sender, FormClosingEventArgs e)
            {
            bool result = true;

            // Only the Yes result arms the check: Mono raises FormClosing from the DialogResult
            // setter, before a Click handler of btYes would run. Closing with No or the window
            // box always closes.
            if (DialogResult == DialogResult.Yes)
                {
                // Each check runs separately, with no short-circuit, so every label's icon is
                // refreshed even after an earlier failure.
                if (!Is_PortName_Valid(Get_PortName())) result = false;
                if (!Is_Speed_Valid(Get_Speed())) result = false;
                if (!Is_Timeout_Valid(Get_Timeout())) result = false;
                if (!Is_Address_Valid(Get_Address())) result = false;
                }

            if (!result)
                e.Cancel = true;
            }

        private void cmbPort_Click(object sender, EventArgs e)
            {
            // Clearing drops the current selection, so the chosen port is selected again after
            // the refresh.
            string port = Get_PortName();
            cmbPort.Items.Clear();

            // Rescans on each click, so adapters plugged in after the form opened appear. A port
            // that has disappeared stays unselected.
            List<string> ports = new List<string>(SerialPort.GetPortNames());
            ComPortComparer portComparer = new ComPortComparer();
            ports.Sort(portComparer);
            cmbPort.Items.AddRange(ports.ToArray());
            cmbPort.SelectedItem = port;
            }

        private void cmbPort_SelectedIndexChanged(object sender, EventArgs e)
            {
            Is_PortName_Valid(Get_PortName());
            }

        private void cmbSpeed_SelectedIndexChanged(object sender, EventArgs e)
            {
            Is_Speed_Valid(Get_Speed());
            }

        private void mtbTimeout_TextChanged(object sender, EventArgs e)
            {
            Is_Timeout_Valid(Get_Timeout());
            }

        private void mtbAddress_TextChanged(object sender, EventArgs e)
            {
            Is_Address_Valid(Get_Address());
            }
        }
    }
