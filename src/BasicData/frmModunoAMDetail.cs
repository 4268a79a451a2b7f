namespace Stone.WinModule.BasicData
{
    using Stone.Common;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Edit form for one code mapping; only ModunoA is required.
    /// </summary>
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
            // txtVoided keeps its state here. Only the four text boxes are emptied.
            base.Clear();
            this.txtModunoA.Text = "";
            this.txtModunoM.Text = "";
            this.txtModunoMShared.Text = "";
            this.txtDescription.Text = "";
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
            // On failure this returns before base.GetData, so drData is left unchanged.
            if (!MyValidator.IsEmpty(this.txtModunoA, ""))
            {
                return false;
            }
            base.GetData();
            this.drData["ModunoA"] = MyStrings.GetString(this.txtModunoA.Text.Trim());
            // These columns may be saved as empty text, since only ModunoA is checked.
            this.drData["ModunoM"] = MyStrings.GetString(this.txtModunoM.Text.Trim());
            this.drData["ModunoMShared"] = MyStrings.GetString(this.txtModunoMShared.Text.Trim());
            this.drData["Description"] = MyStrings.GetString(this.txtDescription.Text.Trim());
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
            this.btnAddNewLine.Location = new System.Drawing.Point(0x8e, 270);
            this.btnClose.Location = new System.Drawing.Point(0x163, 270);
            this.btnOK.Location = new System.Drawing.Point(0x10c, 270);
            this.txtModunoA.Location = new System.Drawing.Point(0x92, 0x2d);
            this.txtModunoA.MaxLength = 30;
            this.txtModunoA.Name = "txtModunoA";
            this.txtModunoA.Size = new System.Drawing.Size(290, 0x15);
            this.txtModunoA.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(50, 0x30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x2f, 12);
            this.label1.TabIndex = 0xd6;
            this.label1.Text = "ModunoA";
            this.txtModunoM.Location = new System.Drawing.Point(0x92, 0x54);
            this.txtModunoM.MaxLength = 30;
            this.txtModunoM.Name = "txtModunoM";
            this.txtModunoM.Size = new System.Drawing.Size(290, 0x15);
            this.txtModunoM.TabIndex = 0xd7;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 0x57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x2f, 12);
            this.label2.TabIndex = 0xd8;
            this.label2.Text = "ModunoM";
            this.txtModunoMShared.Location = new System.Drawing.Point(0x92, 0x7b);
            this.txtModunoMShared.MaxLength = 30;
            this.txtModunoMShared.Name = "txtModunoMShared";
            this.txtModunoMShared.Size = new System.Drawing.Size(290, 0x15);
            this.txtModunoMShared.TabIndex = 0xd9;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(50, 0x7e);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x53, 12);
            this.label3.TabIndex = 0xda;
            this.label3.Text = "ModunoMShared";
            this.txtDescription.Location = new System.Drawing.Point(0x92, 0xa2);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(290, 0x15);
            this.txtDescription.TabIndex = 0xdb;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(50, 0xa5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x47, 12);
            this.label4.TabIndex = 220;
            this.label4.Text = "Description";
            this.txtVoided.AutoSize = true;
            this.txtVoided.Location = new System.Drawing.Point(0x92, 0xd3);
            this.txtVoided.Name = "txtVoided";
            this.txtVoided.Size = new System.Drawing.Size(60, 0x10);
            this.txtVoided.TabIndex = 0xdd;
            this.txtVoided.Text = "voided";
            this.txtVoided.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.ClientSize = new System.Drawing.Size(0x1f3, 0x175);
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
            if (base.SetData())
            {
                this.txtModunoA.Text = this.drData["ModunoA"].ToString();
                this.txtModunoM.Text = this.drData["ModunoM"].ToString();
                this.txtModunoMShared.Text = this.drData["ModunoMShared"].ToString();
                this.txtDescription.Text = this.drData["Description"].ToString();
                // Convert.ToBoolean throws InvalidCastException on DBNull, so Voided must hold a
                // value.
                this.txtVoided.Checked = Convert.ToBoolean(this.drData["Voided"]);
                return true;
            }
            return false;
        }
    }
}
