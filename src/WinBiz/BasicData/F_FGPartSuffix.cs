/*
 * List definition for finished part suffixes: reads t_FGPartSuffix and shows the Code column,
 * headed as the suffix, followed by Name.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// 成品零件后缀
    /// </summary>
    public class F_FGPartSuffix : F_Base
    {
        public F_FGPartSuffix()
        {
            type = "FGPartSuffix";
            Title = "成品零件后缀";
            m_Entity = new Entity_t_FGPartSuffix();
            ViewName = "t_FGPartSuffix";
            Columns = new string[,] {
                { "Code", "后缀" },
                { "Name", "名称" }
            };
        }
    }
}
