/*
 * Edits one DataRow of m_Base.m_Entity. On Load, an existing drData is shown through SetData; with
 * no row, Clear empties the inputs. Save runs GetData and then calls Add or Edit depending on
 * whether ID is DBNull. A false result from GetData stops the save and keeps the window open. OK
 * closes after a successful save, while "save and add" stays open for the next row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Stone.Common;
using Stone.WinBiz.BasicData;

namespace Stone.WinModule
{
    /// <summary>
    /// 明细窗口：drData 为空时新增，否则修改这一行。派生窗口改写 GetData（检查并把控件写入 drData）、
    /// SetData（把 drData 显示到控件）和 Clear（清空输入）。
    /// </summary>
    public partial class frmBaseMainDetail : Form
    {
        public F_Base m_Base = null;
        public DataRow drData = null;

        public frmBaseMainDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 新增时建立新行
        /// </summary>
        public virtual bool GetData()
        {
            if (drData == null)
                drData = m_Base.m_Entity.Table.NewRow();
            return true;
        }

        /// <summary>
        /// 有数据时返回 true
        /// </summary>
        public virtual bool SetData()
        {
            return drData != null;
        }

        public virtual void Clear()
        {
        }

        private bool Save()
        {
            if (!GetData()) return false;
            // A DBNull ID marks a row never stored. drData is replaced by what Add returns.
            if (drData["ID"] == DBNull.Value)
                drData = m_Base.m_Entity.Add(drData);
            else
                m_Base.m_Entity.Edit(drData);
            return true;
        }

        private void frmBaseMainDetail_Load(object sender, EventArgs e)
        {
            try
            {
                if (drData != null)
                    SetData();
                else
                    Clear();
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (Save())
                    DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void btnAddNewLine_Click(object sender, EventArgs e)
        {
            try
            {
                if (Save())
                {
                    // Clearing drData makes the next Save build a fresh row instead of editing the
                    // one just saved.
                    drData = null;
                    Clear();
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
