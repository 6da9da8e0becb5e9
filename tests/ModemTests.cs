/*
 * Exercises dialling through the modem control: the number dialog, connecting with its link
 * settings, an archive read over the modem, hanging up and a refused empty number. ClickModem
 * posts a click on the control. With an action it edits the dialog's text box and presses Набрать;
 * with null it expects no dialog, as when hanging up.
 */
using System;
using System.Windows.Forms;
using TTR_01.Properties;
using Xunit;

namespace TTR_01.Tests
{
    public class ModemTests : UiTest
    {
        void ClickModem(Action<TextBox> phone)
        {
            Post(() => Call(Get<ModemControl>("modemCtrl"), "ModemControl_Click", null, EventArgs.Empty));
            if(phone != null)
                Dialog(f =>
                {
                    phone(Find<TextBox>(f, t => true));
                    Find<Button>(f, b => b.Text == "Набрать").PerformClick();
                });
        }
        bool Connected()
        {
            return Do(() => Get<ModemControl>("modemCtrl").IsModemStateBin());
        }

        [Fact]
        public void DialReadArchiveOneRecordARequestAndHangUp()
        {
            Do(() => Get<ModemControl>("modemCtrl").PhoneNumber = "84951234567");
            // The dialog must show the stored number; the replacement is the number saved on
            // close.
            ClickModem(t => { Assert.Equal("84951234567", t.Text); t.Text = "2125551234"; });
            WaitFor(Connected, 10);
            Assert.Equal("Связь с модемом: CONNECT 9600", Message());
            // Connecting switches the link to 9600 baud and a 5 s timeout.
            Assert.Equal(new[] { 9600, 5 }, Do(() => new[] { Get<MdbsCtrl>("Mdbs").Bode, Get<MdbsCtrl>("Mdbs").Tout }));
            Check("chbLog", true);
            Do(() => Get<MdbsCtrl>("Mdbs").EndOfReadFileRecords += (s, e) => Get<CheckBox>("chbGetArchH").Checked = false);
            Check("chbGetArchH", true);
            WaitFor(() => Message() == "Чтение часового архива окончено", 20);
            // Byte count 07 means a single sub-request, so each reply over the modem carries one
            // record. Stopping after the first reply leaves two rows, one from that reply and one
            // from the request already sent.
            Assert.Contains("-> F7 14 07 06 00 01 00 02 00 10", Log());    // одна запись в запросе
            Assert.Equal(2, Do(() => Get<HrecControl>("hrecCtrl").Get_DataTable().Rows.Count));
            ClickModem(null);
            WaitFor(() => !Connected(), 10);
            Assert.Equal("Связь с модемом разорвана", Message());
            // Closing the form saves the dialled number to settings; a new form is opened for the
            // tests that follow.
            Do(() => form.Close());
            Assert.Equal("2125551234", Settings.Default.PhoneNumber);
            form = Open(Port);
        }

        [Fact]
        public void DialOfEmptyNumberIsRefused()
        {
            // An empty number must end in NO CARRIER with no connection.
            ClickModem(t => t.Text = "");
            WaitFor(() => Message().StartsWith("Нет связи с модемом"), 10);
            Assert.Equal("Нет связи с модемом: NO CARRIER", Message());
            Assert.False(Connected());
        }
    }
}
