/*
 * Lists imported records in a read-only grid form and adds a file import. Search turns the search
 * text into a filter kept in strWhere. Input loads a chosen file through the F_TTZ_Data object in
 * m_Base and then refreshes the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Stone.WinBiz.BasicData;
using Stone.Common;

namespace Stone.WinModule.BasicData
{
    public class frmTTZ_Data : frmBaseMain
    {
        /// <summary>
        /// The base ReadOnly() runs first, and then the import button is shown and enabled.
        /// </summary>
        public frmTTZ_Data()
        {
            InitializeComponent();
            ReadOnly();
            tlbInput.Visible = true;
            tlbInput.Enabled = true;
        }

        private void frmTTZ_Data_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// An empty string leaves the filter as 1=1, matching every row; any other text must
        /// exactly equal one of four columns. Single quotes are doubled, so O'Neil becomes
        /// 'O''Neil'. A null code passes the empty check and becomes comparisons against empty
        /// strings.
        /// </summary>
        public override void Search(string code)
        {
            strWhere = "1=1";
            if (code != "")
            {
                string value = (code ?? "").Replace("'", "''");
                strWhere = "[ProductionNo] = '" + value + "'";
                strWhere = strWhere + " or [Purpose] = '" + value + "'";
                strWhere = strWhere + " or [UserName] = '" + value + "'";
                strWhere = strWhere + " or [CarType] = '" + value + "'";
            }
        }

        /// <summary>
        /// Runs only when a file is picked. lblState, which starts at "0", is passed to the import.
        /// m_Base must be an F_TTZ_Data or the cast throws.
        /// </summary>
        public override void Input()
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ((F_TTZ_Data)m_Base).InputDataNew(openFileDialog1.FileName, lblState);
                UpdateGridView();
                MyMessageBox.ShowInfoMessage("数据导入成功！");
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTTZ_Data));
            this.lblState = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.Images.SetKeyName(0, "(25,46).png");
            this.imageList.Images.SetKeyName(1, "(09,38).png");
            this.imageList.Images.SetKeyName(2, "(15,37).png");
            this.imageList.Images.SetKeyName(3, "(24,13).png");
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(37, 57);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(11, 12);
            this.lblState.TabIndex = 24;
            this.lblState.Text = "0";
            // 
            // frmTTZ_Data
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(881, 562);
            this.Controls.Add(this.lblState);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmTTZ_Data";
            this.Load += new System.EventHandler(this.frmTTZ_Data_Load);
            this.Controls.SetChildIndex(this.lblStateRecord, 0);
            this.Controls.SetChildIndex(this.txtD1, 0);
            this.Controls.SetChildIndex(this.txtD2, 0);
            this.Controls.SetChildIndex(this.txtCode, 0);
            this.Controls.SetChildIndex(this.btnSerach, 0);
            this.Controls.SetChildIndex(this.lblState, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Label lblState;


    }
}
