/*
 * Edit form that moves an employee's DepCode, Code, Name and Memo between its text boxes and the
 * drData row of frmBaseMainDetail. GetData copies from the controls into the row, and SetData
 * copies from the row into the controls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Stone.Common;
using Stone.WinBiz;
using Stone.WinBiz.BasicData;

namespace Stone.WinModule.BasicData
{
    public partial class frmEmpDetail : frmBaseMainDetail
    {
        #region Member
        #endregion

        #region Constructor
        public frmEmpDetail() {
            InitializeComponent();
        }
        #endregion

        #region Event
        private void frmEmpDetail_Load(object sender,EventArgs e) {
        }
        #endregion
        #region Override
        public override bool GetData() {
            // If MyValidator.IsEmpty returns false for the code or the name, GetData returns false
            // before base.GetData runs or drData is touched.
            if (!MyValidator.IsEmpty(txtCode,"")) {
                return false;
            }
            else if (!MyValidator.IsEmpty(txtName,"")) {
                return false;
            }

            base.GetData();
            // drData is written only after base.GetData has run; the code box holds at most 2
            // characters (MaxLength in the designer).
            this.drData["DepCode"] = MyStrings.GetString(this.txtDepCode.Text.Trim());
            this.drData["Code"] = MyStrings.GetString(this.txtCode.Text.Trim());
            this.drData["Name"] = MyStrings.GetString(this.txtName.Text.Trim());
            this.drData["Memo"] = MyStrings.GetString(this.txtMemo.Text.Trim());

            return true;
        }
        public override bool SetData() {
            // The controls are filled only when base.SetData returns true; otherwise they keep
            // their values.
            if (base.SetData()) {
                this.txtDepCode.Text = drData["DepCode"].ToString();
                this.txtCode.Text = drData["Code"].ToString();
                this.txtName.Text = drData["Name"].ToString();
                this.txtMemo.Text = drData["Memo"].ToString();
                return true;
            }
            return false;
        }
        /// <summary>
        /// txtDepCode is not cleared, so the department stays for the next entry; focus returns to
        /// the code box.
        /// </summary>
        public override void Clear() {
            base.Clear();
            this.txtCode.Text = "";
            this.txtName.Text = "";
            this.txtMemo.Text = "";
            this.txtCode.Focus();
        }
        #endregion

        /// <summary>
        /// Opens frmCarModel as a selection dialog and copies its SelectValue into txtDepCode only
        /// when it closes with OK; errors are shown in a message box.
        /// </summary>
        private void txtDepCode_OnSelectClick(object sender, EventArgs e)
        {
            try
            {
                frmCarModel f = new frmCarModel();
                f.m_Base = new F_CarModel();
                f.init();
                if (f.ShowSelect("") == DialogResult.OK)
                {
                    this.txtDepCode.Text = f.SelectValue;
                }
                f.Dispose();
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }
    }
}
