/*
 * Edits one record with Moduno, Cartype, Description and Voided fields through the base detail
 * form's drData row. SetData fills the controls from drData when the base accepts the row. GetData
 * checks the two required boxes, then writes the trimmed text back along with a server timestamp
 * in sysdtm. Clear empties every control and returns focus to the Moduno box.
 */
namespace Stone.WinModule.BasicData
{
    using Stone.Common;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// 模块M明细：moduno 和 cartype 必填，sysdtm 取服务器时间。
    /// </summary>
    public class frmModunoMBaseDetail : frmBaseMainDetail
    {
        private TextBox txtModuno;
        private TextBox txtCartype;
        private TextBox txtDescription;
        private CheckBox txtVoided;
        private Label label1;
        private Label label2;
        private Label label3;
        private IContainer components = null;

        public frmModunoMBaseDetail()
        {
            this.InitializeComponent();
        }

        public override void Clear()
        {
            base.Clear();
            this.txtModuno.Text = "";
            this.txtCartype.Text = "";
            this.txtDescription.Text = "";
            this.txtVoided.Checked = false;
            this.txtModuno.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override bool GetData()
        {
            // Both required checks run before base.GetData, so a failing check returns false
            // without this method touching drData.
            if (!MyValidator.IsEmpty(this.txtModuno, "moduno"))
            {
                return false;
            }
            if (!MyValidator.IsEmpty(this.txtCartype, "cartype"))
            {
                return false;
            }
            base.GetData();
            this.drData["Moduno"] = MyStrings.GetString(this.txtModuno.Text.Trim());
            this.drData["Cartype"] = MyStrings.GetString(this.txtCartype.Text.Trim());
            this.drData["Description"] = MyStrings.GetString(this.txtDescription.Text.Trim());
            this.drData["Voided"] = this.txtVoided.Checked;
            // sysdtm is stamped from MyDateTime.GetServerDateTime on every successful GetData, and
            // SetData never loads it back into any control.
            this.drData["sysdtm"] = MyDateTime.GetServerDateTime();
            return true;
        }

        public override bool SetData()
        {
            if (base.SetData())
            {
                this.txtModuno.Text = this.drData["Moduno"].ToString();
                this.txtCartype.Text = this.drData["Cartype"].ToString();
                this.txtDescription.Text = this.drData["Description"].ToString();
                // Convert.ToBoolean throws if the Voided column holds DBNull or text it cannot
                // parse, so the row must carry a real value here.
                this.txtVoided.Checked = Convert.ToBoolean(this.drData["Voided"]);
                return true;
            }
            return false;
        }

        private void InitializeComponent()
        {
            this.txtModuno = new TextBox();
            this.txtCartype = new TextBox();
            this.txtDescription = new TextBox();
            this.txtVoided = new CheckBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            base.SuspendLayout();
            this.btnAddNewLine.Location = new System.Drawing.Point(105, 170);
            this.btnClose.Location = new System.Drawing.Point(318, 170);
            this.btnOK.Location = new System.Drawing.Point(231, 170);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 212;
            this.label1.Text = "moduno";
            this.txtModuno.Location = new System.Drawing.Point(113, 27);
            this.txtModuno.MaxLength = 50;
            this.txtModuno.Name = "txtModuno";
            this.txtModuno.Size = new System.Drawing.Size(290, 21);
            this.txtModuno.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 213;
            this.label2.Text = "cartype";
            this.txtCartype.Location = new System.Drawing.Point(113, 57);
            this.txtCartype.MaxLength = 50;
            this.txtCartype.Name = "txtCartype";
            this.txtCartype.Size = new System.Drawing.Size(290, 21);
            this.txtCartype.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(36, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 214;
            this.label3.Text = "description";
            this.txtDescription.Location = new System.Drawing.Point(113, 87);
            this.txtDescription.MaxLength = 200;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(290, 21);
            this.txtDescription.TabIndex = 2;
            this.txtVoided.AutoSize = true;
            this.txtVoided.Location = new System.Drawing.Point(113, 120);
            this.txtVoided.Name = "txtVoided";
            this.txtVoided.Size = new System.Drawing.Size(60, 16);
            this.txtVoided.TabIndex = 3;
            this.txtVoided.Text = "voided";
            this.txtVoided.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.ClientSize = new System.Drawing.Size(440, 215);
            base.Controls.Add(this.txtVoided);
            base.Controls.Add(this.txtDescription);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.txtCartype);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtModuno);
            base.Controls.Add(this.label1);
            base.Name = "frmModunoMBaseDetail";
            base.Controls.SetChildIndex(this.btnOK, 0);
            base.Controls.SetChildIndex(this.btnClose, 0);
            base.Controls.SetChildIndex(this.btnAddNewLine, 0);
            base.Controls.SetChildIndex(this.label1, 0);
            base.Controls.SetChildIndex(this.txtModuno, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.txtCartype, 0);
            base.Controls.SetChildIndex(this.label3, 0);
            base.Controls.SetChildIndex(this.txtDescription, 0);
            base.Controls.SetChildIndex(this.txtVoided, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
