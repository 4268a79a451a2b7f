/*
 * Inherits everything from frmCarModelDetail, changing only the first label's text and the window
 * title.
 */
namespace Stone.WinModule.BasicData
{
    /// <summary>
    /// 成品零件后缀明细：与车型明细同为编号、名称两个字段，编号为后缀
    /// </summary>
    public class frmFGPartSuffixDetail : frmCarModelDetail
    {
        public frmFGPartSuffixDetail()
        {
            Controls["label1"].Text = "后缀：";
            Text = "成品零件后缀明细";
        }
    }
}
