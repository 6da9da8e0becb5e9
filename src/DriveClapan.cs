/*
 * Modal dialog that preloads a valve position in percent and returns the chosen value through
 * Value.
 */
using System.Windows.Forms;

namespace TTR_01
{
    //* Команда движения привода: положение клапана, %
	public partial class DriveClapan : Form
	{
        //*
        public DriveClapan(int value)
		{
			InitializeComponent();
            // NumericUpDown throws if value is outside its Minimum..Maximum, which are left at
            // 0..100 here.
            nudValue.Value = value;
		}
        //*
        public int Value
        {
            get { return (int)nudValue.Value; }
        }
	}
}
