/*
 * Entry point: enables visual styles and GDI text rendering, then runs MainForm's message loop.
 */
using System;
using System.Windows.Forms;

namespace TTR_01
{
	static class Program
	{
        //*
		[STAThread]
		static void Main()
		{   // Точка входа
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
