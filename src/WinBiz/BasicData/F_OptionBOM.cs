/*
 * List definition for optional BOM lines: reads t_OptionBOM and shows the BOM code, child part,
 * quantity and memo, in that order.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// 选配BOM
    /// </summary>
    public class F_OptionBOM : F_Base
    {
        public F_OptionBOM()
        {
            type = "OptionBOM";
            Title = "选配BOM";
            m_Entity = new Entity_t_OptionBOM();
            ViewName = "t_OptionBOM";
            Columns = new string[,] {
                { "Code", "选配BOM" },
                { "ChildCode", "零件号" },
                { "Qty", "数量" },
                { "Memo", "备注" }
            };
        }
    }
}
