/*
 * Keeps a growing table of temperature samples stamped with the PC clock and redraws a ZedGraph
 * chart after every change. Samples come in through AddSample, can be cleared or replaced from a
 * saved table, and each path ends in Draw. Draw reuses ChartHrecCtrl.FillPane with all five curves
 * shown, so the column names here must match the ones FillPane reads.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TTR_01
{
    //* График текущих температур по времени ПК
	public partial class ChartCurrControl : UserControl
	{
        private static readonly bool[] AllCurves = { true, true, true, true, true };

        //*
        public ChartCurrControl()
		{
			InitializeComponent();
		}
        //*
        public void Init_Data()
        {
            Draw();
        }
        //*
        public void AddSample(int[] temps)
        {   // Отсчет в десятых долях °C с временем ПК
            // temps must hold at least five values in tenths; for example, 215 becomes 21.5 and
            // -37 becomes -3.7.
            table.Rows.Add(DateTime.Now, temps[0] / 10.0, temps[1] / 10.0, temps[2] / 10.0, temps[3] / 10.0, temps[4] / 10.0);
            Draw();
        }
        //*
        public void Clear()
        {
            table.Clear();
            Draw();
        }
        //*
        public DataTable Get_DataTable()
        {   // Копия: таблица может быть только в одном DataSet
            return table.Copy();
        }
        //*
        public void From_DataTable(DataTable t)
        {
            table.Clear();
            foreach(DataRow row in t.Rows)
                table.ImportRow(row);
            Draw();
        }
        //*
        private void Draw()
        {
            ChartHrecCtrl.FillPane(zedGraph.GraphPane, table, AllCurves);
            zedGraph.Invalidate();
        }
	}
}
