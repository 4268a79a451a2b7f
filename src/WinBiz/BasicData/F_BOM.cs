/*
 * List definition for BOM lines: reads the v_Bom view but saves through Entity_t_Bom, and shows
 * twelve columns in the order given.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// BOM
    /// </summary>
    public class F_BOM : F_Base
    {
        public F_BOM()
        {
            type = "BOM";
            Title = "BOM";
            m_Entity = new Entity_t_Bom();
            ViewName = "v_Bom";
            // The row order here becomes each column's DisplayIndex; F_Base.SetColumns skips any
            // column the view does not return.
            Columns = new string[,] {
                { "CarModelCode", "车型" },
                { "VerCode", "版本" },
                { "ParentCode", "父件" },
                { "IsKey", "关键件" },
                { "AssyStationCode", "工位" },
                { "ChildCode", "零件号" },
                { "ChildName", "零件" },
                { "Qty", "数量" },
                { "Deploy", "配置" },
                { "Feature", "特征" },
                { "BarCode", "条码" },
                { "Sort", "排序" }
            };
        }
    }
}
