/*
 * Shows the rows of one F_Base data set in a grid and opens its detail window to add, edit or view
 * a row. A caller must set m_Base and then call init, as frmMain's OpenList does. Search lets the
 * overridable Search(code) build strWhere, and UpdateGridView then wraps it with the optional date
 * condition and rebinds through m_Base. Every detail dialog that closes, and every delete, ends
 * with the grid being reloaded. In select mode, a double-click closes the dialog with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Stone.Common;
using Stone.WinBiz.BasicData;
using Stone.WinModule.BasicData;

namespace Stone.WinModule
{
    /// <summary>
    /// 列表界面：快速查询、新增、修改、查看、删除、导入、导出。m_Base 定义数据和明细窗口，
    /// 派生界面改写 Search 来组成查询条件 strWhere。ShowSelect 时作为选择窗口，双击返回 Code。
    /// </summary>
    public partial class frmBaseMain : frmBase
    {
        /// <summary>
        /// Must be set before init; init, UpdateGridView and the toolbar actions dereference it
        /// without a check, and only Search() tests it for null.
        /// </summary>
        public F_Base m_Base = null;
        /// <summary>
        /// SQL condition text. The starting "1=1" lets the first load show every row, apart from
        /// any date filter.
        /// </summary>
        public string strWhere = "1=1";
        /// <summary>
        /// Set only in select mode, by a double-click; otherwise it stays empty.
        /// </summary>
        public string SelectValue = "";
        /// <summary>
        /// Set by ShowSelect and never cleared, so this form stays in select mode for its whole
        /// life.
        /// </summary>
        private bool isSelect = false;

        public frmBaseMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化：标题、日期条件，然后显示数据
        /// </summary>
        public virtual void init()
        {
            this.Text = m_Base.Title;
            this.TabText = m_Base.Title;
            // The pickers are shown only when dateWhere is not empty, which is the same test
            // UpdateGridView uses before it adds the date condition.
            txtD1.Visible = m_Base.dateWhere != "";
            txtD2.Visible = m_Base.dateWhere != "";
            UpdateGridView();
        }

        public void Search()
        {
            // Returns silently, without an error, when no data set is attached yet.
            if (m_Base == null) return;
            Search(txtCode.Text.Trim());
            UpdateGridView();
        }

        public virtual void Search(string code)
        {
            // Single quotes are doubled, so "ab'c" gives [Code] like '%ab''c%'. A null or empty
            // code gives '%%', which matches any non-null Code.
            strWhere = "[Code] like '%" + (code ?? "").Replace("'", "''") + "%'";
        }

        public void btnSerach_Click(object sender, EventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        public virtual void UpdateGridView()
        {
            // The parentheses keep an OR inside strWhere from escaping the AND added below.
            // dateWhere is a format string: {0} gets the start of D1's day at 00:00:00 and {1}
            // gets the end of D2's day at 23:59:59, so both end days are included whole.
            string where = "(" + strWhere + ")";
            if (m_Base.dateWhere != "")
            {
                where += " and (" + string.Format(m_Base.dateWhere, txtD1.Value.ToString("yyyy-MM-dd 00:00:00"),
                    txtD2.Value.ToString("yyyy-MM-dd 23:59:59")) + ")";
            }
            m_Base.BindPageData(where);
            m_Base.GetView(dgrdView);
            lblStateRecord.Text = "记录数：" + dgrdView.Rows.Count;
        }

        /// <summary>
        /// 只读：隐藏新增、修改、删除、导入
        /// </summary>
        public void ReadOnly()
        {
            // View and Export stay visible. With tlbEdit hidden, a double-click falls through to
            // the read-only view.
            tlbAdd.Visible = false;
            tlbEdit.Visible = false;
            tlbDelete.Visible = false;
            tlbInput.Visible = false;
        }

        /// <summary>
        /// Empty here, so the import button does nothing unless a derived form overrides this.
        /// </summary>
        public virtual void Input()
        {
        }

        public ToolStripButton CreateButton(string text, int imageIndex)
        {
            return CreateButton(text, imageIndex, 0);
        }

        /// <summary>
        /// index is the position in toolStrip. The default 0 puts the new button ahead of the
        /// built-in ones.
        /// </summary>
        public ToolStripButton CreateButton(string text, int imageIndex, int index)
        {
            ToolStripButton btn = new ToolStripButton(text);
            btn.ImageIndex = imageIndex;
            btn.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStrip.Items.Insert(index, btn);
            return btn;
        }

        /// <summary>
        /// 作为选择窗口打开，选中的 Code 在 SelectValue 中
        /// </summary>
        public DialogResult ShowSelect(string code)
        {
            // txtCode is filled before Search so the list opens already filtered by the given
            // code. ShowDialog returns OK only when a double-click has set DialogResult.
            isSelect = true;
            txtCode.Text = code;
            Search();
            return ShowDialog();
        }

        private DataRow GetSelectedRow()
        {
            if (dgrdView.SelectedRows.Count == 0)
                throw new Exception("请选择一条记录");
            // Reloads the row by the ID of the first selected grid row, so the detail window gets
            // the entity's data rather than the grid cells. If no row comes back, Rows[0] throws,
            // and the click handlers show that as a message.
            return m_Base.m_Entity.GetData("[ID]=" + dgrdView.SelectedRows[0].Cells["ID"].Value).Tables[0].Rows[0];
        }

        private void ShowDetail(DataRow dr, bool readOnly)
        {
            // A null dr opens the window for a new row. readOnly turns off both saving buttons.
            // The modal form is disposed explicitly because WinForms does not dispose a form shown
            // with ShowDialog when it closes. The grid reloads however the dialog ended.
            frmBaseMainDetail frm = F_Factory.ShowMainDetail(m_Base);
            frm.drData = dr;
            frm.btnOK.Enabled = !readOnly;
            frm.btnAddNewLine.Enabled = !readOnly;
            frm.ShowDialog();
            frm.Dispose();
            UpdateGridView();
        }

        private void tlbAdd_Click(object sender, EventArgs e)
        {
            try
            {
                ShowDetail(null, false);
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void tlbEdit_Click(object sender, EventArgs e)
        {
            try
            {
                ShowDetail(GetSelectedRow(), false);
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void tlbView_Click(object sender, EventArgs e)
        {
            try
            {
                ShowDetail(GetSelectedRow(), true);
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void tlbDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The row is fetched before the question, so a missing selection is reported
                // without asking anything.
                DataRow dr = GetSelectedRow();
                if (MyMessageBox.ShowQuestion("是否要删除选择的记录？"))
                {
                    m_Base.m_Entity.Del("[ID]=" + dr["ID"]);
                    UpdateGridView();
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void tlbInput_Click(object sender, EventArgs e)
        {
            try
            {
                Input();
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void tlbOutPut_Click(object sender, EventArgs e)
        {
            try
            {
                MyExport.ShowExport(dgrdView);
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void tlbRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateGridView();
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void tlbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 双击：选择窗口返回 Code，否则修改（只读界面为查看）
        /// </summary>
        private void dgrdView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A double-click on the column header gives RowIndex -1.
                if (e.RowIndex < 0) return;
                if (isSelect)
                {
                    // Select mode reads the clicked row, whereas edit and view use the first
                    // selected row. Setting DialogResult closes the modal dialog.
                    SelectValue = dgrdView.Rows[e.RowIndex].Cells["Code"].Value.ToString();
                    DialogResult = DialogResult.OK;
                }
                else if (tlbEdit.Visible)
                {
                    ShowDetail(GetSelectedRow(), false);
                }
                else if (tlbView.Visible)
                {
                    ShowDetail(GetSelectedRow(), true);
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void frmBaseMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The layout is stored under m_Base.Title. It is skipped when the grid was never
            // bound.
            if (m_Base != null && dgrdView.DataSource != null)
                MyGridViewStyle.SaveGridViewState(dgrdView, m_Base.Title);
        }
    }
}
