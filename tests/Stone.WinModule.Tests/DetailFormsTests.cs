/*
 * Drives the ten detail forms directly rather than through their list screens. Fresh resets the
 * database, seeds car type W206 and creates F_<type> by reflection. Open gets the form from
 * F_Factory.ShowMainDetail, with drData null to add or a row to edit. Ok clicks 确定, requires
 * DialogResult.OK and reads the saved row again by the ID the form left in drData. Fill, Shown and
 * Stored apply one column=value spec as control input, as control readings and as database values,
 * so the same spec is checked at every step.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Gm_WMS.DataAccess.DataService;
using Stone.WinBiz.BasicData;
using Stone.WinModule.BasicData;
using Stone.WinModule.MyControl;
using Xunit;

namespace Stone.WinModule.Tests
{
    /// <summary>
    /// The ten detail forms F_Factory names. Fields are written "column=value;..."; the control of a
    /// column is "txt" + the column with its first letter upper-cased; a check box takes 1/0.
    /// </summary>
    public class DetailFormsTests : UiTest
    {
        /// <summary>
        /// Each row gives the F_ suffix, the form type ShowMainDetail must return, the menu item of
        /// its list screen, the add spec and the edit spec.
        /// </summary>
        [Theory]
        [InlineData("Appconfig", "frmAppconfigDetail", "系统参数", "Code=9_001;Value=4", "Value=6")]
        [InlineData("CarModel", "frmCarModelDetail", "车型", "Code=W206;Name=C级", "Name=C级轿车")]
        [InlineData("Color", "frmColorDetail", "颜色", "Code=R1;Name=红;Memo=亮面", "Memo=哑光")]
        [InlineData("BOM", "frmBomDetail", "BOM", "CarModelCode=W206;VerCode=V1;ParentCode=P1;IsKey=1;AssyStationCode=S1;ChildCode=X1;Qty=2;Deploy=D;Feature=F;BarCode=B;Sort=3", "IsKey=0")]
        [InlineData("OptionBOM", "frmOptionBOMDetail", "选配BOM", "Code=O1;ChildCode=X1;Qty=2;Memo=m", "Qty=5")]
        [InlineData("ProdnoBase", "frmProdnoBaseDetail", "产品号", "Prodno=A100;Cartype=W206;Description=d;Voided=1", "Voided=0")]
        [InlineData("ProdnoRule1", "frmProdnoRule1Detail", "基本区规则", "cartype=W206;ruletype=基本区;FL=1;FR=0;RL=1;RR=0;code=c1;value=v1;groups=g;sort=1", "value=v2")]
        [InlineData("ColorPart", "frmColorPartDetail", "颜色零件", "ColorCode=R1;Code=X1", "Code=X2")]
        [InlineData("Part_ValidityDays", "frmPart_ValidityDaysDetail", "零件有效期", "Code=X1;ValidityDays=30", "ValidityDays=45")]
        [InlineData("FGPartSuffix", "frmFGPartSuffixDetail", "成品零件后缀", "Code=-A;Name=左", "Name=右")]
        public void AddThenEditThroughItsDetailForm(string type, string form, string menu, string fields, string edit)
        {
            F_Base fb = Fresh(type);
            // Counted before the add so the final check expects exactly one more row, whatever the
            // fresh database holds.
            int rows = fb.m_Entity.GetData().Tables[0].Rows.Count;

            frmBaseMainDetail f = Open(fb, null);
            Assert.Equal(form, f.GetType().Name);
            Fill(f, fields);
            DataRow row = Ok(f, fb);
            // Every added value must come back from the database as written. Stored turns bools
            // into 1/0 so check-box specs compare.
            foreach (string[] p in Pairs(fields)) Assert.Equal(p[1], Stored(row, p[0]));

            // Opened on the saved row, the form must already show every added value, and SetData
            // must then report true.
            f = Open(fb, row);
            foreach (string[] p in Pairs(fields)) Assert.Equal(p[1], Shown(f, p[0]));
            Assert.True(f.SetData());
            Fill(f, edit);
            DataRow edited = Ok(f, fb);
            // The edit keeps the row's ID, so the save updated the row and did not insert one,
            // which the count check below confirms.
            Assert.Equal(row["ID"], edited["ID"]);
            foreach (string[] p in Pairs(edit)) Assert.Equal(p[1], Stored(edited, p[0]));
            Assert.Equal(rows + 1, fb.m_Entity.GetData().Tables[0].Rows.Count);

            frmMain main = new frmMain();
            frmBaseMain list = Ui.Open<frmBaseMain>(main, "基础数据", menu);
            // The list screen opened from the menu must contain the row. IDs are compared as text,
            // since the grid cell and the DataRow value need not be the same type.
            Assert.Contains(list.dgrdView.Rows.Cast<DataGridViewRow>(), r => r.Cells["ID"].Value.ToString() == row["ID"].ToString());
            main.Close();
        }

        [Theory]
        [InlineData("BOM", "CarModelCode=W206;ParentCode=P1;ChildCode=X1;Qty=two;Sort=1", "数量 必须是数字！")]
        [InlineData("BOM", "CarModelCode=W206;ParentCode=P1;ChildCode=X1;Qty=2;Sort=x", "排序 必须是数字！")]
        [InlineData("OptionBOM", "Code=O1;ChildCode=X1;Qty=x", "数量 必须是数字！")]
        [InlineData("Part_ValidityDays", "Code=X1;ValidityDays=x", "有效天数 必须是数字！")]
        [InlineData("ProdnoRule1", "cartype=W206;code=c1;value=v1;sort=x", "排序号 必须是数字！")]
        [InlineData("ColorPart", "Code=X1", "颜色 不能为空！")]
        [InlineData("FGPartSuffix", "Name=左", "后缀 不能为空！")]
        public void RefusesNonNumericAndEmpty(string type, string fields, string message)
        {
            F_Base fb = Fresh(type);
            frmBaseMainDetail f = Open(fb, null);
            Fill(f, fields);
            // Queued before the click so the refusal box is answered with OK and its text
            // recorded.
            var seen = Ui.Answer(Ui.Ok);
            f.btnOK.PerformClick();
            Assert.Equal(new[] { message }, seen);
            // After the refusal the form has no OK result and the table is still empty.
            Assert.NotEqual(DialogResult.OK, f.DialogResult);
            Assert.Equal(0, fb.m_Entity.GetData().Tables[0].Rows.Count);
            f.Close();
        }

        [Fact]
        public void ColorPartPicksColorAndPart()
        {
            F_Base fb = Fresh("ColorPart");
            LocalDBService db = new LocalDBService();
            db.Exec_NonQuery("insert into [t_Color] ([Code],[Name]) values (@p0,@p1)", "R1", "红");
            db.Exec_NonQuery("insert into [t_Product] ([Code],[Name]) values (@p0,@p1)", "X1", "门板");
            frmBaseMainDetail f = Open(fb, null);
            // Acts as the user's pick. The first row's Code goes back through SelectValue, and
            // setting DialogResult closes the list with OK.
            Action<Form> pickFirst = l =>
            {
                frmBaseMain list = (frmBaseMain)l;
                list.SelectValue = list.dgrdView.Rows[0].Cells["Code"].Value.ToString();
                list.DialogResult = DialogResult.OK;
            };
            var color = Ui.Answer(pickFirst);
            Ui.Find<MySelectTextBox>(f, "txtColorCode").Controls.OfType<Button>().First().PerformClick();
            var part = Ui.Answer(pickFirst);
            Ui.Find<MySelectTextBox>(f, "txtCode").Controls.OfType<Button>().First().PerformClick();
            // The two pickers must be the 颜色 list and then the 存货档案 list, and each pick must land
            // in its box.
            Assert.Equal(new[] { "颜色", "存货档案" }, color.Concat(part));
            Assert.Equal("R1", Shown(f, "ColorCode"));
            Assert.Equal("X1", Shown(f, "Code"));
            f.Close();
        }

        [Theory]
        [InlineData("产品号", "t_ProdnoBase", "Prodno")]
        [InlineData("BOM", "t_Bom", "ParentCode")]
        public void QuickSearchFindsRowsByTheirCode(string menu, string table, string column)
        {
            Ui.ResetDb();
            new LocalDBService().Exec_NonQuery("insert into [" + table + "] ([" + column + "]) values ('A100'),('B200')");
            frmMain main = new frmMain();
            frmBaseMain list = Ui.Open<frmBaseMain>(main, "基础数据", menu);
            var seen = Ui.Answer(Ui.Ok);
            list.txtCode.Text = "B2";
            list.btnSerach.PerformClick();
            // No message box may appear, and only B200 matches the prefix B2.
            Assert.Empty(seen);
            Assert.Equal("B200", list.dgrdView.Rows.Cast<DataGridViewRow>().Single().Cells[column].Value);
        }

        static F_Base Fresh(string type)
        {
            Ui.ResetDb();
            new LocalDBService().Exec_NonQuery("insert into [t_CarType] ([Code],[Name]) values (@p0,@p1)", "W206", "C");
            // F_ plus the type is looked up in the assembly that defines F_Base. For an unknown
            // type GetType gives null, and CreateInstance then throws.
            return (F_Base)Activator.CreateInstance(typeof(F_Base).Assembly.GetType("Stone.WinBiz.BasicData.F_" + type));
        }

        static frmBaseMainDetail Open(F_Base fb, DataRow dr)
        {
            frmBaseMainDetail f = F_Factory.ShowMainDetail(fb);
            f.drData = dr;
            // Shown without blocking, and DoEvents runs the messages this queued before the test
            // reads the controls.
            f.Show();
            Application.DoEvents();
            return f;
        }

        static DataRow Ok(frmBaseMainDetail f, F_Base fb)
        {
            f.btnOK.PerformClick();
            Assert.Equal(DialogResult.OK, f.DialogResult);
            f.Close();
            // After OK, drData must hold the saved row's ID, even for an add that started with
            // null. The row is read fresh through the entity's GetData filter.
            return fb.m_Entity.GetData("[ID]=" + f.drData["ID"]).Tables[0].Rows[0];
        }

        static string[][] Pairs(string spec)
        {
            return spec.Split(';').Select(p => p.Split('=')).ToArray();
        }

        static Control Box(Form f, string column)
        {
            // For example, the column cartype gives txtCartype and Code gives txtCode. An empty
            // column name throws on column[0].
            return Ui.Find<Control>(f, "txt" + char.ToUpper(column[0]) + column.Substring(1));
        }

        /// <summary>Types the values in; a read-only box must already show its value.</summary>
        static void Fill(Form f, string spec)
        {
            foreach (string[] p in Pairs(spec))
            {
                Control c = Box(f, p[0]);
                if (c is CheckBox) ((CheckBox)c).Checked = p[1] == "1";
                else if (c is ComboBox) ((ComboBox)c).SelectedValue = p[1];
                else if (c is TextBox && ((TextBox)c).ReadOnly) Assert.Equal(p[1], c.Text);
                else c.Text = p[1];
            }
        }

        static string Shown(Form f, string column)
        {
            Control c = Box(f, column);
            if (c is CheckBox) return ((CheckBox)c).Checked ? "1" : "0";
            // A combo is read by SelectedValue, as Fill sets it, and a null value reads as "".
            if (c is ComboBox) return Convert.ToString(((ComboBox)c).SelectedValue);
            return c.Text;
        }

        static string Stored(DataRow row, string column)
        {
            object v = row[column];
            // Bools become 1/0 to match check-box specs, and a DBNull reads as "".
            return v is bool ? ((bool)v ? "1" : "0") : v.ToString();
        }
    }
}
