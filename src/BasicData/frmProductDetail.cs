/*
 * Edits one product record in a detail dialog built on frmBaseMainDetail. The constructor fills
 * the category drop-down from Entity_t_ProductType. Four select buttons open lookup lists for
 * unit, car model, colour and location, and each writes the chosen code back into its box. GetData
 * checks the required inputs and then copies every control into the shared drData row. SetData
 * does the reverse, but only after the base class accepts the load, and Clear resets the entry
 * boxes for the next record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Stone.Entity;
using Stone.WinBiz.BasicData;
using Stone.Common;
using System.Data;
using Stone.WinModule.MyControl;

namespace Stone.WinModule.BasicData
{
    public class frmProductDetail : frmBaseMainDetail 
    {
        public frmProductDetail()
        {
            
            InitializeComponent();
          
            // Binds the category list to the first table of the product type query, showing Name
            // and giving Code as SelectedValue. If loading fails, the error is shown and the
            // dialog still opens with an empty list, so GetData will refuse to save because no
            // category can be selected.
            try
            {
   
                //ProductType
                Entity_t_ProductType pt = new Entity_t_ProductType();
                txtTypeCode.DataSource = pt.GetData().Tables[0];
                txtTypeCode.DisplayMember = "Name";
                txtTypeCode.ValueMember = "Code";

            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }

        }

        private void frmProductDetail_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the unit list as a picker: the form gets its business object and init() before
        /// ShowSelect, which receives the current text. Only an OK result replaces the box text,
        /// and Focus plus SelectAll leave the new code highlighted for quick overwrite. Errors are
        /// shown in a message box instead of propagating.
        /// </summary>
        private void txtUnitCode_OnSelectClick(object sender, EventArgs e)
        {
            try
            {

                frmUnit frm = new frmUnit();

                frm.m_Base = new F_Unit();

                frm.init();
                if (frm.ShowSelect(txtUnitCode.Text) == DialogResult.OK)
                {
                    txtUnitCode.Text = frm.SelectValue;
                    txtUnitCode.Focus();
                    txtUnitCode.SelectAll();
                }
                frm.Dispose();

            }
            catch (Exception err)
            {
                MyMessageBox.ShowErrorMessage(err.Message);
            }
        }


        /// <summary>
        /// Same picker sequence as the unit lookup, using the colour list and F_Color.
        /// </summary>
        private void txtColorCode_OnSelectClick(object sender, EventArgs e)
        {
            try
            {
                frmColor frm = new frmColor();

                frm.m_Base = new F_Color();
                frm.init();
                if (frm.ShowSelect(txtColorCode.Text) == DialogResult.OK)
                {
                    txtColorCode.Text = frm.SelectValue;
                    txtColorCode.Focus();
                    txtColorCode.SelectAll();
                }
                frm.Dispose();
            }
            catch (Exception err)
            {
                MyMessageBox.ShowErrorMessage(err.Message);
            }
        }

        /// <summary>
        /// Same picker sequence for car models with F_CarModel; GetData requires this field.
        /// </summary>
        private void txtCarModelCode_OnSelectClick(object sender, EventArgs e)
        {
            try
            {
                frmCarModel frm = new frmCarModel();

                frm.m_Base = new F_CarModel();

                frm.init();
                if (frm.ShowSelect(txtCarModelCode.Text) == DialogResult.OK)
                {
                    txtCarModelCode.Text = frm.SelectValue;
                    txtCarModelCode.Focus();
                    txtCarModelCode.SelectAll();
                }
                frm.Dispose();
            }
            catch (Exception err)
            {
                MyMessageBox.ShowErrorMessage(err.Message);
            }
        }

        /// <summary>
        /// Validates before touching drData: a missing category or an empty code, name, unit, car
        /// model or colour returns false, and the row keeps its previous contents. Only after every
        /// check passes does base.GetData run, and then each column is filled from trimmed text.
        /// The category column takes the combo's Code value, so picking a type whose Code is 01
        /// stores "01". Model, Deploy, LocationCode, Exclude and TubeSensor are optional and may be
        /// stored empty.
        /// </summary>
        public override bool GetData()
        {
            if (txtTypeCode.SelectedValue == null)
            {
                MyMessageBox.ShowErrorMessage("请选择存货分类!");
                return false;
            }
            if (!MyValidator.IsEmpty(txtCode, "存货代码"))
                return false;
            if (!MyValidator.IsEmpty(txtName, "存货名称"))
                return false;
            if (!MyValidator.IsEmpty(txtUnitCode, "单位"))
                return false;
            if (!MyValidator.IsEmpty(txtCarModelCode, "车型"))
                return false;
            if (!MyValidator.IsEmpty(txtColorCode, "颜色"))
                return false;

            
            base.GetData();

            drData["TypeCode"] = txtTypeCode.SelectedValue.ToString();
            drData["Code"] = MyStrings.GetString(txtCode.Text.Trim());
            drData["Name"] = MyStrings.GetString(txtName.Text.Trim());
            drData["Model"] = MyStrings.GetString(txtModel.Text.Trim());
            drData["UnitCode"] =MyStrings.GetString( txtUnitCode.Text.Trim());
            drData["CarModelCode"] = MyStrings.GetString(txtCarModelCode.Text.Trim());
            drData["ColorCode"] = MyStrings.GetString(txtColorCode.Text.Trim());
            drData["Deploy"] = MyStrings.GetString(txtDeploy.Text.Trim());
            // These three columns take the trimmed text directly, without the MyStrings.GetString
            // step used above.
            drData["LocationCode"] = txtLocationCode.Text.Trim();
            drData["Exclude"] = txtExclude.Text.Trim();
            drData["TubeSensor"] = txtTubeSensor.Text.Trim();


            return true;
        }

        /// <summary>
        /// Fills the controls from drData only when base.SetData returns true; otherwise the
        /// controls stay as they are and false is passed on. Each column is read with ToString, and
        /// the category is chosen by matching the stored TypeCode against the combo's Code values.
        /// </summary>
        public override bool SetData()
        {
            if (base.SetData())
            {
                txtTypeCode.SelectedValue = drData["TypeCode"].ToString();
                txtCode.Text = drData["Code"].ToString();
                txtName.Text = drData["Name"].ToString();
                txtModel.Text = drData["Model"].ToString();
                txtUnitCode.Text = drData["UnitCode"].ToString();
                txtCarModelCode.Text = drData["CarModelCode"].ToString();
                txtColorCode.Text = drData["ColorCode"].ToString();
                txtDeploy.Text = drData["Deploy"].ToString();
                txtLocationCode.Text = drData["LocationCode"].ToString();
                txtExclude.Text = drData["Exclude"].ToString();
                txtTubeSensor.Text = drData["TubeSensor"].ToString();
                return true;

            }
            return false;
        }
        /// <summary>
        /// Runs the base reset first, then empties the code, name and model boxes and the unit, car
        /// model and colour boxes, and moves focus to the code box for the next entry. The
        /// category, Deploy, location, Exclude and TubeSensor values are kept.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            txtCode.Text = "";
            txtName.Text = "";
            txtModel.Text = "";
            txtUnitCode.Text = "";
            txtCarModelCode.Text = "";
            txtColorCode.Text = "";

            txtCode.Focus();

        }

        /// <summary>
        /// Location picker: unlike the other lookups it opens with an empty starting value and does
        /// not refocus the box after an OK result.
        /// </summary>
        private void txtLocationCode_OnSelectClick(object sender, EventArgs e)
        {
            try
            {
                frmLocation frm = new frmLocation();

                frm.m_Base = new F_Location();

                frm.init();
                if (frm.ShowSelect("") == DialogResult.OK)
                {
                    txtLocationCode.Text = frm.SelectValue;
                }
                frm.Dispose();
            }
            catch (Exception err)
            {
                MyMessageBox.ShowErrorMessage(err.Message);
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only the base disposal does
            // work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUnitCode = new Stone.WinModule.MyControl.MySelectTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtColorCode = new Stone.WinModule.MyControl.MySelectTextBox();
            this.txtCarModelCode = new Stone.WinModule.MyControl.MySelectTextBox();
            this.txtTypeCode = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtDeploy = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtLocationCode = new Stone.WinModule.MyControl.MySelectTextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtExclude = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtTubeSensor = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnAddNewLine
            // 
            this.btnAddNewLine.Location = new System.Drawing.Point(49, 360);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(262, 360);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(175, 360);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(119, 75);
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(222, 21);
            this.txtName.TabIndex = 1;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(119, 45);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(222, 21);
            this.txtCode.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(53, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 106;
            this.label2.Text = "存货名称：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(53, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 105;
            this.label1.Text = "存货代码：";
            // 
            // txtModel
            // 
            this.txtModel.Location = new System.Drawing.Point(119, 102);
            this.txtModel.MaxLength = 50;
            this.txtModel.Name = "txtModel";
            this.txtModel.Size = new System.Drawing.Size(222, 21);
            this.txtModel.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(53, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 108;
            this.label3.Text = "规格型号：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(77, 162);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 110;
            this.label4.Text = "车型：";
            // 
            // txtUnitCode
            // 
            this.txtUnitCode.Location = new System.Drawing.Point(119, 130);
            this.txtUnitCode.Name = "txtUnitCode";
            this.txtUnitCode.ReadOnly = false;
            this.txtUnitCode.Size = new System.Drawing.Size(222, 21);
            this.txtUnitCode.TabIndex = 3;
            this.txtUnitCode.OnSelectClick += new System.EventHandler(this.txtUnitCode_OnSelectClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(77, 134);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 112;
            this.label5.Text = "单位：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(77, 190);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 114;
            this.label6.Text = "颜色：";
            // 
            // txtColorCode
            // 
            this.txtColorCode.Location = new System.Drawing.Point(119, 186);
            this.txtColorCode.Name = "txtColorCode";
            this.txtColorCode.ReadOnly = false;
            this.txtColorCode.Size = new System.Drawing.Size(222, 21);
            this.txtColorCode.TabIndex = 5;
            this.txtColorCode.OnSelectClick += new System.EventHandler(this.txtColorCode_OnSelectClick);
            // 
            // txtCarModelCode
            // 
            this.txtCarModelCode.Location = new System.Drawing.Point(119, 157);
            this.txtCarModelCode.Name = "txtCarModelCode";
            this.txtCarModelCode.ReadOnly = false;
            this.txtCarModelCode.Size = new System.Drawing.Size(222, 21);
            this.txtCarModelCode.TabIndex = 4;
            this.txtCarModelCode.OnSelectClick += new System.EventHandler(this.txtCarModelCode_OnSelectClick);
            // 
            // txtTypeCode
            // 
            this.txtTypeCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtTypeCode.FormattingEnabled = true;
            this.txtTypeCode.Location = new System.Drawing.Point(119, 17);
            this.txtTypeCode.Name = "txtTypeCode";
            this.txtTypeCode.Size = new System.Drawing.Size(222, 20);
            this.txtTypeCode.TabIndex = 159;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(53, 21);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 12);
            this.label24.TabIndex = 158;
            this.label24.Text = "存货分类：";
            // 
            // txtDeploy
            // 
            this.txtDeploy.Location = new System.Drawing.Point(119, 213);
            this.txtDeploy.MaxLength = 50;
            this.txtDeploy.Name = "txtDeploy";
            this.txtDeploy.Size = new System.Drawing.Size(222, 21);
            this.txtDeploy.TabIndex = 171;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(83, 216);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 12);
            this.label21.TabIndex = 172;
            this.label21.Text = "配置：";
            // 
            // txtLocationCode
            // 
            this.txtLocationCode.Location = new System.Drawing.Point(119, 240);
            this.txtLocationCode.Name = "txtLocationCode";
            this.txtLocationCode.ReadOnly = false;
            this.txtLocationCode.Size = new System.Drawing.Size(222, 21);
            this.txtLocationCode.TabIndex = 189;
            this.txtLocationCode.OnSelectClick += new System.EventHandler(this.txtLocationCode_OnSelectClick);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(53, 245);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(65, 12);
            this.label34.TabIndex = 191;
            this.label34.Text = "亮灯库位：";
            // 
            // txtExclude
            // 
            this.txtExclude.Location = new System.Drawing.Point(119, 267);
            this.txtExclude.MaxLength = 250;
            this.txtExclude.Name = "txtExclude";
            this.txtExclude.Size = new System.Drawing.Size(224, 21);
            this.txtExclude.TabIndex = 192;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(41, 270);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(77, 12);
            this.label33.TabIndex = 193;
            this.label33.Text = "排除零件号：";
            // 
            // txtTubeSensor
            // 
            this.txtTubeSensor.Location = new System.Drawing.Point(119, 294);
            this.txtTubeSensor.MaxLength = 250;
            this.txtTubeSensor.Name = "txtTubeSensor";
            this.txtTubeSensor.Size = new System.Drawing.Size(224, 21);
            this.txtTubeSensor.TabIndex = 194;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(35, 297);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(83, 12);
            this.label35.TabIndex = 195;
            this.label35.Text = "Tube Sensor：";
            // 
            // frmProductDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(401, 450);
            this.Controls.Add(this.txtTubeSensor);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.txtExclude);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.txtLocationCode);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.txtDeploy);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtTypeCode);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txtCarModelCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtColorCode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtUnitCode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtModel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "frmProductDetail";
            this.Load += new System.EventHandler(this.frmProductDetail_Load);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnAddNewLine, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtCode, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtModel, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txtUnitCode, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.txtColorCode, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.txtCarModelCode, 0);
            this.Controls.SetChildIndex(this.label24, 0);
            this.Controls.SetChildIndex(this.txtTypeCode, 0);
            this.Controls.SetChildIndex(this.label21, 0);
            this.Controls.SetChildIndex(this.txtDeploy, 0);
            this.Controls.SetChildIndex(this.label34, 0);
            this.Controls.SetChildIndex(this.txtLocationCode, 0);
            this.Controls.SetChildIndex(this.label33, 0);
            this.Controls.SetChildIndex(this.txtExclude, 0);
            this.Controls.SetChildIndex(this.label35, 0);
            this.Controls.SetChildIndex(this.txtTubeSensor, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



        private TextBox txtName;
        private TextBox txtCode;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Lookup box whose select button raises OnSelectClick, which InitializeComponent wires to
        /// txtUnitCode_OnSelectClick.
        /// </summary>
        private MySelectTextBox txtUnitCode;
        private Label label5;
        private TextBox txtModel;
        private Label label3;
        private Label label4;
        private Label label6;
        private MySelectTextBox txtColorCode;
        private MySelectTextBox txtCarModelCode;
        /// <summary>
        /// Drop-down list bound in the constructor. SetData selects its item by Code, and GetData
        /// reads SelectedValue into TypeCode.
        /// </summary>
        private ComboBox txtTypeCode;
        private Label label24;
        private TextBox txtDeploy;
        private Label label21;
        private MySelectTextBox txtLocationCode;
        private Label label34;
        private TextBox txtExclude;
        private Label label33;
        private TextBox txtTubeSensor;
        private Label label35;



    }
}
