/*
 * Tests the JIS sequence-sheet screen frmAJIS, opened from the JIS序列单 menu for a kind and an
 * address. Seed fills the door-panel or carpet tables and t_SequenceNo. Buttons are found on the
 * toolstrip by their leading text, and row clicks are sent as real mouse events so the screen's
 * own selection runs. Outcomes are read back as colon-joined query rows: task and running numbers,
 * the MES copy in byAJISToMES and the counters in t_BillNo. They are also read from the PDFs a
 * print produces, which Ui.Pdfs picks out by this run's tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gm_WMS.DataAccess.DataService;
using Stone.WinModule.JisData;
using Xunit;

namespace Stone.WinModule.Tests
{
    public class JisTests : UiTest
    {
        /// <summary>
        /// The date part of task numbers and t_BillNo codes, in yyyyMMdd form.
        /// </summary>
        static readonly string Today = DateTime.Now.ToString("yyyyMMdd");
        static readonly LocalDBService Db = new LocalDBService();
        // Part numbers carry a tag of this test, so its PDFs are found among those of other runs.
        readonly string tag = "T" + new Random().Next(1000, 9999);
        /// <summary>
        /// Set by Open so each test can close the main form at its end.
        /// </summary>
        frmMain main;

        /// <summary>n rows S001.. / P001.. at an address, registered in t_SequenceNo (door panels also in byAJISToMES).</summary>
        void Seed(int n, string address = "104", bool carpet = false)
        {
            // For example, Seed(2) inserts S001/P001 and S002/P002, with parts such as FL<tag>1.
            // For i = 10 the scheme gives S0010, which sorts before S009, so n should stay below
            // 10.
            for (int i = 1; i <= n; i++)
            {
                string s = "S00" + i, p = "P00" + i;
                if (carpet)
                    Db.Exec_NonQuery("insert into [t_AJISCarpet] ([Address],[SequenceNo],[ProductionNo],[moduno]) values (@p0,@p1,@p2,@p3)", address, s, p, "MD" + tag + i);
                else
                {
                    Db.Exec_NonQuery("insert into [t_AJIS] ([Address],[SequenceNo],[ProductionNo],[FLProdNo],[FRProdNo],[RLProdNo],[RRProdNo]) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6)",
                        address, s, p, "FL" + tag + i, "FR" + tag + i, "RL" + tag + i, "RR" + tag + i);
                    Db.Exec_NonQuery("insert into [byAJISToMES] ([ProductionNo],[SequenceNo]) values (@p0,@p1)", p, s);
                }
                Db.Exec_NonQuery("insert into [t_SequenceNo] ([Address],[SequenceNo],[ProductionNo]) values (@p0,@p1,@p2)", address, s, p);
            }
        }

        /// <summary>Each row of the query as its columns joined by ':'.</summary>
        static List<string> Rows(string sql, params object[] values)
        {
            // For example, TaskNo <date>1001 with RunningNo 01 reads "<date>1001:01". NULLs read
            // as empty, so an unset pair reads ":".
            return Db.Exec_DataSet(sql, values).Tables[0].Rows.Cast<DataRow>()
                .Select(r => string.Join(":", r.ItemArray.Select(v => v.ToString()))).ToList();
        }

        frmAJIS Open(string item)
        {
            main = new frmMain();
            return Ui.Open<frmAJIS>(main, "JIS序列单", item);
        }

        static ToolStripItem Button(frmAJIS f, string text)
        {
            // Matched by prefix because some buttons show a value after their text, such as 装箱数：2.
            // The result is null when no button's text starts with text.
            return f.toolStrip.Items.Cast<ToolStripItem>().FirstOrDefault(b => b.Text.StartsWith(text));
        }

        static void Click(frmAJIS f, string text) { Button(f, text).PerformClick(); }

        static void Select(frmAJIS f, params int[] rows)
        {
            f.dgrdView.ClearSelection();
            foreach (int r in rows) f.dgrdView.Rows[r].Selected = true;
        }

        /// <summary>A user's left click on a row: mouse down and up over it.</summary>
        static void ClickRow(frmAJIS f, int row)
        {
            // The protected OnMouseDown and OnMouseUp are called by reflection at a point 10 px
            // right of the row headers, halfway down the row. The grid's own click handling then
            // runs as for a real click. An undisplayed row gives an empty rectangle.
            System.Drawing.Rectangle r = f.dgrdView.GetRowDisplayRectangle(row, false);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, f.dgrdView.RowHeadersWidth + 10, r.Y + r.Height / 2, 0);
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(DataGridView).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f.dgrdView, new object[] { e });
        }

        static void State(frmAJIS f, string state)
        {
            // Index 0 is 未打印, and any other value picks index 1.
            Ui.Find<ComboBox>(f, "txtState").SelectedIndex = state == "未打印" ? 0 : 1;
        }

        [Fact]
        public void PrintGivesFullBoxATaskNumberPerDayAndAddress()
        {
            Ui.ResetDb();
            Seed(6);
            // Counters of another day, address and kind leave this one at 001.
            Db.Exec_NonQuery("insert into [t_BillNo] ([Code],[Value]) values (@p0,5),(@p1,6),(@p2,7)",
                "门板" + DateTime.Now.AddDays(-1).ToString("yyyyMMdd") + "1", "门板" + Today + "2", "地毯" + Today + "1");
            frmAJIS f = Open("门板 104");
            // The 错误处理 button must be absent here. ErrorHandlingRefillsTheRowFromPJIS grants right
            // 001 before it opens the screen.
            Assert.Null(Button(f, "错误处理"));
            // The PDF list is taken before printing, so Ui.Pdfs looks only at files that appear
            // after it.
            string[] t0 = Ui.PdfFiles();
            ClickRow(f, 0);
            // One click on row 0 must select four rows, a full box.
            Assert.Equal(4, f.dgrdView.SelectedRows.Count);
            Click(f, "打印序列单");

            string task = Today + "1001";
            // Rows 1-4 get the task, running numbers 01-04 and isPost. Rows 5 and 6 stay unset and
            // read ":".
            Assert.Equal(new[] { task + ":01", task + ":02", task + ":03", task + ":04", ":", ":" },
                Rows("select [TaskNo],[RunningNo] from [t_AJIS] where [isPost]=1 or [TaskNo] is null order by [SequenceNo]"));
            // The MES copy gets the short task 001 and the positions 1-4.
            Assert.Equal(new[] { "001:1", "001:2", "001:3", "001:4", ":", ":" }, Rows("select [taskNo],[locSeq] from [byAJISToMES] order by [SequenceNo]"));
            // The unprinted list keeps the two rows left, and the printed list shows the four.
            Assert.Equal(2, f.dgrdView.Rows.Count);
            State(f, "已打印");
            Assert.Equal(4, f.dgrdView.Rows.Count);

            List<string> sheets = Ui.Pdfs(t0, tag, 4);
            Assert.Equal(4, sheets.Count);
            // One PDF per position. Each holds the task and that position's parts for rows 1-4,
            // but not the part for row 5.
            foreach (string pos in new[] { "FL", "FR", "RL", "RR" })
            {
                string sheet = sheets.Single(t => t.Contains(pos + tag));
                Assert.Contains(task, sheet);
                for (int i = 1; i <= 4; i++) Assert.Contains(pos + tag + i, sheet);
                Assert.DoesNotContain(pos + tag + 5, sheet);
            }
            main.Close();
        }

        [Theory]
        [InlineData(-1, null, "自动模式下必须按整包装4打印")]   // three rows in automatic mode
        [InlineData(0, "S002", "S001到S004之间不连续")]           // S002 missing from t_SequenceNo
        [InlineData(2, null, "以下订单漏打印：\r\nS001,S002")]     // lower sequence numbers unprinted
        public void RefusedPrintChangesNoRowNorCounter(int clickRow, string unregistered, string message)
        {
            Ui.ResetDb();
            Seed(6);
            // With unregistered null nothing is deleted, since "= NULL" never matches in SQL.
            Db.Exec_NonQuery("delete from [t_SequenceNo] where [SequenceNo]=@p0", unregistered);
            frmAJIS f = Open("门板 104");
            // -1 selects rows 0-2 directly, which is three rows. Otherwise a click on the given
            // row lets the screen make the selection.
            if (clickRow < 0) Select(f, 0, 1, 2); else ClickRow(f, clickRow);
            List<string> seen = Ui.Answer(Ui.Ok);
            Click(f, "打印序列单");
            Assert.Equal(new[] { message }, seen);
            // A refused print may leave no post flag, task or running number, no MES task and no
            // counter above 0.
            Assert.Empty(Rows("select [ID] from [t_AJIS] where [isPost]=1 or [TaskNo] is not null or [RunningNo] is not null"));
            Assert.Empty(Rows("select [ID] from [byAJISToMES] where [taskNo] is not null"));
            Assert.Empty(Rows("select [Value] from [t_BillNo] where [Value]>0"));
            Assert.Equal(6, f.dgrdView.Rows.Count);
            main.Close();
        }

        [Fact]
        public void ReprintPrintsTheTickedPositions()
        {
            Ui.ResetDb();
            Seed(4);
            frmAJIS f = Open("门板 104");
            string[] t0 = Ui.PdfFiles();
            ClickRow(f, 0);
            Click(f, "打印序列单");
            Assert.Equal(4, Ui.Pdfs(t0, tag, 4).Count);

            State(f, "已打印");
            Select(f, 0);
            string[] t1 = Ui.PdfFiles();
            // Items 0 and 3 are ticked, and the sheets checked below expect them to be FL and RR.
            List<string> seen = Ui.Answer(d =>
            {
                CheckedListBox list = ((frmRePrint)d).chkList;
                list.SetItemChecked(0, true);
                list.SetItemChecked(3, true);
                Ui.Find<Button>(d, "btnOK").PerformClick();
            });
            Click(f, "补打序列单");
            // The dialog's text must name the task being reprinted.
            Assert.Equal(new[] { "补打序列单 " + Today + "1001" }, seen);
            // Only the two ticked positions print, each with the same task.
            List<string> sheets = Ui.Pdfs(t1, tag, 2);
            Assert.Equal(2, sheets.Count);
            Assert.Contains(sheets, t => t.Contains("FL" + tag + "4") && t.Contains(Today + "1001"));
            Assert.Contains(sheets, t => t.Contains("RR" + tag + "4") && t.Contains(Today + "1001"));
            main.Close();
        }

        [Fact]
        public void CancelTakesBackOnlyTheLastTask()
        {
            Ui.ResetDb();
            Seed(8);
            frmAJIS f = Open("门板 104");
            string first = Today + "1001", second = Today + "1002";
            ClickRow(f, 0);
            Click(f, "打印序列单");
            State(f, "已打印");
            Select(f, 0);
            // Yes confirms the cancel, and OK closes the result box.
            List<string> seen = Ui.Answer(Ui.Yes, Ui.Ok);
            Click(f, "取消序列单");
            Assert.Equal(new[] { "是否要取消打印序列单" + first + "?", first + "取消成功" }, seen);
            // Cancelling the only task clears every print field, PostTime included.
            Assert.Empty(Rows("select [ID] from [t_AJIS] where [isPost]=1 or [TaskNo] is not null or [RunningNo] is not null or [PostTime] is not null"));

            State(f, "未打印");
            ClickRow(f, 0);
            Click(f, "打印序列单");
            // Two prints of four rows each must give tasks 1001 and 1002, so the cancelled 1001
            // was reused.
            ClickRow(f, 0);
            Click(f, "打印序列单");
            Assert.Equal(new[] { first, second }, Rows("select distinct [TaskNo] from [t_AJIS] order by [TaskNo]"));

            State(f, "已打印");
            Select(f, 0);
            seen = Ui.Answer(Ui.Yes, Ui.Ok);
            Click(f, "取消序列单");
            // Cancelling the first task is refused with a message naming the last task.
            Assert.Equal(new[] { "是否要取消打印序列单" + first + "?", "只能取消最后一个序列单 " + second }, seen);
            Assert.Equal(8, Rows("select [ID] from [t_AJIS] where [isPost]=1").Count);
            // The counter went 1, back to 0 on cancel, then 1 and 2 for the two new tasks.
            Assert.Equal(new[] { "2" }, Rows("select [Value] from [t_BillNo] where [Code]=@p0", "门板" + Today + "1"));
            main.Close();
        }

        [Fact]
        public void BoxSizeSetsTheButtonAndTheCarpetSheet()
        {
            Ui.ResetDb();
            Seed(2, "1046", true);
            frmAJIS f = Open("地毯 1046");
            // The dialog is driven after the answer returns, so its refusal box is answered next.
            List<string> seen = Ui.Answer(d => d.BeginInvoke(new MethodInvoker(delegate
            {
                frmPackageQty q = (frmPackageQty)d;
                // 2.5 must be refused, and 2 is then accepted.
                q.txtPackageQty.Text = "2.5";
                Ui.Find<Button>(d, "btnOK").PerformClick();
                q.txtPackageQty.Text = "2";
                Ui.Find<Button>(d, "btnOK").PerformClick();
            })), Ui.Ok);
            Click(f, "装箱数");
            Assert.Equal(new[] { "装箱数", "装箱数必须是正整数！" }, seen);
            Assert.Equal("装箱数：2", Button(f, "装箱数").Text);
            // t_Sys_Appconfig must hold 1046_001=4 and 1046_002=2 after the dialog.
            Assert.Equal(new[] { "1046_001:4", "1046_002:2" }, Rows("select [Code],[Value] from [t_Sys_Appconfig] where [Code] like '1046%' order by [Code]"));

            string[] t0 = Ui.PdfFiles();
            ClickRow(f, 0);
            Click(f, "打印序列单");
            // With a box size of 2, one click prints both carpet rows on a single sheet: 后毯, task
            // <date>2001, row 2's moduno and 2/2.
            List<string> sheets = Ui.Pdfs(t0, tag, 1);
            Assert.Single(sheets);
            Assert.Contains("后毯", sheets[0]);
            Assert.Contains(Today + "2001", sheets[0]);
            Assert.Contains("MD" + tag + "2", sheets[0]);
            Assert.Contains("2/2", sheets[0]);
            main.Close();
        }

        [Fact]
        public void ErrorHandlingRefillsTheRowFromPJIS()
        {
            Ui.ResetDb();
            // Right 001 for the current user, needed before the 错误处理 button is clicked below.
            Db.Exec_NonQuery("insert into [t_User_Right] ([UserName],[RightCode]) values (@p0,'001')", Stone.User.UserInfo.UserName);
            Db.Exec_NonQuery("insert into [t_AJIS] ([Address],[SequenceNo],[ProductionNo],[FLProdNo],[IsError],[ErrorMsg]) values ('104','S001','P001','X',1,'零件号错误')");
            Db.Exec_NonQuery("insert into [t_PJIS] ([ProductionNo],[type],[code],[FLProdNo],[FRProdNo],[RLProdNo],[RRProdNo],[AssemblyLine],[Baumuster],[Location]) " +
                "values ('P001','T','C','FL1','FR1','RL1','RR1','L1','B1','K1')");
            frmAJIS f = Open("门板 104");
            Select(f, 0);
            List<string> seen = Ui.Answer(Ui.Ok);
            Click(f, "错误处理");
            Assert.Equal(new[] { "P001处理成功" }, seen);
            // The row is refilled from t_PJIS by production number, IsError is False and ErrorMsg
            // reads empty.
            Assert.Equal(new[] { "T:C:FL1:RR1:L1:B1:K1:False:" }, Rows("select [type],[code],[FLProdNo],[RRProdNo],[AssemblyLine],[Baumuster],[Location],[IsError],[ErrorMsg] from [t_AJIS]"));
            // A byAJISToMES row is created with S001 and the four part numbers from t_PJIS.
            Assert.Equal(new[] { "P001:S001:FL1:FR1:RL1:RR1" }, Rows("select [ProductionNo],[SequenceNo],[FLProdNo],[FRProdNo],[RLProdNo],[RRProdNo] from [byAJISToMES]"));
            main.Close();
        }
    }
}
