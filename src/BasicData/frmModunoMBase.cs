/*
 * Lists module records; Search writes a substring filter on the moduno column into strWhere.
 */
namespace Stone.WinModule.BasicData
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class frmModunoMBase : frmBaseMain
    {
        private System.ComponentModel.IContainer components = null;

        public frmModunoMBase()
        {
            this.InitializeComponent();
        }

        public override void Search(string code)
        {
            if (code == "")
            {
                this.strWhere = "1=1";
            }
            else
            {
                // Quotes are doubled before the text goes between the wildcards, e.g. 12 gives
                // [moduno] like '%12%'. A null code is not equal to "" and so yields like '%%'.
                this.strWhere = " [moduno] like '%" + (code ?? "").Replace("'", "''") + "%' ";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
