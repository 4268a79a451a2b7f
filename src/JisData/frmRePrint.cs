/*
 * Modal reprint dialog whose buttons only set DialogResult; setting it closes a form shown with
 * ShowDialog and tells the caller which button was pressed.
 */
using System;
using System.Windows.Forms;

namespace Stone.WinModule.JisData
{
    /// <summary>
    /// 补打序列单：在 chkList 中勾选要补打的位置
    /// </summary>
    public partial class frmRePrint : Form
    {
        public frmRePrint()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
