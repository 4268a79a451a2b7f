/*
 * Lists ModunoA/ModunoM records, and Search only turns a search code into the condition text
 * stored in strWhere.
 */
namespace Stone.WinModule.BasicData
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmModunoAM : frmBaseMain
    {
        private IContainer components = null;

        public frmModunoAM()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmModunoAM_Load(object sender, EventArgs e)
        {
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmModunoAM));
            base.SuspendLayout();
            this.imageList.ImageStream = (ImageListStreamer) resources.GetObject("imageList.ImageStream");
            this.imageList.Images.SetKeyName(0, "(25,46).png");
            this.imageList.Images.SetKeyName(1, "(09,38).png");
            this.imageList.Images.SetKeyName(2, "(15,37).png");
            this.imageList.Images.SetKeyName(3, "(24,13).png");
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.ClientSize = new Size(881, 562);
            this.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            base.Name = "frmModunoAM";
            this.Load += new EventHandler(this.frmModunoAM_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public override void Search(string code)
        {
            if (code != "")
            {
                // Single quotes are doubled so the value stays inside the SQL literal, e.g. a'b
                // becomes 'a''b'; a row matches when any of the four columns equals the code
                // exactly. A null code passes the test above and becomes empty text.
                string value = (code ?? "").Replace("'", "''");
                this.strWhere = "[ModunoA]='" + value + "'";
                this.strWhere = this.strWhere + " or [ModunoM]='" + value + "'";
                this.strWhere = this.strWhere + " or [ModunoMShared]='" + value + "'";
                this.strWhere = this.strWhere + " or [Description]='" + value + "'";
            }
            else
            {
                // An empty code yields a condition true for every row.
                this.strWhere = "1=1";
            }
        }
    }
}
