/*
 * Drives the base-data list screens end to end. Each test resets the database, opens a screen from
 * the main form's 基础数据 menu and clicks its toolbar buttons. It queues handlers for the detail
 * dialogs and message boxes with Ui.Answer before the click that shows them. Fill writes a spec
 * into a detail form and can read the form back in the same spec format, so what a dialog shows
 * can be compared with what was typed. Results are checked in the grid and also in the table
 * itself through LocalDBService.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gm_WMS.DataAccess.DataService;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Stone.WinModule.BasicData;
using Xunit;

namespace Stone.WinModule.Tests
{
    public class BaseDataTests : UiTest
    {
        /// <summary>
        /// Reads the whole table from the database rather than from the screen, so assertions see
        /// what was saved and not what the grid shows.
        /// </summary>
        static DataTable Rows(string table)
        {
            return new LocalDBService().Exec_DataSet("select * from [" + table + "]").Tables[0];
        }

        // spec "txtA=1;txtB=x": fills the controls (check box "1" = checked, combo by value), or,
        // with read, returns the same spec built from what the controls show.
        static string Fill(Form d, string spec, bool read = false)
        {
            List<string> shown = new List<string>();
            // Each part is split on '=', so a value may contain neither '=' nor ';'. Only read
            // mode ignores kv[1], so a part without '=' works only there.
            foreach (string[] kv in spec.Split(';').Select(p => p.Split('=')))
            {
                Control c = Ui.Find<Control>(d, kv[0]);
                CheckBox chk = c as CheckBox;
                ComboBox cbo = c as ComboBox;
                // Read mode gives check boxes as 1/0 and every other control, combo boxes
                // included, as its Text. A combo value therefore round-trips only where its shown
                // text equals its value.
                if (read) shown.Add(kv[0] + "=" + (chk != null ? (chk.Checked ? "1" : "0") : c.Text));
                else if (chk != null) chk.Checked = kv[1] == "1";
                else if (cbo != null) cbo.SelectedValue = kv[1];
                else c.Text = kv[1];
            }
            return string.Join(";", shown);
        }

        static void Save(Form d) { ((frmBaseMainDetail)d).btnOK.PerformClick(); }

        // 确定 that is expected to be refused: answers the message box and returns its text
        static List<string> Refused(Form d)
        {
            // Queued before the click, so the validation box that the save raises is answered with
            // OK and its text recorded. The caller expects the dialog to stay open afterwards.
            List<string> seen = Ui.Answer(Ui.Ok);
            Save(d);
            return seen;
        }

        static void Search(frmBaseMain frm, string code)
        {
            frm.txtCode.Text = code;
            frm.btnSerach.PerformClick();
        }

        /// <summary>
        /// Each row gives the menu item, the table, a fill spec that must also read back unchanged,
        /// a search matching the added row, an edit spec, the column and value that edit must
        /// store, and the message for 确定 on an empty form.
        /// </summary>
        [Theory]
        [InlineData("模块对照", "t_ModunoAM", "txtModunoA=A1;txtModunoM=M1;txtVoided=1", "M1", "txtDescription=D2", "Description", "D2", " 不能为空！")]
        [InlineData("模块A", "t_ModunoABase", "txtModuno=MA01;txtCartype=X1;txtFL=1;txtFR=0;txtRL=2;txtRR=0;txtCharacter=地毯", "MA0", "txtQlevel=Q2", "Qlevel", "Q2", " 不能为空！")]
        [InlineData("模块M", "t_ModunoMBase", "txtModuno=MM01;txtCartype=X1;txtVoided=1", "MM0", "txtDescription=D2", "Description", "D2", "moduno 不能为空！")]
        [InlineData("选配区规则", "t_ProdnoRule", "txtCartype=X2;txtRuletype=选配区;txtCode=C1;txtValue=V1;txtSort=3;txtFR=1", "C1", "txtGroups=G2", "groups", "G2", "选配工作中心编号 不能为空！")]
        [InlineData("员工", "t_Emp", "txtCode=E1;txtName=张三;txtMemo=M", "E1", "txtName=李四", "Name", "李四", " 不能为空！")]
        [InlineData("TTZ规则", "t_TTZ_Rule", "txtCode=R1;txtCartype=X7;txtName=N1", "X7", "txtMemo=M2", "Memo", "M2", "编号 不能为空！")]
        public void ScreenAddsFindsViewsEditsDeletes(string item, string table, string fill, string search, string edit, string column, string value, string emptyMsg)
        {
            Ui.ResetDb();
            // Car types X1 and X2 exist before the screen opens, since the fills for 模块A, 模块M and
            // 选配区规则 use txtCartype X1 or X2.
            new LocalDBService().Exec_NonQuery("insert into [t_CarType] ([Code],[Name]) values ('X1','A'),('X2','B')");
            frmMain main = new frmMain();
            frmBaseMain frm = Ui.Open<frmBaseMain>(main, "基础数据", item);

            List<string> refused = null;
            // One handler runs both steps on the same add dialog: first a save of the empty form,
            // whose refusal is captured, then the fill and a real save.
            Ui.Answer(d => { refused = Refused(d); Fill(d, fill); Save(d); });
            frm.tlbAdd.PerformClick();
            Assert.Equal(new[] { emptyMsg }, refused);
            // One row in both table and grid shows that the refused save stored nothing and that
            // the grid was refreshed after the second save.
            Assert.Equal(1, Rows(table).Rows.Count);
            Assert.Equal(1, frm.dgrdView.Rows.Count);

            Search(frm, "nomatch");
            Assert.Equal(0, frm.dgrdView.Rows.Count);
            // Searches such as MA0 for the code MA01 expect a partial match, and for TTZ规则 the
            // search is the car type X7, not the code R1.
            Search(frm, search);
            Assert.Equal(1, frm.dgrdView.Rows.Count);

            frm.dgrdView.Rows[0].Selected = true;
            string viewed = null;
            bool okEnabled = true, loaded = false;
            // Viewing must show the values that were added and keep 确定 disabled. SetData must
            // still report true before the dialog is closed without saving.
            Ui.Answer(d => { viewed = Fill(d, fill, true); okEnabled = ((frmBaseMainDetail)d).btnOK.Enabled; loaded = ((frmBaseMainDetail)d).SetData(); d.Close(); });
            frm.tlbView.PerformClick();
            Assert.Equal(fill, viewed);
            Assert.False(okEnabled);
            Assert.True(loaded);

            string shown = null;
            // The edit dialog must first show the stored values, then it takes the edit spec and
            // saves. Row 0 is checked because the table holds exactly one row.
            Ui.Answer(d => { shown = Fill(d, fill, true); Fill(d, edit); Save(d); });
            frm.tlbEdit.PerformClick();
            Assert.Equal(fill, shown);
            Assert.Equal(value, Rows(table).Rows[0][column].ToString());

            // Yes is queued for the delete confirmation, and the returned list must hold exactly
            // that one question.
            List<string> asked = Ui.Answer(Ui.Yes);
            frm.tlbDelete.PerformClick();
            Assert.Equal(new[] { "是否要删除选择的记录？" }, asked);
            Assert.Equal(0, Rows(table).Rows.Count);
            Assert.Equal(0, frm.dgrdView.Rows.Count);
            main.Close();
        }

        [Theory]
        [InlineData("txtFL=x;txtCharacter=门板", " 必须是数字！")]
        [InlineData("txtFL=1;txtCharacter=", "请选择门板还是地毯")]
        public void ModunoARefusesAndSavesNothing(string wrong, string message)
        {
            Ui.ResetDb();
            frmMain main = new frmMain();
            frmBaseMain frm = Ui.Open<frmBaseMain>(main, "基础数据", "模块A");
            List<string> refused = null;
            // Unlike the add test, the fill comes before the save, and the dialog is then closed
            // without saving.
            Ui.Answer(d => { Fill(d, "txtModuno=MA01;txtCartype=X1;txtFR=0;txtRL=0;txtRR=0;" + wrong); refused = Refused(d); d.Close(); });
            frm.tlbAdd.PerformClick();
            Assert.Equal(new[] { message }, refused);
            Assert.Equal(0, Rows("t_ModunoABase").Rows.Count);
            main.Close();
        }

        [Fact]
        public void EmpDepartmentPickerTakesDoubleClickedCode()
        {
            Ui.ResetDb();
            // Row 1 of this list is D2, the value that the double-click below must put into
            // DepCode.
            new LocalDBService().Exec_NonQuery("insert into [t_CarModel] ([Code],[Name]) values ('D1','总装'),('D2','涂装')");
            frmMain main = new frmMain();
            frmBaseMain frm = Ui.Open<frmBaseMain>(main, "基础数据", "员工");
            List<string> picker = null;
            Ui.Answer(d =>
            {
                // A nested answer handles the picker that the browse button opens. It
                // double-clicks row 1, the second row, and picker receives the picker's text,
                // expected to be 车型.
                picker = Ui.Answer(p => Ui.DoubleClick(((frmBaseMain)p).dgrdView, 1));
                // The picker opens through the first Button inside the txtDepCode control.
                Ui.Find<Control>(d, "txtDepCode").Controls.OfType<Button>().First().PerformClick();
                Fill(d, "txtCode=E1;txtName=张三");
                Save(d);
            });
            frm.tlbAdd.PerformClick();
            Assert.Equal(new[] { "车型" }, picker);
            Assert.Equal("D2", Rows("t_Emp").Rows[0]["DepCode"]);
            main.Close();
        }

        [Theory]
        [InlineData(".xls")]
        [InlineData(".xlsx")]
        public void TTZDataImportsExcelRows(string ext)
        {
            Ui.ResetDb();
            string file = Path.Combine(Path.GetTempPath(), "ttz_" + Guid.NewGuid().ToString("N") + ext);
            IWorkbook book = ext == ".xls" ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            ISheet sheet = book.CreateSheet("TTZ");
            // A header row and three data rows. The third row's empty production number is then
            // replaced by a number cell.
            string[][] data = {
                new[] { "ProductionNo", "CarType", "Purpose", "UserName" },
                new[] { "P001", "X1", "试验", "王" },
                new[] { "P002", "X2", "检查", "李" },
                new[] { "", "X1", "试验", "张" } };
            for (int i = 0; i < data.Length; i++)
            {
                IRow row = sheet.CreateRow(i);
                for (int j = 0; j < data[i].Length; j++) row.CreateCell(j).SetCellValue(data[i][j]);
            }
            sheet.GetRow(3).GetCell(0).SetCellValue(1003d);   // a number cell reads as shown
            using (FileStream fs = File.Create(file)) book.Write(fs);

            frmMain main = new frmMain();
            frmTTZ_Data frm = Ui.Open<frmTTZ_Data>(main, "基础数据", "TTZ数据");
            // Answers the file dialog with the temp file and the success box with OK. seen must
            // hold both texts in that order.
            List<string> seen = Ui.Answer(Ui.FileName(file), Ui.Ok);
            frm.tlbInput.PerformClick();
            Assert.Equal(new[] { "选择要导入的文件", "数据导入成功！" }, seen);
            // lblState must read 3, the number of data rows below the header.
            Assert.Equal("3", Ui.Find<Label>(frm, "lblState").Text);
            Assert.Equal(3, frm.dgrdView.Rows.Count);
            // 1003 matches only the row whose production number came from the number cell, so that
            // cell was imported as searchable text. X1 then matches P001 and 1003.
            Search(frm, "1003");
            Assert.Equal(1, frm.dgrdView.Rows.Count);
            Search(frm, "X1");
            Assert.Equal(2, frm.dgrdView.Rows.Count);
            main.Close();
            File.Delete(file);
        }
    }
}
