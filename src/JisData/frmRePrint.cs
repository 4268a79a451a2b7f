using System.Windows.Forms;

namespace Stone.WinModule.JisData
{
    public class frmRePrint : Form
    {
        public CheckedListBox chkList = new CheckedListBox();
    }
}
