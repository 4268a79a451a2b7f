/*
 * Edits one module record through a form with fixed input controls, each tied to a column of the
 * row the base form keeps in drData. SetData copies that row into the controls, but only after the
 * base SetData accepts it. GetData checks the controls in order and stops at the first failure,
 * then writes trimmed values back and stamps sysdtm. Clear resets every control. The constructor
 * binds the character combo to an in-memory table with two fixed entries.
 */
namespace Stone.WinModule.BasicData
{
    using Stone.Common;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public class frmModunoABaseDetail : frmBaseMainDetail
    {
        private TextBox txtCartype;
        /// <summary>
        /// Despite the txt prefix this is a drop-down list; its items come from the table built in
        /// the constructor, and every method addresses it through SelectedValue, not Text.
        /// </summary>
        private ComboBox txtCharacter;
        private CheckBox txtVoided;
        private TextBox txtModuno;
        /// <summary>
        /// FL, FR, RL and RR each hold one character (MaxLength 1), start as "0", and must pass
        /// both the empty and the numeric check in GetData.
        /// </summary>
        private TextBox txtFL;
        private TextBox txtFR;
        private TextBox txtRR;
        private TextBox txtRL;
        private TextBox txtQlevel;
        private TextBox txtDescription;
        private Label label1;
        private Label label2;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label3;
        private TextBox txtProdno;
        private Label label4;
        private Label label5;
        private Label label6;
        private IContainer components = null;

        public frmModunoABaseDetail()
        {
            this.InitializeComponent();
            // The source table is built after InitializeComponent because the combo has to exist
            // first; ValueMember and DisplayMember both name the single Name column, so
            // SelectedValue is the displayed text itself.
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Name");
            DataRow row = dataTable.NewRow();
            row["Name"] = "门板";
            dataTable.Rows.Add(row);
            row = dataTable.NewRow();
            row["Name"] = "地毯";
            dataTable.Rows.Add(row);
            this.txtCharacter.DataSource = dataTable;
            this.txtCharacter.ValueMember = "Name";
            this.txtCharacter.DisplayMember = "Name";
        }

        public override void Clear()
        {
            base.Clear();
            this.txtModuno.Text = "";
            this.txtCartype.Text = "";
            this.txtFL.Text = "";
            this.txtFR.Text = "";
            this.txtRL.Text = "";
            this.txtRR.Text = "";
            this.txtCharacter.SelectedValue = "";
            this.txtQlevel.Text = "";
            this.txtDescription.Text = "";
            this.txtVoided.Checked = false;
            this.txtProdno.Text = "";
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
            // The first failing check returns false before base.GetData runs or any column is
            // written; each position field is tested for emptiness before numbers, so a blank FL
            // fails the first test and an FL of "x" fails the second.
            if (!MyValidator.IsEmpty(this.txtModuno, ""))
            {
                return false;
            }
            if (!MyValidator.IsEmpty(this.txtCartype, ""))
            {
                return false;
            }
            if (!MyValidator.IsEmpty(this.txtFL, ""))
            {
                return false;
            }
            if (!MyValidator.IsNumeric(this.txtFL, ""))
            {
                return false;
            }
            if (!MyValidator.IsEmpty(this.txtFR, ""))
            {
                return false;
            }
            if (!MyValidator.IsNumeric(this.txtFR, ""))
            {
                return false;
            }
            if (!MyValidator.IsEmpty(this.txtRL, ""))
            {
                return false;
            }
            if (!MyValidator.IsNumeric(this.txtRL, ""))
            {
                return false;
            }
            if (!MyValidator.IsEmpty(this.txtRR, ""))
            {
                return false;
            }
            if (!MyValidator.IsNumeric(this.txtRR, ""))
            {
                return false;
            }
            // Unlike the checks above, a missing character choice throws after moving focus to the
            // combo, so callers see an exception here rather than false.
            if (this.txtCharacter.SelectedValue == null)
            {
                this.txtCharacter.Focus();
                throw new Exception("请选择门板还是地毯");
            }
            // The base call runs only once every check has passed, and its result is not used.
            base.GetData();
            this.drData["Moduno"] = MyStrings.GetString(this.txtModuno.Text.Trim());
            this.drData["Cartype"] = MyStrings.GetString(this.txtCartype.Text.Trim());
            this.drData["FL"] = MyStrings.GetString(this.txtFL.Text.Trim());
            this.drData["FR"] = MyStrings.GetString(this.txtFR.Text.Trim());
            this.drData["RL"] = MyStrings.GetString(this.txtRL.Text.Trim());
            this.drData["RR"] = MyStrings.GetString(this.txtRR.Text.Trim());
            this.drData["Character"] = MyStrings.GetString(this.txtCharacter.SelectedValue.ToString());
            this.drData["Qlevel"] = MyStrings.GetString(this.txtQlevel.Text.Trim());
            this.drData["Description"] = MyStrings.GetString(this.txtDescription.Text.Trim());
            this.drData["Voided"] = this.txtVoided.Checked;
            // sysdtm is overwritten with MyDateTime.GetServerDateTime on every successful GetData,
            // whether the record is new or edited.
            this.drData["sysdtm"] = MyDateTime.GetServerDateTime();
            this.drData["Prodno"] = MyStrings.GetString(this.txtProdno.Text.Trim());
            return true;
        }

        private void InitializeComponent()
        {
            this.label10 = new Label();
            this.txtRL = new TextBox();
            this.label9 = new Label();
            this.txtDescription = new TextBox();
            this.label8 = new Label();
            this.txtQlevel = new TextBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.txtRR = new TextBox();
            this.label5 = new Label();
            this.txtFR = new TextBox();
            this.label4 = new Label();
            this.txtFL = new TextBox();
            this.txtModuno = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtCartype = new TextBox();
            this.txtCharacter = new ComboBox();
            this.txtVoided = new CheckBox();
            this.label3 = new Label();
            this.txtProdno = new TextBox();
            base.SuspendLayout();
            this.btnAddNewLine.Location = new System.Drawing.Point(105, 342);
            this.btnClose.Location = new System.Drawing.Point(318, 342);
            this.btnOK.Location = new System.Drawing.Point(231, 342);
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(36, 124);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 221;
            this.label10.Text = "RL";
            this.txtRL.Location = new System.Drawing.Point(113, 120);
            this.txtRL.MaxLength = 1;
            this.txtRL.Name = "txtRL";
            this.txtRL.Size = new System.Drawing.Size(86, 21);
            this.txtRL.TabIndex = 5;
            this.txtRL.Text = "0";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(36, 225);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 12);
            this.label9.TabIndex = 220;
            this.label9.Text = "description";
            this.txtDescription.Location = new System.Drawing.Point(113, 221);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(290, 21);
            this.txtDescription.TabIndex = 9;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(36, 195);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 219;
            this.label8.Text = "Qlevel";
            this.txtQlevel.Location = new System.Drawing.Point(113, 191);
            this.txtQlevel.MaxLength = 5;
            this.txtQlevel.Name = "txtQlevel";
            this.txtQlevel.Size = new System.Drawing.Size(290, 21);
            this.txtQlevel.TabIndex = 8;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(36, 160);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 218;
            this.label7.Text = "character";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(283, 124);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 217;
            this.label6.Text = "RR";
            this.txtRR.Location = new System.Drawing.Point(285, 120);
            this.txtRR.MaxLength = 1;
            this.txtRR.Name = "txtRR";
            this.txtRR.Size = new System.Drawing.Size(86, 21);
            this.txtRR.TabIndex = 6;
            this.txtRR.Text = "0";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(283, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 216;
            this.label5.Text = "FR";
            this.txtFR.Location = new System.Drawing.Point(285, 89);
            this.txtFR.MaxLength = 1;
            this.txtFR.Name = "txtFR";
            this.txtFR.Size = new System.Drawing.Size(86, 21);
            this.txtFR.TabIndex = 4;
            this.txtFR.Text = "0";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(36, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 215;
            this.label4.Text = "FL";
            this.txtFL.Location = new System.Drawing.Point(113, 89);
            this.txtFL.MaxLength = 1;
            this.txtFL.Name = "txtFL";
            this.txtFL.Size = new System.Drawing.Size(86, 21);
            this.txtFL.TabIndex = 3;
            this.txtFL.Text = "0";
            this.txtModuno.Location = new System.Drawing.Point(113, 27);
            this.txtModuno.MaxLength = 50;
            this.txtModuno.Name = "txtModuno";
            this.txtModuno.Size = new System.Drawing.Size(290, 21);
            this.txtModuno.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 212;
            this.label1.Text = "moduno";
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
            this.txtCartype.TabIndex = 2;
            this.txtCharacter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtCharacter.FormattingEnabled = true;
            this.txtCharacter.Location = new System.Drawing.Point(113, 156);
            this.txtCharacter.Name = "txtCharacter";
            this.txtCharacter.Size = new System.Drawing.Size(290, 20);
            this.txtCharacter.TabIndex = 7;
            this.txtVoided.AutoSize = true;
            this.txtVoided.Location = new System.Drawing.Point(109, 296);
            this.txtVoided.Name = "txtVoided";
            this.txtVoided.Size = new System.Drawing.Size(60, 16);
            this.txtVoided.TabIndex = 11;
            this.txtVoided.Text = "voided";
            this.txtVoided.UseVisualStyleBackColor = true;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(36, 256);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 223;
            this.label3.Text = "prodno";
            this.txtProdno.Location = new System.Drawing.Point(113, 252);
            this.txtProdno.MaxLength = 30;
            this.txtProdno.Name = "txtProdno";
            this.txtProdno.Size = new System.Drawing.Size(290, 21);
            this.txtProdno.TabIndex = 10;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.ClientSize = new System.Drawing.Size(440, 401);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.txtProdno);
            base.Controls.Add(this.txtVoided);
            base.Controls.Add(this.txtCharacter);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.txtRL);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.txtDescription);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.txtQlevel);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.txtRR);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.txtFR);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.txtFL);
            base.Controls.Add(this.txtModuno);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtCartype);
            base.Name = "frmModunoABaseDetail";
            base.Load += new EventHandler(this.frmModunoABaseDetail_Load);
            base.Controls.SetChildIndex(this.btnOK, 0);
            base.Controls.SetChildIndex(this.btnClose, 0);
            base.Controls.SetChildIndex(this.btnAddNewLine, 0);
            base.Controls.SetChildIndex(this.txtCartype, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.label1, 0);
            base.Controls.SetChildIndex(this.txtModuno, 0);
            base.Controls.SetChildIndex(this.txtFL, 0);
            base.Controls.SetChildIndex(this.label4, 0);
            base.Controls.SetChildIndex(this.txtFR, 0);
            base.Controls.SetChildIndex(this.label5, 0);
            base.Controls.SetChildIndex(this.txtRR, 0);
            base.Controls.SetChildIndex(this.label6, 0);
            base.Controls.SetChildIndex(this.label7, 0);
            base.Controls.SetChildIndex(this.txtQlevel, 0);
            base.Controls.SetChildIndex(this.label8, 0);
            base.Controls.SetChildIndex(this.txtDescription, 0);
            base.Controls.SetChildIndex(this.label9, 0);
            base.Controls.SetChildIndex(this.txtRL, 0);
            base.Controls.SetChildIndex(this.label10, 0);
            base.Controls.SetChildIndex(this.txtCharacter, 0);
            base.Controls.SetChildIndex(this.txtVoided, 0);
            base.Controls.SetChildIndex(this.txtProdno, 0);
            base.Controls.SetChildIndex(this.label3, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void frmModunoABaseDetail_Load(object sender, EventArgs e)
        {
        }

        public override bool SetData()
        {
            // Controls are filled only when the base SetData returns true; otherwise they keep
            // their current contents and false is returned.
            if (base.SetData())
            {
                this.txtModuno.Text = this.drData["Moduno"].ToString();
                this.txtCartype.Text = this.drData["Cartype"].ToString();
                this.txtFL.Text = this.drData["FL"].ToString();
                this.txtFR.Text = this.drData["FR"].ToString();
                this.txtRL.Text = this.drData["RL"].ToString();
                this.txtRR.Text = this.drData["RR"].ToString();
                // Because ValueMember is Name, the stored text selects the entry whose Name equals
                // it.
                this.txtCharacter.SelectedValue = this.drData["Character"].ToString();
                this.txtQlevel.Text = this.drData["Qlevel"].ToString();
                this.txtDescription.Text = this.drData["Description"].ToString();
                // Convert.ToBoolean is used, so the Voided column must hold a value convertible to
                // a boolean.
                this.txtVoided.Checked = Convert.ToBoolean(this.drData["Voided"]);
                this.txtProdno.Text = this.drData["Prodno"].ToString();
                return true;
            }
            return false;
        }
    }
}
