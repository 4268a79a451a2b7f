/*
 * Builds the row filter for the quality record list and keeps this form browse-only, hiding the
 * view toolbar button in the constructor. The filter is stored in the inherited strWhere field: an
 * empty search code gives "1=1", and any other code becomes one escaped term matched with LIKE
 * against six columns joined by OR.
 */
using System;
using System.ComponentModel;
using Stone.WinModule.BasicData;
using Stone.Entity;
using Stone.Common;
using System.Windows.Forms;

namespace Stone.WinModule.Quality
{
    public partial class frmDataQuality : frmBaseMain
    {
        public frmDataQuality()
        {
            InitializeComponent();
            
            this.ReadOnly();
            tlbView.Visible = false;
        }

        public override void Search(string code)
        {
            // A null code does not take this branch, because null is not equal to "". The ?? below
            // turns it into an empty term, so every pattern becomes '%%' and matches any non-null
            // value in those columns.
            if (code == "")
            {
                strWhere = "1=1";
            }
            else
            {
                // Each single quote is doubled so the literal stays closed: O'Neil becomes O''Neil
                // inside '%O''Neil%'.
                string value = (code ?? "").Replace("'", "''");
                strWhere = " [productionNumber] like '%" + value + "%' or ";
                strWhere = strWhere + " [itemNumber] like '%" + value + "%' or ";
                strWhere = strWhere + " [description] like '%" + value + "%' or ";
                strWhere = strWhere + " [CarModelCode] like '%" + value + "%' or ";
                strWhere = strWhere + " [State] like '%" + value + "%' or ";
                strWhere = strWhere + " [Reason] like '%" + value + "%' ";
            }
        }
    }
}
