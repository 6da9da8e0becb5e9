/*
 * Decodes archive records into rows of the grid's table, skipping empty records, and can save that
 * table to an Excel file through MiniExcel. The grid is read-only, and the rows accumulate until
 * Clear or Init_Data.
 */
using System;
using System.Windows.Forms;
using MiniExcelLibs;

namespace TTR_01
{
    //* Часовой архив: строка на непустую запись
	public partial class HrecControl : GridControl
	{
        //*
        public HrecControl()
		{
			InitializeComponent();
            grid.ReadOnly = true;
		}
        //*
        public void Init_Data()
        {
            Clear();
        }
        //*
        public void Clear()
        {
            table.Clear();
        }
        //*
        public bool IsHrec()
        {
            return table.Rows.Count > 0;
        }
        //*
        public int ContType()
        {   // Тип контура записей
            // Reads the circuit type from the first record, and returns 0 when there are no
            // records.
            return IsHrec() ? (int)table.Rows[0]["Тип контура"] : 0;
        }
        //*
        public void AddRecord(int n, byte[] rec)
        {   // Регистры: 0 день + час<<8; 1 (год-2000) + месяц<<8; 2-6 T1..T5; 7 клапан; 8 входы; 9 тип
            // rec[2] is the month byte of register 1, so zero marks an unused record.
            if(rec[2] == 0)
                return;    // Пустая запись: месяц 0
            // Registers are big-endian, so rec[0] is the hour, rec[1] the day, rec[2] the month
            // and rec[3] the year past 2000. A nonzero but out-of-range field makes the DateTime
            // constructor throw.
            DateTime time = new DateTime(2000 + rec[3], rec[2], rec[1], rec[0], 0, 0);
            object[] values = new object[10];
            values[0] = n;
            values[1] = time;
            for(int i = 0; i < 5; i++)
                values[2 + i] = (short)Utils.be2u16(rec, 4 + 2 * i) / 10.0;
            values[7] = Utils.be2u16(rec, 14);
            // Setting bit 8 forces a 9-digit binary string whose first digit is dropped, so
            // leading zeros stay. For example, 5 gives "100000101" and then "00000101", with input
            // 8 on the left.
            values[8] = Convert.ToString(rec[17] | 0x100, 2).Substring(1);
            values[9] = Utils.be2u16(rec, 18);
            table.Rows.Add(values);
        }
        //*
        public bool ToExcelTemplate(string number)
        {   // Таблица архива в файл Excel
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Файлы Excel (*.xlsx)|*.xlsx|все файлы (*.*)|*.*";
            dlg.DefaultExt = ".xlsx";
            dlg.FileName = "TTR-01_" + number;
            // A cancelled dialog returns false without writing anything.
            if(dlg.ShowDialog() != DialogResult.OK)
                return false;
            try
            {
                // Overwrites an existing file. Any failure here also returns false.
                MiniExcel.SaveAs(dlg.FileName, table, overwriteFile: true);
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }
	}
}
