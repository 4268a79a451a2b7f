/*
 * Extends the WinForms Form with one settable TabText string and nothing else.
 */
using System.Windows.Forms;

namespace Stone.WinModule
{
    /// <summary>
    /// 所有界面的基类：主窗口中的一页，TabText 是页签上的文字。
    /// </summary>
    public class frmBase : Form
    {
        public string TabText { get; set; }
    }
}
