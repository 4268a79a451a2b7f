/*
 * Edits one option-BOM line (Code, ChildCode, Qty, Memo) held in the base detail form's drData
 * row. GetData checks the three required boxes and that the quantity is numeric, then copies the
 * trimmed text into drData. SetData does the reverse when the base accepts the row, and Clear
 * empties the boxes and refocuses the Code box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Stone.Common;

namespace Stone.WinModule.BasicData
{
    /// <summary>
    /// 选配BOM明细
    /// </summary>
    public class frmOptionBOMDetail : frmBaseMainDetail
    {
        private TextBox txtCode;
        private Label label1;
        private TextBox txtChildCode;
        private Label label2;
        private TextBox txtQty;
        private Label label3;
        private TextBox txtMemo;
        private Label label4;
        private IContainer components = null;

        public frmOptionBOMDetail()
        {
            InitializeComponent();
        }

        private void frmOptionBOMDetail_Load(object sender, EventArgs e)
        {
        }

        public override bool GetData()
        {
            if (!MyValidator.IsEmpty(txtCode, "选配BOM")) return false;
            if (!MyValidator.IsEmpty(txtChildCode, "零件号")) return false;
            if (!MyValidator.IsEmpty(txtQty, "数量")) return false;
            // The numeric check comes after the emptiness check, so a blank quantity is stopped by
            // the first check and never reaches IsNumeric.
            if (!MyValidator.IsNumeric(txtQty, "数量")) return false;
            base.GetData();
            drData["Code"] = MyStrings.GetString(txtCode.Text.Trim());
            drData["ChildCode"] = MyStrings.GetString(txtChildCode.Text.Trim());
            // Qty is stored as the trimmed string, not a parsed number; txtQty's MaxLength of 9
            // caps how many characters can be typed into it.
            drData["Qty"] = MyStrings.GetString(txtQty.Text.Trim());
            drData["Memo"] = MyStrings.GetString(txtMemo.Text.Trim());
            return true;
        }

        public override bool SetData()
        {
            if (base.SetData())
            {
                txtCode.Text = drData["Code"].ToString();
                txtChildCode.Text = drData["ChildCode"].ToString();
                txtQty.Text = drData["Qty"].ToString();
                txtMemo.Text = drData["Memo"].ToString();
                return true;
            }
            return false;
        }

        public override void Clear()
        {
            base.Clear();
            txtCode.Text = "";
            txtChildCode.Text = "";
            txtQty.Text = "";
            txtMemo.Text = "";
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
            this.txtCode = new TextBox();
            this.label1 = new Label();
            this.txtChildCode = new TextBox();
            this.label2 = new Label();
            this.txtQty = new TextBox();
            this.label3 = new Label();
            this.txtMemo = new TextBox();
            this.label4 = new Label();
            this.SuspendLayout();
            this.btnAddNewLine.Location = new Point(25, 170);
            this.btnClose.Location = new Point(270, 170);
            this.btnOK.Location = new Point(160, 170);
            this.txtCode.Location = new Point(105, 30);
            this.txtCode.MaxLength = 50;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(222, 21);
            this.txtCode.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(25, 34);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 180;
            this.label1.Text = "选配BOM：";
            this.txtChildCode.Location = new Point(105, 60);
            this.txtChildCode.MaxLength = 50;
            this.txtChildCode.Name = "txtChildCode";
            this.txtChildCode.Size = new Size(222, 21);
            this.txtChildCode.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(49, 64);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 181;
            this.label2.Text = "零件号：";
            this.txtQty.Location = new Point(105, 90);
            this.txtQty.MaxLength = 9;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new Size(222, 21);
            this.txtQty.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(61, 94);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 182;
            this.label3.Text = "数量：";
            this.txtMemo.Location = new Point(105, 120);
            this.txtMemo.MaxLength = 200;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new Size(222, 21);
            this.txtMemo.TabIndex = 3;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(61, 124);
            this.label4.Name = "label4";
            this.label4.Size = new Size(41, 12);
            this.label4.TabIndex = 183;
            this.label4.Text = "备注：";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(385, 212);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtChildCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.label4);
            this.Name = "frmOptionBOMDetail";
            this.Text = "选配BOM明细";
            this.Load += new EventHandler(this.frmOptionBOMDetail_Load);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnAddNewLine, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtCode, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtChildCode, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtQty, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txtMemo, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
