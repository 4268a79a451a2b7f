/*
 * List definition for TTZ data, plus an Excel import. InputDataNew opens the first sheet with
 * NPOI, reads row 0 as column names of the entity's table, and adds one entity row for each later
 * row, updating a label as it goes.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// TTZ数据
    /// </summary>
    public class F_TTZ_Data : F_Base
    {
        public F_TTZ_Data()
        {
            type = "TTZ_Data";
            Title = "TTZ数据";
            m_Entity = new Entity_t_TTZ_Data();
            ViewName = "t_TTZ_Data";
            Columns = new string[,] {
                { "ProductionNo", "生产号" },
                { "CarType", "车型" },
                { "Purpose", "用途" },
                { "UserName", "用户" },
                { "AddTime", "导入时间" }
            };
        }

        /// <summary>
        /// 从 Excel 导入，lblState 显示已导入的行数
        /// </summary>
        public void InputDataNew(string fileName, Label lblState)
        {
            IWorkbook book;
            // The stream is closed once the workbook is loaded; WorkbookFactory.Create accepts
            // both .xls and .xlsx files.
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                book = WorkbookFactory.Create(fs);
            }
            ISheet sheet = book.GetSheetAt(0);
            IRow head = sheet.GetRow(0);
            DataFormatter formatter = new DataFormatter();
            DataTable table = m_Entity.Table;
            int count = 0;
            // Starts at 1 to skip the header; LastRowNum is zero-based, so <= includes the last
            // row.
            for (int i = 1; i <= sheet.LastRowNum; i++)
            {
                IRow row = sheet.GetRow(i);
                // Rows that were never written come back null and are skipped without being
                // counted.
                if (row == null) continue;
                // 第一行是列名，按列名写入 t_TTZ_Data
                DataRow dr = table.NewRow();
                foreach (ICell cell in head.Cells)
                {
                    // A blank cell gives a null cell, which DataFormatter formats as an empty
                    // string; empty values leave the column unset.
                    string value = formatter.FormatCellValue(row.GetCell(cell.ColumnIndex));
                    // The trimmed header text must match a column of the entity's table, or the
                    // indexer throws.
                    if (value != "") dr[cell.StringCellValue.Trim()] = value;
                }
                m_Entity.Add(dr);
                count++;
                lblState.Text = count.ToString();
                // DoEvents lets the label repaint during a long import.
                Application.DoEvents();
            }
        }
    }
}
