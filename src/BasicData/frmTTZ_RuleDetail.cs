/*
 * Edits one TTZ rule (Code, cartype, Name, Memo) in the base detail form's drData row. GetData
 * requires the code and car type, then writes all four trimmed texts. SetData copies the same
 * columns back into the boxes only when base.SetData succeeds, and Clear blanks them and focuses
 * the code box.
 */
using System;
using System.Windows.Forms;
using Stone.Common;

namespace Stone.WinModule.BasicData
{
    /// <summary>
    /// TTZ规则明细：编号和车型必填。
    /// </summary>
    public class frmTTZ_RuleDetail : frmBaseMainDetail
    {
        #region Constructor
        public frmTTZ_RuleDetail() {
            InitializeComponent();
        }
        #endregion

        #region Override
        public override bool GetData() {
            // The checks run in tab order and stop at the first failure, so only one missing field
            // is reported at a time and base.GetData is not reached.
            if (!MyValidator.IsEmpty(txtCode,"编号")) {
                return false;
            }
            else if (!MyValidator.IsEmpty(txtCartype,"车型")) {
                return false;
            }

            base.GetData();
            this.drData["Code"] = MyStrings.GetString(this.txtCode.Text.Trim());
            this.drData["cartype"] = MyStrings.GetString(this.txtCartype.Text.Trim());
            // Name and Memo are written without any check, so blank values are accepted for them.
            this.drData["Name"] = MyStrings.GetString(this.txtName.Text.Trim());
            this.drData["Memo"] = MyStrings.GetString(this.txtMemo.Text.Trim());

            return true;
        }
        public override bool SetData() {
            if (base.SetData()) {
                this.txtCode.Text = drData["Code"].ToString();
                this.txtCartype.Text = drData["cartype"].ToString();
                this.txtName.Text = drData["Name"].ToString();
                this.txtMemo.Text = drData["Memo"].ToString();
                return true;
            }
            return false;
        }
        public override void Clear() {
            base.Clear();
            this.txtCode.Text = "";
            this.txtCartype.Text = "";
            this.txtName.Text = "";
            this.txtMemo.Text = "";
            this.txtCode.Focus();
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// label3 (车型) sits beside txtCartype and label2 (名称) beside txtName, so the label numbers
        /// do not follow the field order on screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtCartype = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnAddNewLine
            // 
            this.btnAddNewLine.Location = new System.Drawing.Point(35, 188);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(246, 188);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(159, 188);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(105, 44);
            this.txtCode.MaxLength = 50;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(222, 21);
            this.txtCode.TabIndex = 0;
            // 
            // txtCartype
            // 
            this.txtCartype.Location = new System.Drawing.Point(105, 73);
            this.txtCartype.MaxLength = 50;
            this.txtCartype.Name = "txtCartype";
            this.txtCartype.Size = new System.Drawing.Size(222, 21);
            this.txtCartype.TabIndex = 1;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(105, 102);
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(222, 21);
            this.txtName.TabIndex = 2;
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(105, 131);
            this.txtMemo.MaxLength = 200;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(222, 21);
            this.txtMemo.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(59, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 180;
            this.label1.Text = "编号：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(59, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 182;
            this.label3.Text = "车型：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(59, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 181;
            this.label2.Text = "名称：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(59, 135);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 217;
            this.label7.Text = "备注：";
            // 
            // frmTTZ_RuleDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(383, 264);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCartype);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCode);
            this.Name = "frmTTZ_RuleDetail";
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnAddNewLine, 0);
            this.Controls.SetChildIndex(this.txtCode, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtCartype, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtMemo, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtCartype;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
    }
}
