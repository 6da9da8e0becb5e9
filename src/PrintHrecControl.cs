using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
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
        private void btPrint_Click(object sender, EventArgs e)
        {   // Кнопка печати окна просмотра в Mono ничего не печатает, а само окно
            // оставляет документу свой контроллер просмотра
            printDocument.PrintController = new StandardPrintController();
            printDocument.Print();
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
            float h = Font.GetHeight(100);    // Строка в сотых долях дюйма
            float y = m.Top;
            foreach(string s in header)
            {
                Text(g, s, m.Left, y);
                y += h;
            }
            y += h;
            if(IsChart)
            {   // График на остаток страницы, картинкой 200 dpi: так текст графика печатается как на экране
                RectangleF r = new RectangleF(m.Left, y, m.Width, m.Bottom - y);
                GraphPane pane = new GraphPane(r, "", "", "");
                ChartHrecCtrl.FillPane(pane, hrec, curves);
                using(Bitmap bmp = pane.GetImage((int)r.Width * 2, (int)r.Height * 2, 200, true))
                    g.DrawImage(bmp, r);
                return;
            }
            // Таблица: столбцы (время и входы вдвое шире) и строки, сколько войдет на страницу
            float[] x = new float[hrec.Columns.Count];
            float w = (float)m.Width / (x.Length + 2);
            x[0] = m.Left;
            for(int c = 1; c < x.Length; c++)
                x[c] = x[c - 1] + (hrec.Columns[c - 1].DataType.IsPrimitive ? w : 2 * w);
            for(int c = 0; c < x.Length; c++)
                Text(g, hrec.Columns[c].ColumnName, x[c], y);
            for(y += h; NextRow < hrec.Rows.Count && y + h <= m.Bottom; y += h, NextRow++)
                for(int c = 0; c < x.Length; c++)
                {
                    object v = hrec.Rows[NextRow][c];
                    string s = (v is DateTime) ? ((DateTime)v).ToString("dd.MM.yy HH:mm") : v.ToString();
                    Text(g, s, x[c], y);
                }
            e.HasMorePages = NextRow < hrec.Rows.Count;
        }
        //*
        private void Text(Graphics g, string s, float x, float y)
        {   // Текст контуром: DrawString в Mono на принтере сдвигает и растягивает текст
            using(GraphicsPath path = new GraphicsPath())
            {
                path.AddString(s, Font.FontFamily, (int)Font.Style, Font.SizeInPoints * 100 / 72, new PointF(x, y), StringFormat.GenericDefault);
                g.FillPath(Brushes.Black, path);
            }
        }
	}
}
