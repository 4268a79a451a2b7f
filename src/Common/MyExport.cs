/*
 * Exports a DataGridView to an .xls workbook through NPOI. ShowExport asks for a path in a save
 * dialog, calls Export and then reports success. Export builds one sheet: a header row of visible
 * column titles, then one row for each grid row, and writes it to the file. Exceptions from Export
 * pass out of ShowExport to its caller.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Stone.Common
{
    public class MyExport
    {
        /// <summary>
        /// 选择文件后把表格的可见列（列标题）和所有行导出到 Excel
        /// </summary>
        public static void ShowExport(DataGridView dgv)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel文件(*.xls)|*.xls";
            dialog.DefaultExt = "xls";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Export(dgv, dialog.FileName);
                MyMessageBox.ShowInfoMessage("导出成功！");
            }
            dialog.Dispose();
        }

        public static void Export(DataGridView dgv, string fileName)
        {
            IWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow header = sheet.CreateRow(0);
            // Sorting by DisplayIndex makes the sheet follow the on-screen column order, while
            // cells are still read through each column's Index; a column dragged to the front goes
            // to sheet column 0.
            List<DataGridViewColumn> cols = dgv.Columns.Cast<DataGridViewColumn>().Where(col => col.Visible).OrderBy(col => col.DisplayIndex).ToList();
            for (int c = 0; c < cols.Count; c++)
            {
                header.CreateCell(c).SetCellValue(cols[c].HeaderText);
                for (int r = 0; r < dgv.Rows.Count; r++)
                {
                    // Columns are the outer loop, so sheet rows are created while the first column
                    // is written and fetched again for later columns; grid row r lands on sheet
                    // row r + 1, below the header.
                    IRow row = sheet.GetRow(r + 1) ?? sheet.CreateRow(r + 1);
                    object value = dgv.Rows[r].Cells[cols[c].Index].Value;
                    // Every value is written as text, and a null cell becomes an empty string.
                    row.CreateCell(c).SetCellValue(value == null ? "" : value.ToString());
                }
            }
            // FileMode.Create replaces any file already at that path.
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }
    }
}
