using System;
using System.Data;
using Stone.Entity;
using Stone.WinBiz.BasicData;

namespace Stone.WinBiz.ProductionPlan
{
    /// <summary>
    /// 装配单
    /// </summary>
    public class F_Assemble : F_Base
    {
        public F_Assemble()
        {
            type = "Assemble";
            Title = "装配单";
            m_Entity = new Entity_t_JIS_Assemble();
            ViewName = "t_JIS_Assemble";
            Columns = new string[,] {
                { "BillNo", "单据号" },
                { "productionNumber", "生产号" },
                { "itemNumber", "零件号" },
                { "description", "描述" },
                { "quantity", "数量" },
                { "sequenceNumber", "排序号" },
                { "assemblyDate", "要货时间" },
                { "CarModelCode", "车型" },
                { "IsPrint", "已打印" },
                { "PrintTime", "打印时间" },
                { "IsInsert", "插单" }
            };
        }

        /// <summary>
        /// 打印装配单
        /// </summary>
        public static void Print(DataTable dt, string billNo)
        {
            throw new NotImplementedException();
        }
    }
}
