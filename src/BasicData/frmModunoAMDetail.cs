/*
 * Edits one ModunoA record. SetData fills four text boxes and the voided box from drData, but only
 * when the base SetData accepts the row. GetData requires only ModunoA, then writes the trimmed
 * texts and the checkbox back to drData. Clear empties the text boxes between entries.
 */
namespace Stone.WinModule.BasicData
{
    using Stone.Common;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public class frmModunoAMDetail : frmBaseMainDetail
    {
        private TextBox txtModunoA;
        private Label label1;
        private TextBox txtModunoM;
        private Label label2;
        private TextBox txtModunoMShared;
        private Label label3;
        private TextBox txtDescription;
        private Label label4;
        private CheckBox txtVoided;
        private IContainer components = null;

        public frmModunoAMDetail()
        {
            this.InitializeComponent();
        }

        public override void Clear()
        {
            base.Clear();
            this.txtModunoA.Text = "";
            this.txtModunoM.Text = "";
            this.txtModunoMShared.Text = "";
            this.txtDescription.Text = "";
            // Only the four text boxes are emptied; the voided checkbox keeps its state, and focus
            // returns to the required field.
            this.txtModunoA.Focus();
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
            // ModunoA is the only required field; when its check fails, false is returned before
            // base.GetData runs or any column is written.
            if (!MyValidator.IsEmpty(this.txtModunoA, ""))
            {
                return false;
            }
            base.GetData();
            this.drData["ModunoA"] = MyStrings.GetString(this.txtModunoA.Text.Trim());
            this.drData["ModunoM"] = MyStrings.GetString(this.txtModunoM.Text.Trim());
            this.drData["ModunoMShared"] = MyStrings.GetString(this.txtModunoMShared.Text.Trim());
            this.drData["Description"] = MyStrings.GetString(this.txtDescription.Text.Trim());
            // Voided is stored as a boolean and read back in SetData through Convert.ToBoolean.
            this.drData["Voided"] = this.txtVoided.Checked;
            return true;
        }

        private void InitializeComponent()
        {
            this.txtModunoA = new TextBox();
            this.label1 = new Label();
            this.txtModunoM = new TextBox();
            this.label2 = new Label();
            this.txtModunoMShared = new TextBox();
            this.label3 = new Label();
            this.txtDescription = new TextBox();
            this.label4 = new Label();
            this.txtVoided = new CheckBox();
            base.SuspendLayout();
            this.btnAddNewLine.Location = new System.Drawing.Point(142, 270);
            this.btnClose.Location = new System.Drawing.Point(355, 270);
            this.btnOK.Location = new System.Drawing.Point(268, 270);
            this.txtModunoA.Location = new System.Drawing.Point(146, 45);
            this.txtModunoA.MaxLength = 30;
            this.txtModunoA.Name = "txtModunoA";
            this.txtModunoA.Size = new System.Drawing.Size(290, 21);
            this.txtModunoA.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(50, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 214;
            this.label1.Text = "ModunoA";
            this.txtModunoM.Location = new System.Drawing.Point(146, 84);
            this.txtModunoM.MaxLength = 30;
            this.txtModunoM.Name = "txtModunoM";
            this.txtModunoM.Size = new System.Drawing.Size(290, 21);
            this.txtModunoM.TabIndex = 215;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 216;
            this.label2.Text = "ModunoM";
            this.txtModunoMShared.Location = new System.Drawing.Point(146, 123);
            this.txtModunoMShared.MaxLength = 30;
            this.txtModunoMShared.Name = "txtModunoMShared";
            this.txtModunoMShared.Size = new System.Drawing.Size(290, 21);
            this.txtModunoMShared.TabIndex = 217;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(50, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 218;
            this.label3.Text = "ModunoMShared";
            this.txtDescription.Location = new System.Drawing.Point(146, 162);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(290, 21);
            this.txtDescription.TabIndex = 219;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(50, 165);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 12);
            this.label4.TabIndex = 220;
            this.label4.Text = "Description";
            this.txtVoided.AutoSize = true;
            this.txtVoided.Location = new System.Drawing.Point(146, 211);
            this.txtVoided.Name = "txtVoided";
            this.txtVoided.Size = new System.Drawing.Size(60, 16);
            this.txtVoided.TabIndex = 221;
            this.txtVoided.Text = "voided";
            this.txtVoided.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.ClientSize = new System.Drawing.Size(499, 373);
            base.Controls.Add(this.txtVoided);
            base.Controls.Add(this.txtDescription);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.txtModunoMShared);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.txtModunoM);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtModunoA);
            base.Controls.Add(this.label1);
            base.Name = "frmModunoAMDetail";
            base.Load += new EventHandler(this.frmModunoAMDetail_Load);
            base.Controls.SetChildIndex(this.btnOK, 0);
            base.Controls.SetChildIndex(this.btnClose, 0);
            base.Controls.SetChildIndex(this.btnAddNewLine, 0);
            base.Controls.SetChildIndex(this.label1, 0);
            base.Controls.SetChildIndex(this.txtModunoA, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.txtModunoM, 0);
            base.Controls.SetChildIndex(this.label3, 0);
            base.Controls.SetChildIndex(this.txtModunoMShared, 0);
            base.Controls.SetChildIndex(this.label4, 0);
            base.Controls.SetChildIndex(this.txtDescription, 0);
            base.Controls.SetChildIndex(this.txtVoided, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void frmModunoAMDetail_Load(object sender, EventArgs e)
        {
        }

        public override bool SetData()
        {
            // Controls are filled only when the base SetData returns true.
            if (base.SetData())
            {
                this.txtModunoA.Text = this.drData["ModunoA"].ToString();
                this.txtModunoM.Text = this.drData["ModunoM"].ToString();
                this.txtModunoMShared.Text = this.drData["ModunoMShared"].ToString();
                this.txtDescription.Text = this.drData["Description"].ToString();
                this.txtVoided.Checked = Convert.ToBoolean(this.drData["Voided"]);
                return true;
            }
            return false;
        }
    }
}
