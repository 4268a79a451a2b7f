/*
 * List definition for car models: reads and saves t_CarModel, and shows only the Code and Name
 * columns with their headers.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// 车型
    /// </summary>
    public class F_CarModel : F_Base
    {
        public F_CarModel()
        {
            type = "CarModel";
            Title = "车型";
            m_Entity = new Entity_t_CarModel();
            ViewName = "t_CarModel";
            Columns = new string[,] {
                { "Code", "编号" },
                { "Name", "名称" }
            };
        }
    }
}
