/*
 * A dialog prefilled with the given number; after OK, Phone returns the edited text, trimmed.
 */
using System.Windows.Forms;

namespace TTR_01
{
    //* Запрос номера телефона модема
	public partial class PhoneForm : Form
	{
        //*
        public PhoneForm(string phone)
		{
			InitializeComponent();
            tbPhone.Text = phone;
		}
        //*
        public string Phone
        {
            get { return tbPhone.Text.Trim(); }
        }
	}
}
