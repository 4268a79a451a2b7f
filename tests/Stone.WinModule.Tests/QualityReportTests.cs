/*
 * Checks the quality data list, a daily quantity report and two station screens, each opened from
 * the main menu on a freshly reset database. The report test seeds t_BarCode scans on both sides
 * of the picked day boundaries and checks the per-day sums and the record count. It then exports
 * the grid to an .xls file and reads it back with NPOI. The station test checks only that the
 * screen shows without raising a dialog.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gm_WMS.DataAccess.DataService;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Stone.Entity;
using Stone.WinModule.Quality;
using Stone.WinModule.Report;
using Xunit;

namespace Stone.WinModule.Tests
{
    public class QualityReportTests : UiTest
    {
        /// <summary>
        /// Adds a quality row with a fixed part number, car model W205 and partType 02. Only the 报废
        /// state gets a reason (划伤) and a responsible party (生产); other states leave both empty.
        /// </summary>
        private static void AddQuality(string productionNumber, string description, string state)
        {
            Entity_t_Quality t_Quality = new Entity_t_Quality();
            DataRow row = t_Quality.Table.NewRow();
            row["productionNumber"] = productionNumber;
            row["itemNumber"] = "A2056800101";
            row["description"] = description;
            row["CarModelCode"] = "W205";
            row["partType"] = "02";
            row["State"] = state;
            row["Reason"] = state == "报废" ? "划伤" : "";
            row["Responsibility"] = state == "报废" ? "生产" : "";
            t_Quality.Add(row);
        }

        [Fact]
        public void QualityDataFindsRowByProductionNumber()
        {
            Ui.ResetDb();
            AddQuality("P1001", "左前门板", "一次合格");
            AddQuality("P2002", "右前门板", "报废");
            frmMain main = new frmMain();
            frmDataQuality frm = Ui.Open<frmDataQuality>(main, "质量", "质量数据");
            Assert.Equal(2, frm.dgrdView.Rows.Count);
            // Headers are read from visible columns in display order, so both hidden columns and
            // column order are checked.
            string[] headers = frm.dgrdView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible)
                .OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).ToArray();
            Assert.Equal(new[] { "生产号", "零件号", "描述", "车型", "状态", "缺陷类型", "责任方", "时间" }, headers);
            // The screen is view-only: add, edit and delete are all hidden.
            Assert.False(frm.tlbAdd.Visible || frm.tlbEdit.Visible || frm.tlbDelete.Visible);

            frm.txtCode.Text = "P2002";
            frm.btnSerach.PerformClick();

            // Searching by production number keeps only P2002, with the scrap reason and party
            // that AddQuality wrote.
            Assert.Equal(1, frm.dgrdView.Rows.Count);
            DataGridViewRow r = frm.dgrdView.Rows[0];
            Assert.Equal(new object[] { "P2002", "右前门板", "报废", "划伤", "生产" },
                new[] { "productionNumber", "description", "State", "Reason", "Responsibility" }.Select(c => r.Cells[c].Value).ToArray());
            main.Close();
        }

        [Fact]
        public void ReportSumsEachDayOfTheRangeAndExportsIt()
        {
            Ui.ResetDb();
            LocalDBService db = new LocalDBService();
            string[,] scans = {
                { "2024-02-29 23:59:59", "100" },   // the day before the range
                { "2024-03-01 00:00:00", "2" },
                { "2024-03-01 23:59:59", "3" },
                { "2024-03-02 12:00:00", "4" },
                { "2024-03-03 23:59:59", "5" },
                { "2024-03-04 00:00:00", "100" },   // the day after the range
            };
            // Quantities go in as ints, and AddTime as the text of the time.
            for (int i = 0; i < scans.GetLength(0); i++)
                db.Exec_NonQuery("insert into [t_BarCode] ([BarCode], [Qty], [AddTime]) values (@p0, @p1, @p2)",
                    "B" + i, int.Parse(scans[i, 1]), scans[i, 0]);

            frmMain main = new frmMain();
            frmReport2 frm = Ui.Open<frmReport2>(main, "报表", "按时间统计");
            // Times inside the picked days: the report pins them to the days' start and end.
            frm.txtD1.Value = new DateTime(2024, 3, 1, 15, 30, 0);
            // Expected sums are 2 + 3 = 5 for the first day (its 00:00:00 and 23:59:59 scans both
            // count), 4 for the second and 5 for the third. Unpinned, the 15:30 start and 08:00
            // end would drop the first day's early scan and the third day's late one.
            frm.txtD2.Value = new DateTime(2024, 3, 3, 8, 0, 0);
            frm.btnSerach.PerformClick();

            string[][] rows = frm.dgrdView.Rows.Cast<DataGridViewRow>()
                .Select(r => new[] { r.Cells["Date"].Value.ToString(), r.Cells["Qty"].Value.ToString() }).ToArray();
            Assert.Equal(new[] { new[] { "2024-03-01", "5" }, new[] { "2024-03-02", "4" }, new[] { "2024-03-03", "5" } }, rows);
            // The status label counts grid rows, one per day, not scans.
            Assert.Equal("记录数：3", frm.lblStateRecord.Text);
            Assert.NotNull(frm.dgrdView.ContextMenuStrip);

            // A fresh file name each run, so no leftover file can be read back.
            string file = Path.Combine(Path.GetTempPath(), "report2_" + Guid.NewGuid().ToString("N") + ".xls");
            var seen = Ui.Answer(Ui.FileName(file), Ui.Ok);
            frm.tlbOutPut.PerformClick();
            Assert.Equal("导出成功！", seen.Last());

            using (FileStream fs = File.OpenRead(file))
            {
                ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                // The header row and the three day rows are read as strings and must match the
                // grid text; row 4 must be missing, so nothing extra was exported.
                string[][] cells = Enumerable.Range(0, 4).Select(i => new[] {
                    sheet.GetRow(i).GetCell(0).StringCellValue, sheet.GetRow(i).GetCell(1).StringCellValue }).ToArray();
                Assert.Equal(new[] { new[] { "日期", "数量" }, rows[0], rows[1], rows[2] }, cells);
                Assert.Null(sheet.GetRow(4));
            }
            File.Delete(file);
            main.Close();
        }

        [Theory]
        [InlineData("质量", "质量采集", typeof(frmViewQuality))]
        [InlineData("装配", "装配看板", typeof(Stone.WinModule.Assembling.frmAssembling))]
        public void StationScreenOpensFromTheMenuWithoutAnError(string menu, string item, Type screen)
        {
            Ui.ResetDb();
            frmMain main = new frmMain();
            main.Show();
            // Any message box the screen raises while opening is answered Ok and recorded, so an
            // empty list means no error was shown.
            var seen = Ui.Answer(Ui.Ok);
            ToolStripMenuItem top = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(m => m.Text == menu);
            top.DropDownItems.Cast<ToolStripItem>().First(m => m.Text == item).PerformClick();
            // Pumps messages for about half a second so the screen can finish showing before it is
            // looked for.
            for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            // Searched in Application.OpenForms rather than in the MDI children that Ui.Open uses.
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.GetType() == screen && f.Visible);
            Assert.Empty(seen);
        }
    }
}
