/*
 * List definition for inventory items: shows eleven columns from the v_Product view, including
 * name columns such as TypeName and UnitName, and saves through Entity_t_Product.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// 存货档案
    /// </summary>
    public class F_Product : F_Base
    {
        public F_Product()
        {
            type = "Product";
            Title = "存货档案";
            m_Entity = new Entity_t_Product();
            ViewName = "v_Product";
            // Only TubeSensor gets an English header; any column that v_Product does not return is
            // skipped when the list is shown.
            Columns = new string[,] {
                { "Code", "存货代码" },
                { "Name", "存货名称" },
                { "Model", "规格型号" },
                { "TypeName", "存货分类" },
                { "UnitName", "单位" },
                { "CarModelName", "车型" },
                { "ColorName", "颜色" },
                { "Deploy", "配置" },
                { "LocationCode", "亮灯库位" },
                { "Exclude", "排除零件号" },
                { "TubeSensor", "Tube Sensor" }
            };
        }
    }
}
