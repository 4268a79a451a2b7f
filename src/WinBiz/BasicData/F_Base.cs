/*
 * Base list definition that each subclass fills in its constructor; a form calls BindPageData to
 * load dtData, then GetView to bind dtData to a grid. SetColumns hides every column, then shows
 * only the ones named in Columns, with their headers and order, and reapplies the saved grid state
 * under Title.
 */
using System.Data;
using System.Windows.Forms;
using Stone.Common;
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// 一个列表界面的业务定义：类别（F_Factory 按它找明细窗口）、标题、保存用的实体、列表读的表或视图、
    /// 列和列标题，以及按日期过滤的条件（{0} 起始、{1} 结束）。
    /// </summary>
    public class F_Base
    {
        public string type = "";
        public string dateWhere = "";
        public string Title = "";
        public EntityBase m_Entity = null;
        public string ViewName = "";
        /// <summary>
        /// Rows of { column name, header }; with the default empty array, no column is shown.
        /// </summary>
        public string[,] Columns = new string[0, 2];
        public DataTable dtData = null;

        /// <summary>
        /// 按条件读出列表数据
        /// </summary>
        public virtual void BindPageData(string where)
        {
            EntityBase view = new EntityBase();
            view.TableName = ViewName;
            // Rows are sorted by ID ascending, and where is passed on as SQL text.
            dtData = view.GetData("", where, "[ID] asc").Tables[0];
        }

        /// <summary>
        /// 把数据显示到表格：只显示定义的列，按定义的顺序和标题（表格重新生成列时再设一次）
        /// </summary>
        public virtual void GetView(DataGridView dgv)
        {
            // Removing the handler before adding it keeps a single handler attached when GetView
            // runs again on the same grid.
            dgv.DataBindingComplete -= SetColumns;
            dgv.DataBindingComplete += SetColumns;
            dgv.DataSource = dtData;
            // Also applied directly, so the columns are set even when binding raises no further
            // event.
            SetColumns(dgv, null);
            MyGridViewStyle.SetDataGridRowNumber(dgv);
        }

        private void SetColumns(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            foreach (DataGridViewColumn col in dgv.Columns)
                col.Visible = false;
            for (int i = 0; i < Columns.GetLength(0); i++)
            {
                // Names missing from the data are skipped, so the definition still works when the
                // data lacks some columns.
                if (!dgv.Columns.Contains(Columns[i, 0])) continue;
                dgv.Columns[Columns[i, 0]].Visible = true;
                dgv.Columns[Columns[i, 0]].HeaderText = Columns[i, 1];
                // DisplayIndex follows the row order in Columns; for example, the second row is
                // placed at position 1.
                dgv.Columns[Columns[i, 0]].DisplayIndex = i;
            }
            MyGridViewStyle.GetGridViewState(dgv, Title);
        }
    }
}
