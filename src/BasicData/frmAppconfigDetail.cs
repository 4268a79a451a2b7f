/*
 * Edits one code/value system parameter row. SetData copies the shared drData row into the two
 * text boxes, GetData validates both boxes and writes their trimmed text back into drData, and
 * Clear resets them for a new entry. The row handling and the OK, close and add-new-line buttons
 * come from frmBaseMainDetail, which this form only repositions.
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
    /// 系统参数明细
    /// </summary>
    public class frmAppconfigDetail : frmBaseMainDetail
    {
        private TextBox txtCode;
        private Label label1;
        private TextBox txtValue;
        private Label label2;
        private IContainer components = null;

        public frmAppconfigDetail()
        {
            InitializeComponent();
        }

        private void frmAppconfigDetail_Load(object sender, EventArgs e)
        {
        }

        public override bool GetData()
        {
            // Both fields are required. The first failed check returns false before base.GetData
            // runs or drData is written.
            if (!MyValidator.IsEmpty(txtCode, "代码")) return false;
            if (!MyValidator.IsEmpty(txtValue, "值")) return false;
            base.GetData();
            drData["Code"] = MyStrings.GetString(txtCode.Text.Trim());
            drData["Value"] = MyStrings.GetString(txtValue.Text.Trim());
            return true;
        }

        public override bool SetData()
        {
            if (base.SetData())
            {
                // The controls are filled only after base.SetData succeeds. When it returns false,
                // the boxes keep their current text.
                txtCode.Text = drData["Code"].ToString();
                txtValue.Text = drData["Value"].ToString();
                return true;
            }
            return false;
        }

        public override void Clear()
        {
            base.Clear();
            txtCode.Text = "";
            txtValue.Text = "";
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
            this.txtValue = new TextBox();
            this.label2 = new Label();
            this.SuspendLayout();
            this.btnAddNewLine.Location = new Point(25, 110);
            this.btnClose.Location = new Point(270, 110);
            this.btnOK.Location = new Point(160, 110);
            this.txtCode.Location = new Point(105, 30);
            this.txtCode.MaxLength = 50;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(222, 21);
            this.txtCode.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(61, 34);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 180;
            this.label1.Text = "代码：";
            this.txtValue.Location = new Point(105, 60);
            this.txtValue.MaxLength = 200;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(222, 21);
            this.txtValue.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(73, 64);
            this.label2.Name = "label2";
            this.label2.Size = new Size(29, 12);
            this.label2.TabIndex = 181;
            this.label2.Text = "值：";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(385, 152);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.label2);
            this.Name = "frmAppconfigDetail";
            this.Text = "系统参数明细";
            this.Load += new EventHandler(this.frmAppconfigDetail_Load);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnAddNewLine, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtCode, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtValue, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
