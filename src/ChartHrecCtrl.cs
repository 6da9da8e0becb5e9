/*
 * Draws the hourly archive table as five temperature curves over record time, with a row of check
 * boxes that show or hide each curve. The table passed to CreateChartData is only referenced, and
 * every change of data or check box rebuilds the whole pane. FillPane is static and shared with
 * ChartCurrControl, which always passes all curves visible.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace TTR_01
{
    //* График часового архива: пять температур по времени записей
	public partial class ChartHrecCtrl : UserControl
	{
        /// <summary>
        /// Index i links Names[i], Colors[i], check box i, curve flag i and the table column
        /// "T{i+1}, °C".
        /// </summary>
        private static readonly string[] Names = { "T1 наружная", "T2 подача", "T3 обратка", "T4 комнатная", "T5 уставка подачи" };
        private static readonly Color[] Colors = { Color.Blue, Color.Red, Color.Orange, Color.Green, Color.Magenta };

        /// <summary>Показываемые кривые, равны флажкам T1..T5</summary>
        public bool[] checkBoxes = { true, true, true, true, true };
        private DataTable hrec;
        private CheckBox[] boxes;

        //*
        public ChartHrecCtrl()
		{
			InitializeComponent();
            // The order must match checkBoxes. The handlers are attached after Checked is set, so
            // no CheckedChanged fires before this array exists.
            boxes = new CheckBox[] { chbT1, chbT2, chbT3, chbT4, chbT5 };
		}
        //*
        public void CreateChartData(DataTable t)
        {
            // Keeps the reference, not a copy, so the chart shows the table's rows as they are at
            // each redraw.
            hrec = t;
            Draw();
        }
        //*
        public void ClearData()
        {
            hrec = null;
            Draw();
        }
        //*
        private void chbT_CheckedChanged(object sender, EventArgs e)
        {   // Показать или скрыть кривую
            // Re-reads all five boxes rather than only the sender, so the flags always mirror the
            // whole panel.
            for(int i = 0; i < checkBoxes.Length; i++)
                checkBoxes[i] = boxes[i].Checked;
            Draw();
        }
        //*
        private void Draw()
        {
            FillPane(zedGraph.GraphPane, hrec, checkBoxes);
            zedGraph.Invalidate();
        }
        //*
        internal static void FillPane(GraphPane pane, DataTable t, bool[] curves)
        {   // Кривые T1..T5 из столбцов "T1, °C".."T5, °C" по столбцу "Время"
            pane.Title.Text = "Температуры";
            pane.XAxis.Title.Text = "Время";
            pane.YAxis.Title.Text = "°C";
            pane.XAxis.Type = AxisType.Date;
            // The pane is rebuilt from scratch, so repeated calls don't stack duplicate curves.
            pane.CurveList.Clear();
            for(int i = 0; i < Names.Length; i++)
            {
                PointPairList list = new PointPairList();
                // A null table still adds five empty curves, so the legend and axes stay in place.
                if(t != null)
                    foreach(DataRow row in t.Rows)
                        list.Add(new XDate((DateTime)row["Время"]), (double)row["T" + (i + 1) + ", °C"]);
                LineItem curve = pane.AddCurve(Names[i], list, Colors[i], SymbolType.None);
                // curves needs at least five entries, and a hidden curve also drops out of the
                // legend.
                curve.IsVisible = curves[i];
                curve.Label.IsVisible = curves[i];
            }
            pane.AxisChange();
        }
	}
}
