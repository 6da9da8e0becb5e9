using System;
using System.Data;
using System.Windows.Forms;

namespace TTR_01
{
    //* Таблица значений модуля: первый столбец - названия, остальные - значения
	public partial class GridControl : UserControl
	{
        protected MainForm main;
        protected DataTable table;
        private bool IsShowing;

        //*
        public GridControl()
		{
			InitializeComponent();
		}
        //*
        public void Init_Data(MainForm mainForm)
        {
            main = mainForm;
        }
        //*
        protected void Init_Table(string name, string[] columns, string[] rows)
        {   // Таблица строковых значений с названиями строк
            table = new DataTable(name);
            foreach(string c in columns)
                table.Columns.Add(c);
            foreach(string r in rows)
                table.Rows.Add(r);
            grid.DataSource = table;
        }
        //*
        private void grid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {   // Столбцы создаются заново при привязке: без сортировки, строки таблицы на своих местах
            foreach(DataGridViewColumn c in grid.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                if(c.ValueType == typeof(DateTime))
                    c.DefaultCellStyle.Format = "dd.MM.yy HH:mm";
            }
        }
        //*
        public DataTable Get_DataTable()
        {   // Копия: таблица может быть только в одном DataSet
            return table.Copy();
        }
        //*
        public void From_DataTable(DataTable t)
        {   // Показать прочитанную из файла таблицу
            IsShowing = true;
            table.Clear();
            foreach(DataRow row in t.Rows)
                table.ImportRow(row);
            IsShowing = false;
        }
        //*
        protected void Show(int row, params object[] values)
        {   // Значения в ячейки после первого столбца, строка за строкой
            int nc = table.Columns.Count - 1;
            IsShowing = true;
            for(int i = 0; i < values.Length; i++)
                table.Rows[row + i / nc][1 + i % nc] = values[i];
            IsShowing = false;
        }
        //*
        protected void Show_Regs(int row, byte[] bbb)
        {   // Регистры как числа со знаком
            object[] values = new object[bbb.Length / 2];
            for(int i = 0; i < values.Length; i++)
                values[i] = (short)Utils.be2u16(bbb, 2 * i);
            Show(row, values);
        }
        //*
        protected void Write_Int(int tag, int addr, string text)
        {   // Записать значение, если оно читается как число
            int value;
            if(int.TryParse(text, out value))
                main.WriteHoldingRegister(tag, addr, value);
        }
        //*
        protected virtual bool CanEdit(int row)
        {
            return true;
        }
        //*
        protected virtual void OnEdit(int row, int col, string text)
        {
        }
        //*
        private void grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {   // Правятся только значения, которые пишутся в модуль
            e.Cancel = e.ColumnIndex == 0 || !CanEdit(e.RowIndex);
        }
        //*
        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {   // Правка значения - запись одного параметра
            if(!IsShowing && e.RowIndex >= 0 && e.ColumnIndex > 0)
                OnEdit(e.RowIndex, e.ColumnIndex, Convert.ToString(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
        }
	}
}
