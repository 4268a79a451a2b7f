/*
 * List definition for locations: reads t_Location through F_Base, saves through Entity_t_Location,
 * and shows only Code and Name.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// 亮灯库位
    /// </summary>
    public class F_Location : F_Base
    {
        public F_Location()
        {
            type = "Location";
            Title = "亮灯库位";
            m_Entity = new Entity_t_Location();
            ViewName = "t_Location";
            Columns = new string[,] {
                { "Code", "编号" },
                { "Name", "名称" }
            };
        }
    }
}
