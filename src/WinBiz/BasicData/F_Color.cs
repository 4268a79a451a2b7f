/*
 * List definition for colors: reads t_Color, saves through Entity_t_Color, and shows Code, Name
 * and Memo in that order.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// 颜色
    /// </summary>
    public class F_Color : F_Base
    {
        public F_Color()
        {
            type = "Color";
            Title = "颜色";
            m_Entity = new Entity_t_Color();
            ViewName = "t_Color";
            Columns = new string[,] {
                { "Code", "编号" },
                { "Name", "名称" },
                { "Memo", "备注" }
            };
        }
    }
}
