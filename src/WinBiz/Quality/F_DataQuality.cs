/*
 * List definition for quality records: reads t_Quality, saves through Entity_t_Quality, and shows
 * eight columns, from production and part numbers to state, defect reason, responsibility and
 * time.
 */
using Stone.Entity;
using Stone.WinBiz.BasicData;

namespace Stone.WinBiz.Quality
{
    /// <summary>
    /// 质量数据
    /// </summary>
    public class F_DataQuality : F_Base
    {
        public F_DataQuality()
        {
            type = "DataQuality";
            Title = "质量数据";
            m_Entity = new Entity_t_Quality();
            ViewName = "t_Quality";
            Columns = new string[,] {
                { "productionNumber", "生产号" },
                { "itemNumber", "零件号" },
                { "description", "描述" },
                { "CarModelCode", "车型" },
                { "State", "状态" },
                { "Reason", "缺陷类型" },
                { "Responsibility", "责任方" },
                { "AddTime", "时间" }
            };
        }
    }
}
