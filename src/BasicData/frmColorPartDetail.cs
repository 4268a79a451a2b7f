/*
 * Edits one row that links a color code to a part number. Each field is a MySelectTextBox whose
 * select button opens the color or product list in selection mode and copies the chosen code back,
 * and the fields also accept typed text. SetData, GetData and Clear move the two values between
 * the boxes and the shared drData row in the same way as the other detail forms.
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
    /// 颜色零件明细
    /// </summary>
    public class frmColorPartDetail : frmBaseMainDetail
    {
        private MySelectTextBox txtColorCode;
        private Label label1;
        private MySelectTextBox txtCode;
        private Label label2;
        private IContainer components = null;

        public frmColorPartDetail()
        {
            InitializeComponent();
        }

        private void frmColorPartDetail_Load(object sender, EventArgs e)
        {
        }

        private void txtColorCode_OnSelectClick(object sender, EventArgs e)
        {
            try
            {
                // The list form needs its data object assigned before init, and then ShowSelect
                // opens it with the current text passed in. Only an OK result replaces the box's
                // text with SelectValue.
                frmColor frm = new frmColor();
                frm.m_Base = new F_Color();
                frm.init();
                if (frm.ShowSelect(txtColorCode.Text) == DialogResult.OK)
                {
                    txtColorCode.Text = frm.SelectValue;
                    // Focus and select-all let the user check or overwrite the picked code right
                    // away.
                    txtColorCode.Focus();
                    txtColorCode.SelectAll();
                }
                frm.Dispose();
            }
            catch (Exception err)
            {
                // Any exception while building or showing the list is shown in a message box
                // instead of propagating out of the click handler.
                MyMessageBox.ShowErrorMessage(err.Message);
            }
        }

        private void txtCode_OnSelectClick(object sender, EventArgs e)
        {
            try
            {
                // This follows the same flow as the color picker, but uses the product list to
                // fill the part number.
                frmProduct frm = new frmProduct();
                frm.m_Base = new F_Product();
                frm.init();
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
                MyMessageBox.ShowErrorMessage(err.Message);
            }
        }

        public override bool GetData()
        {
            // Both fields are required. The first failed check stops before base.GetData and any
            // drData write.
            if (!MyValidator.IsEmpty(txtColorCode, "颜色")) return false;
            if (!MyValidator.IsEmpty(txtCode, "零件号")) return false;
            base.GetData();
            drData["ColorCode"] = MyStrings.GetString(txtColorCode.Text.Trim());
            drData["Code"] = MyStrings.GetString(txtCode.Text.Trim());
            return true;
        }

        public override bool SetData()
        {
            if (base.SetData())
            {
                txtColorCode.Text = drData["ColorCode"].ToString();
                txtCode.Text = drData["Code"].ToString();
                return true;
            }
            return false;
        }

        public override void Clear()
        {
            base.Clear();
            txtColorCode.Text = "";
            txtCode.Text = "";
            txtColorCode.Focus();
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
            this.txtColorCode = new MySelectTextBox();
            this.label1 = new Label();
            this.txtCode = new MySelectTextBox();
            this.label2 = new Label();
            this.SuspendLayout();
            this.btnAddNewLine.Location = new Point(25, 110);
            this.btnClose.Location = new Point(270, 110);
            this.btnOK.Location = new Point(160, 110);
            this.txtColorCode.Location = new Point(105, 30);
            this.txtColorCode.Name = "txtColorCode";
            this.txtColorCode.ReadOnly = false;
            this.txtColorCode.Size = new Size(222, 21);
            this.txtColorCode.TabIndex = 0;
            this.txtColorCode.OnSelectClick += new EventHandler(this.txtColorCode_OnSelectClick);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(61, 34);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 180;
            this.label1.Text = "颜色：";
            this.txtCode.Location = new Point(105, 60);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = false;
            this.txtCode.Size = new Size(222, 21);
            this.txtCode.TabIndex = 1;
            this.txtCode.OnSelectClick += new EventHandler(this.txtCode_OnSelectClick);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(49, 64);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 181;
            this.label2.Text = "零件号：";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(385, 152);
            this.Controls.Add(this.txtColorCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label2);
            this.Name = "frmColorPartDetail";
            this.Text = "颜色零件明细";
            this.Load += new EventHandler(this.frmColorPartDetail_Load);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnAddNewLine, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtColorCode, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtCode, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
