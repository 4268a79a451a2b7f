/*
 * Exercises the product master screen (存货档案) and, through it, the shared list and detail frames:
 * listing, search, add, edit, delete, Excel export and the required-field check. OpenProducts
 * resets the database, seeds one row in each lookup table plus two products, then opens the screen
 * from the main menu. Each dialog a click raises is answered by a Ui.Answer queued before that
 * click.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using Stone.Entity;
using Stone.WinBiz.BasicData;
using Stone.WinModule.BasicData;
using Stone.WinModule.MyControl;
using Xunit;

namespace Stone.WinModule.Tests
{
    /// <summary>
    /// The start and the list screen frame, through 存货档案 (frmProduct / frmProductDetail).
    /// </summary>
    public class ProductTests : UiTest
    {
        /// <summary>
        /// Set by OpenProducts and left open by the tests; UiTest.Dispose closes it along with
        /// every other open form.
        /// </summary>
        private static frmMain main;

        private static frmProduct OpenProducts()
        {
            Ui.ResetDb();
            // Each lookup gets one row, so each picker's first row is the only choice. B200's name
            // holds an apostrophe for the search test.
            Add(new Entity_t_ProductType(), "01", "成品");
            Add(new Entity_t_Unit(), "PCS", "个");
            Add(new Entity_t_CarModel(), "X1", "车型X1");
            Add(new Entity_t_Color(), "BK", "黑色");
            Add(new Entity_t_Location(), "L1", "库位1");
            Add(new Entity_t_Product(), "A100", "左前门板");
            Add(new Entity_t_Product(), "B200", "O'Neil 地毯");
            main = new frmMain();
            return Ui.Open<frmProduct>(main, "基础数据", "存货档案");
        }

        private static void Add(EntityBase entity, string code, string name)
        {
            // Works for any entity whose table has Code and Name columns; other columns keep what
            // NewRow gives them.
            DataRow dr = entity.Table.NewRow();
            dr["Code"] = code;
            dr["Name"] = name;
            entity.Add(dr);
        }

        private static DataTable Products(string code)
        {
            // Reads rows straight from the table by code, independent of what the grid shows.
            return new Entity_t_Product().GetData("[Code]='" + code + "'").Tables[0];
        }

        private static void Select(frmBaseMain frm, string code)
        {
            // First throws if no row has that code.
            frm.dgrdView.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Code"].Value.ToString() == code).Selected = true;
        }

        /// <summary>Clicks a pick button and picks the first row of the picker that opens.</summary>
        private static void Pick(Form detail, string box)
        {
            // The answer is queued first because the button click opens the picker modally and
            // returns only once the picker closes.
            Ui.Answer(picker => Ui.DoubleClick(((frmBaseMain)picker).dgrdView, 0));
            Ui.Find<MySelectTextBox>(detail, box).Controls.OfType<Button>().First().PerformClick();
        }

        [Fact]
        public void ProductScreen_ListSearchAddEditDeleteExport()
        {
            frmProduct frm = OpenProducts();
            Assert.Equal(2, frm.dgrdView.Rows.Count);
            Assert.Equal("存货代码", frm.dgrdView.Columns["Code"].HeaderText);

            frm.txtCode.Text = "左前";
            frm.btnSerach.PerformClick();
            // 左前 occurs only in A100's name, so the search box matches names as well as codes.
            Assert.Equal("A100", frm.dgrdView.Rows.Cast<DataGridViewRow>().Single().Cells["Code"].Value);

            Ui.Answer(detail =>
            {
                // 成品 is the only seeded type, so the type box starts on it.
                Assert.Equal("成品", Ui.Find<ComboBox>(detail, "txtTypeCode").Text);
                Ui.Find<TextBox>(detail, "txtCode").Text = "C300";
                Ui.Find<TextBox>(detail, "txtName").Text = "右前门板";
                Pick(detail, "txtUnitCode");
                Pick(detail, "txtCarModelCode");
                Pick(detail, "txtColorCode");
                Pick(detail, "txtLocationCode");
                ((frmBaseMainDetail)detail).btnOK.PerformClick();
            });
            frm.tlbAdd.PerformClick();
            // The picks save codes, not names: PCS, X1, BK and L1.
            DataRow saved = Products("C300").Rows[0];
            Assert.Equal(new object[] { "01", "右前门板", "PCS", "X1", "BK", "L1" },
                new[] { saved["TypeCode"], saved["Name"], saved["UnitCode"], saved["CarModelCode"], saved["ColorCode"], saved["LocationCode"] });

            frm.txtCode.Text = "C300";
            frm.btnSerach.PerformClick();
            // The grid shows the car model name looked up from the saved code.
            Assert.Equal("车型X1", frm.dgrdView.Rows[0].Cells["CarModelName"].Value);

            Select(frm, "C300");
            Ui.Answer(detail =>
            {
                Assert.Equal("右前门板", Ui.Find<TextBox>(detail, "txtName").Text);
                Ui.Find<TextBox>(detail, "txtName").Text = "右前门板改";
                ((frmBaseMainDetail)detail).btnOK.PerformClick();
            });
            frm.tlbEdit.PerformClick();
            Assert.Equal("右前门板改", Products("C300").Rows[0]["Name"]);

            string file = Path.Combine(Path.GetTempPath(), "products.xls");
            // The file is deleted first so the checks below cannot read an export from an earlier
            // run. The second answer, Ok, closes the dialog that follows the save.
            File.Delete(file);
            Ui.Answer(Ui.FileName(file), Ui.Ok);
            frm.tlbOutPut.PerformClick();
            using (FileStream fs = File.OpenRead(file))
            {
                var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                // Row 0 holds the column headers and row 1 the only product the filtered grid
                // shows.
                Assert.Equal("存货代码", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("C300", sheet.GetRow(1).GetCell(0).StringCellValue);
            }

            Select(frm, "C300");
            var asked = Ui.Answer(Ui.Yes);
            frm.tlbDelete.PerformClick();
            Assert.Equal(new[] { "是否要删除选择的记录？" }, asked);
            Assert.Equal(0, Products("C300").Rows.Count);
            // The grid still filters on C300, so it ends up empty.
            Assert.Equal(0, frm.dgrdView.Rows.Count);
        }

        [Fact]
        public void RequiredFieldLeftEmpty_IsRefusedAndNothingSaved()
        {
            OpenProducts();
            // The detail form is shown on its own with a new product; OpenProducts was only needed
            // for the seeded data and the main window.
            frmBaseMainDetail detail = F_Factory.ShowMainDetail(new F_Product());
            var seen = Ui.Answer(f =>
            {
                Ui.Find<TextBox>(f, "txtName").Text = "无代码";
                // The error box opens inside btnOK's click, so it needs its own Answer queued
                // inside this one.
                var shown = Ui.Answer(Ui.Ok);
                ((frmBaseMainDetail)f).btnOK.PerformClick();
                Assert.Equal(new[] { "存货代码 不能为空！" }, shown);
                // DialogResult None means the failed check kept the form open; it is closed by
                // hand so that ShowDialog returns.
                Assert.Equal(DialogResult.None, f.DialogResult);
                f.Close();
            });
            detail.ShowDialog();
            // Only the detail form reached the outer Answer, because the error box went to the
            // inner one, and the two seeded products are all that is stored.
            Assert.Single(seen);
            Assert.Equal(2, new Entity_t_Product().GetData().Tables[0].Rows.Count);
        }

        [Fact]
        public void SearchTextWithQuote_FindsTheRow()
        {
            frmProduct frm = OpenProducts();
            frm.txtCode.Text = "O'Neil";
            frm.btnSerach.PerformClick();
            // The apostrophe in the search text must still find B200.
            Assert.Equal("B200", frm.dgrdView.Rows.Cast<DataGridViewRow>().Single().Cells["Code"].Value);
        }

        [Fact]
        public void DeleteAnsweredNo_KeepsTheRow()
        {
            frmProduct frm = OpenProducts();
            Select(frm, "A100");
            Ui.Answer(Ui.No);
            frm.tlbDelete.PerformClick();
            // After No, the product stays both in the table and in the grid.
            Assert.Equal(1, Products("A100").Rows.Count);
            Assert.Equal(2, frm.dgrdView.Rows.Count);
        }
    }
}
