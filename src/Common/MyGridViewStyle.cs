/*
 * Saves and restores the column widths and order of each screen's DataGridView in one XML file in
 * the user's application data folder. It also paints row numbers and adds a shared export/copy
 * context menu. GetGridViewState and SaveGridViewState both load the whole file through ReadState.
 * A save replaces only the rows whose Key matches and then rewrites the file, so many screens
 * share the file, each under its own key.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Stone.Common
{
    /// <summary>
    /// 表格样式：按界面保存和恢复列宽、列顺序，行号，右键菜单
    /// </summary>
    public class MyGridViewStyle
    {
        private static string FileName
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Stone.WinModule", "GridViewState.xml"); }
        }

        /// <summary>
        /// The columns are declared before ReadXml so the saved rows load into a known shape; with
        /// no file yet, an empty table comes back and a restore changes nothing.
        /// </summary>
        private static DataTable ReadState()
        {
            DataTable dt = new DataTable("GridViewState");
            dt.Columns.Add("Key");
            dt.Columns.Add("Column");
            dt.Columns.Add("Width", typeof(int));
            dt.Columns.Add("DisplayIndex", typeof(int));
            if (File.Exists(FileName)) dt.ReadXml(FileName);
            return dt;
        }

        public static void GetGridViewState(DataGridView dgv, string key)
        {
            DataTable dt = ReadState();
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["Key"].ToString() != key || !dgv.Columns.Contains(dr["Column"].ToString())) continue;
                DataGridViewColumn col = dgv.Columns[dr["Column"].ToString()];
                col.Width = Convert.ToInt32(dr["Width"]);
                // A saved position past the current last column is clamped: DisplayIndex 7 on a
                // grid of 5 columns becomes 4. Rows naming a column the grid no longer has are
                // skipped above.
                col.DisplayIndex = Math.Min(Convert.ToInt32(dr["DisplayIndex"]), dgv.Columns.Count - 1);
            }
        }

        public static void SaveGridViewState(DataGridView dgv, string key)
        {
            DataTable dt = ReadState();
            // Single quotes in the key are doubled for the filter, so the key a'b matches
            // [Key]='a''b'.
            foreach (DataRow dr in dt.Select("[Key]='" + key.Replace("'", "''") + "'"))
                dt.Rows.Remove(dr);
            foreach (DataGridViewColumn col in dgv.Columns)
                dt.Rows.Add(key, col.Name, col.Width, col.DisplayIndex);
            // The folder is created before writing because the first save may find none;
            // WriteSchema stores the column types along with the values.
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            dt.WriteXml(FileName, XmlWriteMode.WriteSchema);
        }

        public static void SetDataGridRowNumber(DataGridView dgv)
        {
            // Removing the handler before adding it keeps just one handler when this is called
            // more than once on a grid.
            dgv.RowPostPaint -= DrawRowNumber;
            dgv.RowPostPaint += DrawRowNumber;
        }

        private static void DrawRowNumber(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            Rectangle r = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dgv.RowHeadersWidth, e.RowBounds.Height);
            // RowIndex counts from 0, so the first row shows 1; the number is drawn right-aligned
            // in the row-header area.
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgv.RowHeadersDefaultCellStyle.Font ?? dgv.Font,
                r, dgv.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        public static void SetDataGridMenuCommon(DataGridView dgv)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("导出").Click += delegate
            {
                try { MyExport.ShowExport(dgv); }
                catch (Exception ex) { MyMessageBox.ShowErrorMessage(ex.Message); }
            };
            menu.Items.Add("复制").Click += delegate
            {
                if (dgv.GetCellCount(DataGridViewElementStates.Selected) > 0)
                    Clipboard.SetDataObject(dgv.GetClipboardContent());
            };
            // This replaces any context menu the grid already had.
            dgv.ContextMenuStrip = menu;
        }
    }
}
