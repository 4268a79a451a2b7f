/*
 * Drives the production-plan screens from the main menu against a freshly reset database:
 * frmPlanRelease turns t_Edi_Planned rows into an assembly bill, and frmAssemble prints, reprints
 * and inserts bills. Each test seeds rows with Planned or Bill and opens the screen. It queues
 * dialog answers with Ui.Answer before clicking the button that raises them. It then checks the
 * dialog texts, the tables and, for printing, the text of the new PDFs that Ui.Pdfs finds against
 * a listing taken before the click. Run and the bills counter are static, so bill numbers stay
 * distinct across the tests of one run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Gm_WMS.DataAccess.DataService;
using Stone.WinModule.ProductionPlan;
using Xunit;

namespace Stone.WinModule.Tests
{
    public class PlanTests : UiTest
    {
        // Unique per run: other developers print to the same PDF folder.
        static readonly string Run = DateTime.Now.ToString("HHmmssfff");
        /// <summary>
        /// Counts Bill calls across every test of the run, since a static outlives each test
        /// instance. Together with Run it makes each bill number distinct, and so each PDF that
        /// Ui.Pdfs matches by that number.
        /// </summary>
        static int bills;

        /// <summary>
        /// Adds one planned row for today at 08:00, used as both time and assemblyDate. major is
        /// stored in IsMajor as 1 or 0, and sequenceNumber is the production number plus S. The
        /// tests give a production number one major row and sometimes a sub row.
        /// </summary>
        static void Planned(string model, string pn, string item, int major, string partType)
        {
            new LocalDBService().Exec_NonQuery("insert into t_Edi_Planned (time, vehicleModelCode, productionNumber, itemNumber, description, quantity, sequenceNumber, assemblyDate, partType, CarModelCode, IsMajor, lineStationCode) values (@p0,'V',@p1,@p2,'门板',1,@p3,@p0,@p4,@p5,@p6,'D3ASJIS01')",
                DateTime.Today.AddHours(8), pn, item, pn + "S", partType, model, major);
        }

        /// <summary>A bill of two rows (P1, P2; P2 has the earlier assemblyDate), each with a major and a sub part in t_JIS_List.</summary>
        static string Bill(int isPrint)
        {
            // For example, the first call of a run gives B, then the run stamp, then 1. Its
            // production numbers then add P1 and P2.
            string bill = "B" + Run + (++bills);
            LocalDBService db = new LocalDBService();
            for (int i = 1; i <= 2; i++)
            {
                string pn = bill + "P" + i;
                // assemblyDate is today plus 3 - i hours: P1 gets 02:00 and P2 gets 01:00. The
                // print test relies on this to check that P2 is printed before P1.
                db.Exec_NonQuery("insert into t_JIS_Assemble (productionNumber, itemNumber, description, quantity, sequenceNumber, assemblyDate, partType, CarModelCode, BillNo, IsPrint) values (@p0,@p1,'门板',1,@p2,@p3,'02','CM1',@p4,@p5)",
                    pn, "IT" + i, "SQ" + i, DateTime.Today.AddHours(3 - i), bill, isPrint);
                // Each production number gets a major list row with item IT<i> and quantity 1, and
                // a sub row with item SUBIT<i>, described 卡扣, with quantity 4. The label reprint
                // test looks for both.
                db.Exec_NonQuery("insert into t_JIS_List (productionNumber, itemNumber, description, quantity, partType, IsMajor, BillNo) values (@p0,@p1,'门板',1,'02',1,@p3), (@p0,@p2,'卡扣',4,'02',0,@p3)", pn, "IT" + i, "SUBIT" + i, bill);
            }
            return bill;
        }

        static DataTable Query(string sql, params object[] values)
        {
            // Only the first table of the result is returned; every query here is a single select.
            return new LocalDBService().Exec_DataSet(sql, values).Tables[0];
        }

        static frmAssemble OpenAssemble(frmMain main, bool printed)
        {
            frmAssemble frm = Ui.Open<frmAssemble>(main, "生产计划", "装配单");
            // Printed bills are listed only once txtIsPrint is ticked and the search is rerun, so
            // tests on printed bills pass printed = true.
            if (printed)
            {
                Ui.Find<CheckBox>(frm, "txtIsPrint").Checked = true;
                frm.btnSerach.PerformClick();
            }
            // The toolbar actions work on the selected row, so the first row is selected; the grid
            // must not be empty here.
            frm.dgrdView.Rows[0].Selected = true;
            return frm;
        }

        static void Click(frmAssemble frm, string text)
        {
            // First throws if no toolbar item carries that text.
            frm.toolStrip.Items.Cast<ToolStripItem>().First(b => b.Text == text).PerformClick();
        }

        [Fact]
        public void ReleaseWritesOneBillAndTakesRowsOutOfPlan()
        {
            Ui.ResetDb();
            Planned("CM1", "A1", "I1", 1, "02");
            Planned("CM1", "A1", "S1", 0, "02");
            Planned("CM1", "A2", "I2", 1, "02");
            Planned("CM1", "A3", "X3", 1, "01");
            Planned("CM2", "B1", "I3", 1, "02");
            Planned("CM2", "B1", "S3", 0, "02");
            frmMain main = new frmMain();
            frmPlanRelease frm = Ui.Open<frmPlanRelease>(main, "生产计划", "计划发布");

            frm.btnSerach.PerformClick();
            // CM1 counts 2 (A1 and A2), not 4, because neither A1's sub row S1 nor A3, whose
            // partType is 01, adds to the count. CM2 counts its one production number, B1.
            Assert.Equal(new[] { "CM1:2", "CM2:1" }, frm.dgrdLeft.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CarModelCode"].Value + ":" + r.Cells["c"].Value));

            Ui.DoubleClick(frm.dgrdLeft, 0);
            // Only CM1's partType 02 production numbers are listed, each once.
            Assert.Equal(new[] { "A1", "A2" }, frm.dgrdView.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["productionNumber"].Value.ToString()));

            // The answers are queued before the click because the confirm box blocks PerformClick
            // until it closes. Yes confirms the release and Ok closes the result message.
            var seen = Ui.Answer(Ui.Yes, Ui.Ok);
            frm.tlbRelease.PerformClick();
            Assert.Equal(new[] { "是否要发布 2 条记录？", "发布成功" }, seen);

            // The released rows are still shown: a second 发布 of them is refused and rolls back.
            seen = Ui.Answer(Ui.Yes, Ui.Ok);
            frm.tlbRelease.PerformClick();
            Assert.Equal(new[] { "是否要发布 2 条记录？", "计划已发布，请重新查询" }, seen);
            // t_BillNo still holds 1 after the refused attempt, so the rolled-back release did not
            // use up a bill number.
            Assert.Equal("1", Query("select [Value] from t_BillNo").Rows[0][0].ToString());

            frm.btnSerach.PerformClick();
            // A fresh search no longer lists CM1, because its rows have left the plan.
            Assert.Equal(new[] { "CM2" }, frm.dgrdLeft.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CarModelCode"].Value.ToString()));

            // The first bill of the day is today's date in yyyyMMdd form followed by 001. The CM2
            // release below gets 002 from the same counter.
            string bill = DateTime.Now.ToString("yyyyMMdd") + "001";
            // Only the major rows reach t_JIS_Assemble, unprinted (IsPrint 0), while t_JIS_List
            // takes both I1 and its sub item S1. t_Edi_Planned keeps A3's partType 01 row and all
            // of CM2.
            Assert.Equal(new[] { "A1:I1:" + bill + ":0", "A2:I2:" + bill + ":0" }, Query("select * from t_JIS_Assemble order by ID").Rows.Cast<DataRow>()
                .Select(r => r["productionNumber"] + ":" + r["itemNumber"] + ":" + r["BillNo"] + ":" + r["IsPrint"]));
            Assert.Equal(new[] { "I1", "S1", "I2" }, Query("select itemNumber from t_JIS_List order by ID").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Assert.Equal(new[] { "X3", "I3", "S3" }, Query("select itemNumber from t_Edi_Planned order by ID").Rows.Cast<DataRow>().Select(r => r[0].ToString()));

            Ui.DoubleClick(frm.dgrdLeft, 0);
            seen = Ui.Answer(Ui.Yes, Ui.Ok);
            frm.tlbRelease.PerformClick();
            Assert.Equal(new[] { "是否要发布 1 条记录？", "发布成功" }, seen);

            frmAssemble list = Ui.Open<frmAssemble>(main, "生产计划", "装配单");
            // bill.Remove(8) keeps only the yyyyMMdd part, so B1's bill is the same day with 002.
            // The rows are sorted before comparing because the grid order is not under test.
            Assert.Equal(new[] { "A1:" + bill, "A2:" + bill, "B1:" + bill.Remove(8) + "002" }, list.dgrdView.Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["productionNumber"].Value + ":" + r.Cells["BillNo"].Value).OrderBy(x => x));
            main.Close();
        }

        [Fact]
        public void ReleaseWithNoRowsIsRefused()
        {
            Ui.ResetDb();
            frmMain main = new frmMain();
            frmPlanRelease frm = Ui.Open<frmPlanRelease>(main, "生产计划", "计划发布");
            var seen = Ui.Answer(Ui.Ok);
            // With no rows on the right, the release only shows a notice that needs one Ok and
            // writes no bill.
            frm.tlbRelease.PerformClick();
            Assert.Equal(new[] { "当前没有数据" }, seen);
            Assert.Equal(0, Query("select * from t_JIS_Assemble").Rows.Count);
            main.Close();
        }

        [Fact]
        public void PrintBillPrintsItAndMovesItToPrinted()
        {
            Ui.ResetDb();
            string bill = Bill(0);
            frmMain main = new frmMain();
            frmAssemble frm = OpenAssemble(main, false);
            // Listing the PDFs before the click lets Ui.Pdfs pick out only the sheets this test
            // prints.
            string[] before = Ui.PdfFiles();
            var seen = Ui.Answer(Ui.Yes);
            Click(frm, "打印序列单");
            Assert.Equal(new[] { "是否要打印 " + bill + " ?" }, seen);

            // Single fails on zero or two matching sheets. P2 must appear before P1 because its
            // assemblyDate is an hour earlier, and the PDF text serves as the assertion message.
            string pdf = Ui.Pdfs(before, bill, 1).Single();
            Assert.True(pdf.IndexOf(bill + "P2") >= 0 && pdf.IndexOf(bill + "P2") < pdf.IndexOf(bill + "P1"), pdf);
            // The printed bill leaves the unprinted view at once, and both its rows get IsPrint 1
            // and a PrintTime; ticking txtIsPrint brings them back.
            Assert.Equal(0, frm.dgrdView.Rows.Count);
            Assert.Equal(2, Query("select * from t_JIS_Assemble where IsPrint=1 and PrintTime is not null").Rows.Count);
            Ui.Find<CheckBox>(frm, "txtIsPrint").Checked = true;
            frm.btnSerach.PerformClick();
            Assert.Equal(2, frm.dgrdView.Rows.Count);
            main.Close();
        }

        [Fact]
        public void SecondPrintIsRefused()
        {
            Ui.ResetDb();
            string bill = Bill(1);
            frmMain main = new frmMain();
            frmAssemble frm = OpenAssemble(main, true);
            // Bill(1) starts as printed, so after the Yes the refusal points to reprint (补打) and
            // needs an Ok.
            var seen = Ui.Answer(Ui.Yes, Ui.Ok);
            Click(frm, "打印序列单");
            Assert.Equal(new[] { "是否要打印 " + bill + " ?", "单据 " + bill + " 已经打印过了，请使用补打功能" }, seen);
            main.Close();
        }

        [Theory]
        [InlineData(1)]
        [InlineData(0)]
        public void ReprintOnlyPrintedBill(int isPrint)
        {
            Ui.ResetDb();
            string bill = Bill(isPrint);
            frmMain main = new frmMain();
            frmAssemble frm = OpenAssemble(main, isPrint == 1);
            string[] before = Ui.PdfFiles();
            // A printed bill asks only once before reprinting. An unprinted one gets the confirm
            // and then a refusal, so it needs a second answer.
            var seen = isPrint == 1 ? Ui.Answer(Ui.Yes) : Ui.Answer(Ui.Yes, Ui.Ok);
            Click(frm, "补打序列单");
            // Reprinting is checked through P2's production number in the new sheet.
            if (isPrint == 1)
                Assert.Contains(bill + "P2", Ui.Pdfs(before, bill, 1).Single());
            else
                Assert.Equal(new[] { "是否要补打 " + bill + " ?", "单据 " + bill + " 未打印，不能补打" }, seen);
            main.Close();
        }

        [Fact]
        public void ReprintLabelPrintsLabelAndSlip()
        {
            Ui.ResetDb();
            // Both sheets must carry P1's production number, so the first grid row that
            // OpenAssemble selects is expected to be P1.
            string pn = Bill(1) + "P1";
            frmMain main = new frmMain();
            frmAssemble frm = OpenAssemble(main, true);
            string[] before = Ui.PdfFiles();
            var seen = Ui.Answer(Ui.Yes);
            Click(frm, "补打标签和装配单");
            Assert.Equal(new[] { "是否要补打选择的记录？" }, seen);

            // One sheet holds the major item IT1 with car model CM1, the other the sub item SUBIT1
            // with 卡扣. Neither carries the 插单 mark that an insert adds.
            List<string> pdfs = Ui.Pdfs(before, pn, 2);
            Assert.Equal(2, pdfs.Count);
            Assert.Contains(pdfs, t => t.Contains("IT1") && t.Contains("CM1") && !t.Contains("插单"));
            Assert.Contains(pdfs, t => t.Contains("SUBIT1") && t.Contains("卡扣") && !t.Contains("插单"));
            main.Close();
        }

        [Fact]
        public void InsertSetsFlagsAndPrintsMarkedLabel()
        {
            Ui.ResetDb();
            string pn = Bill(1) + "P1";
            // Every row starts assembled, checked and online, so the insert's reset of these flags
            // to 0 can be seen.
            new LocalDBService().Exec_NonQuery("update t_JIS_Assemble set IsAssemble=1, IsCheck=1, IsOnline=1");
            frmMain main = new frmMain();
            frmAssemble frm = OpenAssemble(main, true);
            string[] before = Ui.PdfFiles();
            var seen = Ui.Answer(Ui.Yes, Ui.Ok);
            Click(frm, "插单");
            Assert.Equal(new[] { "是否要插单选择的记录？", pn + " 插单完成" }, seen);

            DataRow dr = Query("select * from t_JIS_Assemble where productionNumber=@p0", pn).Rows[0];
            // The insert marks the row inserted and scanned and clears the three later flags,
            // giving 1,1,0,0,0 in the order the names are listed.
            Assert.Equal("1,1,0,0,0", string.Join(",", new[] { "IsInsert", "IsScan", "IsAssemble", "IsCheck", "IsOnline" }.Select(c => dr[c])));
            List<string> pdfs = Ui.Pdfs(before, pn, 2);
            Assert.Equal(2, pdfs.Count);
            // Unlike a reprint, both printed sheets carry the 插单 mark.
            Assert.All(pdfs, t => Assert.Contains("插单", t));
            main.Close();
        }

        [Fact]
        public void InsertOnUnprintedRowIsRefused()
        {
            Ui.ResetDb();
            Bill(0);
            frmMain main = new frmMain();
            frmAssemble frm = OpenAssemble(main, false);
            var seen = Ui.Answer(Ui.Yes, Ui.Ok);
            Click(frm, "插单");
            // On an unprinted row the insert is refused after the confirm, and no row gets
            // IsInsert.
            Assert.Equal(new[] { "是否要插单选择的记录？", "订单还未打印，不能插单" }, seen);
            Assert.Equal(0, Query("select * from t_JIS_Assemble where IsInsert=1").Rows.Count);
            main.Close();
        }
    }
}
