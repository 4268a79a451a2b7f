/*
 * Edits a part's validity period (Code and ValidityDays) in the base detail form's drData row. The
 * part code box has a select button that opens a frmProduct list in selection mode and copies the
 * chosen value back. GetData requires both fields and a numeric day count before writing trimmed
 * text into drData. SetData fills the boxes when the base accepts the row, and Clear empties them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Stone.Common;
using Stone.WinBiz.BasicData;
using Stone.WinModule.MyControl;

namespace Stone.WinModule.BasicData
{
    /// <summary>
    /// 零件有效期明细
    /// </summary>
    public class frmPart_ValidityDaysDetail : frmBaseMainDetail
    {
        private MySelectTextBox txtCode;
        private Label label1;
        private TextBox txtValidityDays;
        private Label label2;
        private IContainer components = null;

        public frmPart_ValidityDaysDetail()
        {
            InitializeComponent();
        }

        private void frmPart_ValidityDaysDetail_Load(object sender, EventArgs e)
        {
        }

        private void txtCode_OnSelectClick(object sender, EventArgs e)
        {
            try
            {
                // A new frmProduct is given an F_Product and init is called before ShowSelect,
                // which receives the code currently typed in the box.
                frmProduct frm = new frmProduct();
                frm.m_Base = new F_Product();
                frm.init();
                // Only an OK result replaces the code; the new text is then selected so further
                // typing overwrites it.
                if (frm.ShowSelect(txtCode.Text) == DialogResult.OK)
                {
                    txtCode.Text = frm.SelectValue;
                    txtCode.Focus();
                    txtCode.SelectAll();
                }
                frm.Dispose();
            }
            catch (Exception err)
            {
                // Any exception from building, showing or reading the selector is shown as an
                // error box instead of propagating out of the click.
                MyMessageBox.ShowErrorMessage(err.Message);
            }
        }

        public override bool GetData()
        {
            if (!MyValidator.IsEmpty(txtCode, "零件号")) return false;
            if (!MyValidator.IsEmpty(txtValidityDays, "有效天数")) return false;
            if (!MyValidator.IsNumeric(txtValidityDays, "有效天数")) return false;
            base.GetData();
            drData["Code"] = MyStrings.GetString(txtCode.Text.Trim());
            drData["ValidityDays"] = MyStrings.GetString(txtValidityDays.Text.Trim());
            return true;
        }

        public override bool SetData()
        {
            if (base.SetData())
            {
                txtCode.Text = drData["Code"].ToString();
                txtValidityDays.Text = drData["ValidityDays"].ToString();
                return true;
            }
            return false;
        }

        public override void Clear()
        {
            base.Clear();
            txtCode.Text = "";
            txtValidityDays.Text = "";
            txtCode.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtCode = new MySelectTextBox();
            this.label1 = new Label();
            this.txtValidityDays = new TextBox();
            this.label2 = new Label();
            this.SuspendLayout();
            this.btnAddNewLine.Location = new Point(25, 110);
            this.btnClose.Location = new Point(270, 110);
            this.btnOK.Location = new Point(160, 110);
            this.txtCode.Location = new Point(105, 30);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = false;
            this.txtCode.Size = new Size(222, 21);
            this.txtCode.TabIndex = 0;
            this.txtCode.OnSelectClick += new EventHandler(this.txtCode_OnSelectClick);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(49, 34);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 180;
            this.label1.Text = "零件号：";
            this.txtValidityDays.Location = new Point(105, 60);
            this.txtValidityDays.MaxLength = 9;
            this.txtValidityDays.Name = "txtValidityDays";
            this.txtValidityDays.Size = new Size(222, 21);
            this.txtValidityDays.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(37, 64);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 181;
            this.label2.Text = "有效天数：";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(385, 152);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtValidityDays);
            this.Controls.Add(this.label2);
            this.Name = "frmPart_ValidityDaysDetail";
            this.Text = "零件有效期明细";
            this.Load += new EventHandler(this.frmPart_ValidityDaysDetail_Load);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnAddNewLine, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtCode, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtValidityDays, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
