/*
 * List definition for units: reads and saves t_Unit, and shows only Code and Name.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// 单位
    /// </summary>
    public class F_Unit : F_Base
    {
        public F_Unit()
        {
            type = "Unit";
            Title = "单位";
            m_Entity = new Entity_t_Unit();
            ViewName = "t_Unit";
            Columns = new string[,] {
                { "Code", "编号" },
                { "Name", "名称" }
            };
        }
    }
}
