using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ZedGraph;

namespace TTR_01
{
    //* Печать часового архива: заголовок и график или таблица, через окно просмотра
	public partial class PrintHrecControl : UserControl
	{
        private bool IsChart;
        private DataTable hrec;
        private string[] header;
        private bool[] curves;
        private int NextRow;

        //*
        public PrintHrecControl()
		{
			InitializeComponent();
		}
        //*
        public void Print(bool chart, DataTable hrec, string deviceName, int contType, string number, bool[] curves)
        {
            IsChart = chart;
            this.hrec = hrec;
            this.curves = curves;
            header = new string[] {
                "Прибор: " + deviceName + "    Заводской номер: " + number,
                "Тип контура: " + (contType == 0 ? "отопление" : "ГВС"),
                "Период: " + Time("Min") + " - " + Time("Max") };
            printPreviewDialog.ShowDialog(this);
        }
        //*
        private string Time(string func)
        {
            return ((DateTime)hrec.Compute(func + "([Время])", "")).ToString("dd.MM.yyyy HH:mm");
        }
        //*
        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {   // Просмотр и печать идут каждый с первой строки
            NextRow = 0;
        }
        //*
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle m = e.MarginBounds;
            float h = Font.GetHeight(g);
            float y = m.Top;
            foreach(string s in header)
            {
                g.DrawString(s, Font, Brushes.Black, m.Left, y);
                y += h;
            }
            y += h;
            if(IsChart)
            {   // График на остаток страницы
                GraphPane pane = new GraphPane(new RectangleF(m.Left, y, m.Width, m.Bottom - y), "", "", "");
                ChartHrecCtrl.FillPane(pane, hrec, curves);
                pane.AxisChange(g);
                pane.Draw(g);
                return;
            }
            // Таблица: столбцы и строки, сколько войдет на страницу
            float w = (float)m.Width / hrec.Columns.Count;
            for(int c = 0; c < hrec.Columns.Count; c++)
                g.DrawString(hrec.Columns[c].ColumnName, Font, Brushes.Black, m.Left + c * w, y);
            for(y += h; NextRow < hrec.Rows.Count && y + h <= m.Bottom; y += h, NextRow++)
                for(int c = 0; c < hrec.Columns.Count; c++)
                {
                    object v = hrec.Rows[NextRow][c];
                    string s = (v is DateTime) ? ((DateTime)v).ToString("dd.MM.yy HH:mm") : v.ToString();
                    g.DrawString(s, Font, Brushes.Black, m.Left + c * w, y);
                }
            e.HasMorePages = NextRow < hrec.Rows.Count;
        }
	}
}
