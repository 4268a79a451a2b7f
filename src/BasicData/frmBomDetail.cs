/*
 * Edits one BOM row that links a parent part to a child part for a car model, with version,
 * assembly station, quantity, configuration, feature, barcode, sort order and a key-part flag.
 * SetData loads the shared drData row into the controls, GetData validates the inputs and writes
 * them back, and Clear empties every control for a new entry. All validation runs before
 * base.GetData and the drData writes, so a rejected form leaves the row untouched. The base form
 * supplies the row and the buttons, which InitializeComponent only moves below the taller layout.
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
    /// BOM明细
    /// </summary>
    public class frmBomDetail : frmBaseMainDetail
    {
        private TextBox txtCarModelCode;
        private Label label1;
        private TextBox txtVerCode;
        private Label label2;
        private TextBox txtParentCode;
        private Label label3;
        private CheckBox txtIsKey;
        private TextBox txtAssyStationCode;
        private Label label5;
        private TextBox txtChildCode;
        private Label label6;
        private TextBox txtQty;
        private Label label7;
        private TextBox txtDeploy;
        private Label label8;
        private TextBox txtFeature;
        private Label label9;
        private TextBox txtBarCode;
        private Label label10;
        private TextBox txtSort;
        private Label label11;
        private IContainer components = null;

        public frmBomDetail()
        {
            InitializeComponent();
        }

        private void frmBomDetail_Load(object sender, EventArgs e)
        {
        }

        public override bool GetData()
        {
            // Car model, parent, child part, quantity and sort are required, while version,
            // station, configuration, feature and barcode may be left empty. Quantity and sort
            // must also pass the numeric check, and their MaxLength of 9 keeps them to at most 9
            // characters.
            if (!MyValidator.IsEmpty(txtCarModelCode, "车型")) return false;
            if (!MyValidator.IsEmpty(txtParentCode, "父件")) return false;
            if (!MyValidator.IsEmpty(txtChildCode, "零件号")) return false;
            if (!MyValidator.IsEmpty(txtQty, "数量")) return false;
            if (!MyValidator.IsNumeric(txtQty, "数量")) return false;
            if (!MyValidator.IsEmpty(txtSort, "排序")) return false;
            if (!MyValidator.IsNumeric(txtSort, "排序")) return false;
            base.GetData();
            drData["CarModelCode"] = MyStrings.GetString(txtCarModelCode.Text.Trim());
            drData["VerCode"] = MyStrings.GetString(txtVerCode.Text.Trim());
            drData["ParentCode"] = MyStrings.GetString(txtParentCode.Text.Trim());
            // The key-part checkbox is stored as the integer 1 or 0, not as a boolean.
            drData["IsKey"] = txtIsKey.Checked ? 1 : 0;
            drData["AssyStationCode"] = MyStrings.GetString(txtAssyStationCode.Text.Trim());
            drData["ChildCode"] = MyStrings.GetString(txtChildCode.Text.Trim());
            // Quantity and sort are written as trimmed strings like the other columns and are not
            // converted to numbers here.
            drData["Qty"] = MyStrings.GetString(txtQty.Text.Trim());
            drData["Deploy"] = MyStrings.GetString(txtDeploy.Text.Trim());
            drData["Feature"] = MyStrings.GetString(txtFeature.Text.Trim());
            drData["BarCode"] = MyStrings.GetString(txtBarCode.Text.Trim());
            drData["Sort"] = MyStrings.GetString(txtSort.Text.Trim());
            return true;
        }

        public override bool SetData()
        {
            if (base.SetData())
            {
                txtCarModelCode.Text = drData["CarModelCode"].ToString();
                txtVerCode.Text = drData["VerCode"].ToString();
                txtParentCode.Text = drData["ParentCode"].ToString();
                // The flag is read back by converting it to an integer. A value of 1 checks the
                // box, and any other number, such as 0 or 2, leaves it unchecked. The column must
                // hold a value that Convert.ToInt32 accepts.
                txtIsKey.Checked = Convert.ToInt32(drData["IsKey"]) == 1;
                txtAssyStationCode.Text = drData["AssyStationCode"].ToString();
                txtChildCode.Text = drData["ChildCode"].ToString();
                txtQty.Text = drData["Qty"].ToString();
                txtDeploy.Text = drData["Deploy"].ToString();
                txtFeature.Text = drData["Feature"].ToString();
                txtBarCode.Text = drData["BarCode"].ToString();
                txtSort.Text = drData["Sort"].ToString();
                return true;
            }
            return false;
        }

        public override void Clear()
        {
            base.Clear();
            txtCarModelCode.Text = "";
            txtVerCode.Text = "";
            txtParentCode.Text = "";
            txtIsKey.Checked = false;
            txtAssyStationCode.Text = "";
            txtChildCode.Text = "";
            txtQty.Text = "";
            txtDeploy.Text = "";
            txtFeature.Text = "";
            txtBarCode.Text = "";
            txtSort.Text = "";
            // Focus returns to the car model box, the first tab stop, so the next entry starts at
            // the top.
            txtCarModelCode.Focus();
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
            this.txtCarModelCode = new TextBox();
            this.label1 = new Label();
            this.txtVerCode = new TextBox();
            this.label2 = new Label();
            this.txtParentCode = new TextBox();
            this.label3 = new Label();
            this.txtIsKey = new CheckBox();
            this.txtAssyStationCode = new TextBox();
            this.label5 = new Label();
            this.txtChildCode = new TextBox();
            this.label6 = new Label();
            this.txtQty = new TextBox();
            this.label7 = new Label();
            this.txtDeploy = new TextBox();
            this.label8 = new Label();
            this.txtFeature = new TextBox();
            this.label9 = new Label();
            this.txtBarCode = new TextBox();
            this.label10 = new Label();
            this.txtSort = new TextBox();
            this.label11 = new Label();
            this.SuspendLayout();
            this.btnAddNewLine.Location = new Point(25, 380);
            this.btnClose.Location = new Point(270, 380);
            this.btnOK.Location = new Point(160, 380);
            this.txtCarModelCode.Location = new Point(105, 30);
            this.txtCarModelCode.MaxLength = 50;
            this.txtCarModelCode.Name = "txtCarModelCode";
            this.txtCarModelCode.Size = new Size(222, 21);
            this.txtCarModelCode.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(61, 34);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 180;
            this.label1.Text = "车型：";
            this.txtVerCode.Location = new Point(105, 60);
            this.txtVerCode.MaxLength = 50;
            this.txtVerCode.Name = "txtVerCode";
            this.txtVerCode.Size = new Size(222, 21);
            this.txtVerCode.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(61, 64);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 12);
            this.label2.TabIndex = 181;
            this.label2.Text = "版本：";
            this.txtParentCode.Location = new Point(105, 90);
            this.txtParentCode.MaxLength = 50;
            this.txtParentCode.Name = "txtParentCode";
            this.txtParentCode.Size = new Size(222, 21);
            this.txtParentCode.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(61, 94);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 182;
            this.label3.Text = "父件：";
            this.txtIsKey.AutoSize = true;
            this.txtIsKey.Location = new Point(105, 122);
            this.txtIsKey.Name = "txtIsKey";
            this.txtIsKey.Size = new Size(60, 16);
            this.txtIsKey.TabIndex = 3;
            this.txtIsKey.Text = "关键件";
            this.txtIsKey.UseVisualStyleBackColor = true;
            this.txtAssyStationCode.Location = new Point(105, 150);
            this.txtAssyStationCode.MaxLength = 50;
            this.txtAssyStationCode.Name = "txtAssyStationCode";
            this.txtAssyStationCode.Size = new Size(222, 21);
            this.txtAssyStationCode.TabIndex = 4;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(61, 154);
            this.label5.Name = "label5";
            this.label5.Size = new Size(41, 12);
            this.label5.TabIndex = 184;
            this.label5.Text = "工位：";
            this.txtChildCode.Location = new Point(105, 180);
            this.txtChildCode.MaxLength = 50;
            this.txtChildCode.Name = "txtChildCode";
            this.txtChildCode.Size = new Size(222, 21);
            this.txtChildCode.TabIndex = 5;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(49, 184);
            this.label6.Name = "label6";
            this.label6.Size = new Size(53, 12);
            this.label6.TabIndex = 185;
            this.label6.Text = "零件号：";
            this.txtQty.Location = new Point(105, 210);
            this.txtQty.MaxLength = 9;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new Size(222, 21);
            this.txtQty.TabIndex = 6;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(61, 214);
            this.label7.Name = "label7";
            this.label7.Size = new Size(41, 12);
            this.label7.TabIndex = 186;
            this.label7.Text = "数量：";
            this.txtDeploy.Location = new Point(105, 240);
            this.txtDeploy.MaxLength = 100;
            this.txtDeploy.Name = "txtDeploy";
            this.txtDeploy.Size = new Size(222, 21);
            this.txtDeploy.TabIndex = 7;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(61, 244);
            this.label8.Name = "label8";
            this.label8.Size = new Size(41, 12);
            this.label8.TabIndex = 187;
            this.label8.Text = "配置：";
            this.txtFeature.Location = new Point(105, 270);
            this.txtFeature.MaxLength = 100;
            this.txtFeature.Name = "txtFeature";
            this.txtFeature.Size = new Size(222, 21);
            this.txtFeature.TabIndex = 8;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(61, 274);
            this.label9.Name = "label9";
            this.label9.Size = new Size(41, 12);
            this.label9.TabIndex = 188;
            this.label9.Text = "特征：";
            this.txtBarCode.Location = new Point(105, 300);
            this.txtBarCode.MaxLength = 100;
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new Size(222, 21);
            this.txtBarCode.TabIndex = 9;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(61, 304);
            this.label10.Name = "label10";
            this.label10.Size = new Size(41, 12);
            this.label10.TabIndex = 189;
            this.label10.Text = "条码：";
            this.txtSort.Location = new Point(105, 330);
            this.txtSort.MaxLength = 9;
            this.txtSort.Name = "txtSort";
            this.txtSort.Size = new Size(222, 21);
            this.txtSort.TabIndex = 10;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(61, 334);
            this.label11.Name = "label11";
            this.label11.Size = new Size(41, 12);
            this.label11.TabIndex = 190;
            this.label11.Text = "排序：";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(385, 422);
            this.Controls.Add(this.txtCarModelCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtVerCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtParentCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtIsKey);
            this.Controls.Add(this.txtAssyStationCode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtChildCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtDeploy);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtFeature);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtBarCode);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtSort);
            this.Controls.Add(this.label11);
            this.Name = "frmBomDetail";
            this.Text = "BOM明细";
            this.Load += new EventHandler(this.frmBomDetail_Load);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnAddNewLine, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtCarModelCode, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtVerCode, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtParentCode, 0);
            this.Controls.SetChildIndex(this.txtIsKey, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.txtAssyStationCode, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.txtChildCode, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.txtQty, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.txtDeploy, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.txtFeature, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.txtBarCode, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.txtSort, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
