/*
 * Lists rule records in the base grid form with the import button hidden, and widens the base
 * search with a partial match on car type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Stone.WinBiz.BasicData;
using Stone.Common;
using Stone.Entity;
using Stone.WinModule.MyControl;

namespace Stone.WinModule.BasicData
{
    public class frmTTZ_Rule : frmBaseMain
    {
        public frmTTZ_Rule()
        {
            InitializeComponent();
            tlbInput.Visible = false;
            tlbInput.Enabled = false;
        }

        private void frmTTZ_Rule_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps whatever filter base.Search builds and adds an OR'd contains test on cartype, so
        /// base.Search must set strWhere first. Quotes are doubled, so searching A'B adds like
        /// '%A''B%'. An empty or null code yields like '%%', which matches every non-null cartype.
        /// </summary>
        public override void Search(string code)
        {
            base.Search(code);

            strWhere = strWhere + " or [cartype] like '%" + (code ?? "").Replace("'", "''") + "%'";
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTTZ_Rule));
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
            // frmTTZ_Rule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(881, 562);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmTTZ_Rule";
            this.Load += new System.EventHandler(this.frmTTZ_Rule_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
