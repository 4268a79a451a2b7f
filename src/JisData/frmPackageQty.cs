/*
 * Modal dialog that asks for a packing quantity. On OK, the text must parse as a whole number
 * greater than zero. It is then stored in PackageQty, and setting DialogResult closes the dialog.
 * Input such as 0, -3 or 1.5 shows an error and keeps the dialog open with focus on the box.
 */
using System;
using System.Windows.Forms;
using Stone.Common;

namespace Stone.WinModule.JisData
{
    /// <summary>
    /// 装箱数：确定时 txtPackageQty 必须是正整数，结果在 PackageQty 中
    /// </summary>
    public partial class frmPackageQty : Form
    {
        /// <summary>
        /// Stays 0 unless OK succeeds, so callers should read it only after DialogResult.OK.
        /// </summary>
        public int PackageQty = 0;

        public frmPackageQty()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                int qty;
                // The box's MaxLength of 6 caps the value at 999999, well within int.
                if (!int.TryParse(txtPackageQty.Text.Trim(), out qty) || qty <= 0)
                {
                    MyMessageBox.ShowErrorMessage("装箱数必须是正整数！");
                    txtPackageQty.Focus();
                    return;
                }
                PackageQty = qty;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
