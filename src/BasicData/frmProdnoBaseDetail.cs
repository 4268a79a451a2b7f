/*
 * Edits a product-number record (Prodno, Cartype, Description, Voided) through the base detail
 * form's drData row. GetData requires Prodno and Cartype before calling base.GetData and writing
 * the trimmed texts and the checkbox state into drData. SetData loads them back when the base
 * accepts the row, and Clear resets all four controls and focuses Prodno.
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
    /// 产品号明细
    /// </summary>
    public class frmProdnoBaseDetail : frmBaseMainDetail
    {
        private TextBox txtProdno;
        private Label label1;
        private TextBox txtCartype;
        private Label label2;
        private TextBox txtDescription;
        private Label label3;
        private CheckBox txtVoided;
        private IContainer components = null;

        public frmProdnoBaseDetail()
        {
            InitializeComponent();
        }

        private void frmProdnoBaseDetail_Load(object sender, EventArgs e)
        {
        }

        public override bool GetData()
        {
            // Validation runs before base.GetData, so a missing prodno or cartype returns false
            // with drData left unchanged by this method.
            if (!MyValidator.IsEmpty(txtProdno, "prodno")) return false;
            if (!MyValidator.IsEmpty(txtCartype, "cartype")) return false;
            base.GetData();
            drData["Prodno"] = MyStrings.GetString(txtProdno.Text.Trim());
            drData["Cartype"] = MyStrings.GetString(txtCartype.Text.Trim());
            drData["Description"] = MyStrings.GetString(txtDescription.Text.Trim());
            // Voided is stored as the checkbox's bool, and no timestamp column is set by this
            // form.
            drData["Voided"] = txtVoided.Checked;
            return true;
        }

        public override bool SetData()
        {
            if (base.SetData())
            {
                txtProdno.Text = drData["Prodno"].ToString();
                txtCartype.Text = drData["Cartype"].ToString();
                txtDescription.Text = drData["Description"].ToString();
                // Convert.ToBoolean throws on DBNull, so the Voided column must hold a value for a
                // row to load.
                txtVoided.Checked = Convert.ToBoolean(drData["Voided"]);
                return true;
            }
            return false;
        }

        public override void Clear()
        {
            base.Clear();
            txtProdno.Text = "";
            txtCartype.Text = "";
            txtDescription.Text = "";
            txtVoided.Checked = false;
            txtProdno.Focus();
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
            this.txtProdno = new TextBox();
            this.label1 = new Label();
            this.txtCartype = new TextBox();
            this.label2 = new Label();
            this.txtDescription = new TextBox();
            this.label3 = new Label();
            this.txtVoided = new CheckBox();
            this.SuspendLayout();
            this.btnAddNewLine.Location = new Point(25, 170);
            this.btnClose.Location = new Point(270, 170);
            this.btnOK.Location = new Point(160, 170);
            this.txtProdno.Location = new Point(105, 30);
            this.txtProdno.MaxLength = 50;
            this.txtProdno.Name = "txtProdno";
            this.txtProdno.Size = new Size(222, 21);
            this.txtProdno.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(49, 34);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 180;
            this.label1.Text = "prodno：";
            this.txtCartype.Location = new Point(105, 60);
            this.txtCartype.MaxLength = 50;
            this.txtCartype.Name = "txtCartype";
            this.txtCartype.Size = new Size(222, 21);
            this.txtCartype.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(43, 64);
            this.label2.Name = "label2";
            this.label2.Size = new Size(59, 12);
            this.label2.TabIndex = 181;
            this.label2.Text = "cartype：";
            this.txtDescription.Location = new Point(105, 90);
            this.txtDescription.MaxLength = 200;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(222, 21);
            this.txtDescription.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(19, 94);
            this.label3.Name = "label3";
            this.label3.Size = new Size(83, 12);
            this.label3.TabIndex = 182;
            this.label3.Text = "description：";
            this.txtVoided.AutoSize = true;
            this.txtVoided.Location = new Point(105, 122);
            this.txtVoided.Name = "txtVoided";
            this.txtVoided.Size = new Size(60, 16);
            this.txtVoided.TabIndex = 3;
            this.txtVoided.Text = "voided";
            this.txtVoided.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(385, 212);
            this.Controls.Add(this.txtProdno);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCartype);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtVoided);
            this.Name = "frmProdnoBaseDetail";
            this.Text = "产品号明细";
            this.Load += new EventHandler(this.frmProdnoBaseDetail_Load);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnAddNewLine, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtProdno, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtCartype, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtDescription, 0);
            this.Controls.SetChildIndex(this.txtVoided, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
