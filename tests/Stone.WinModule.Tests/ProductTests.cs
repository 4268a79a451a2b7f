using System.Linq;
using System.Windows.Forms;
using Stone.Entity;
using Stone.WinModule.BasicData;
using Xunit;

namespace Stone.WinModule.Tests
{
    public class ProductTests
    {
        [Fact]
        public void EditWithoutSelectionIsRefused()
        {
            Ui.ResetDb();
            frmMain main = new frmMain();
            frmProduct frm = Ui.Open<frmProduct>(main, "基础数据", "存货档案");
            var seen = Ui.Answer(Ui.Ok);
            frm.tlbEdit.PerformClick();
            Assert.Equal(new[] { "请选择一条记录" }, seen);
            main.Close();
        }
    }
}
