/*
 * Lists total Qty from t_BarCode per calendar day between two picked dates, in a read-only grid
 * that can be exported. Load, Refresh and the search button all call UpdateGrid, and any exception
 * it throws is shown in an error box. UpdateGrid formats the dates into the SQL text, runs the
 * query through LocalDBService, binds the first result table, renames the headers and updates the
 * record count.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Stone.WinBiz;
using Stone.Common;
using Stone.Entity;
using Stone.WinModule.BasicData;
using Gm_WMS.DataAccess.DataService;

namespace Stone.WinModule.Report
{
    public partial class frmReport2 : Stone.WinModule.frmBase
    {
        private LocalDBService db = null;
        public frmReport2()
        {
            InitializeComponent();
            db = new LocalDBService();
            // The start date defaults to one month back. The end picker keeps its default value.
            txtD1.Value = DateTime.Now.AddMonths(-1);
        } 
        private void frmReport2_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateGrid();
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        private void tlbRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateGrid();
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void tlbOutPut_Click(object sender, EventArgs e)
        {
            MyExport.ShowExport(dgrdView);
        }

        private void tlbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSerach_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateGrid();
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void UpdateGrid()
        {
            // Convert style 23 yields yyyy-mm-dd, so rows are grouped per calendar day. ISNULL
            // makes a day whose Qty values are all null show 0. Days with no rows at all do not
            // appear.
            string sql = @"
                select CONVERT(varchar(100), AddTime, 23) as Date, ISNULL(SUM(Qty), 0) as Qty from t_BarCode
                WHERE [AddTime] >= '{0}' and [AddTime] < '{1}'
                group by CONVERT(varchar(100), AddTime, 23)
                order by [Date] asc
            ";

            // The start is pinned to midnight and the end to the midnight after the end day, so both
            // picked days count in full. Picking the same day twice still covers that whole day.
            string d1 = txtD1.Value.ToString("yyyy-MM-dd 00:00:00");
            string d2 = txtD2.Value.AddDays(1).ToString("yyyy-MM-dd 00:00:00");

            sql = string.Format(sql, d1, d2);

            // The header renames below depend on the Date and Qty aliases in the SQL. If either
            // alias is renamed, that column lookup fails.
            DataTable dt = db.Exec_DataSet(sql).Tables[0];
            dgrdView.DataSource = dt;
            dgrdView.Columns["Date"].HeaderText = "日期";
            dgrdView.Columns["Qty"].HeaderText = "数量";

            // This counts days that have data, not the summed quantity.
            lblStateRecord.Text = "记录数：" + dt.Rows.Count;

            MyGridViewStyle.SetDataGridMenuCommon(dgrdView);

        }
    }
}
