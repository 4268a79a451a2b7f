using System.Windows.Forms;

namespace Stone.WinModule.JisData
{
    public class frmPackageQty : Form
    {
        public TextBox txtPackageQty = new TextBox();
        public int PackageQty = 0;
    }
}
