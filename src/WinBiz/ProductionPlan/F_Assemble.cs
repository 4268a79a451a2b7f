/*
 * List definition for assembly bills over t_JIS_Assemble, plus a static Print that turns one
 * bill's rows into text lines for MyPrint.Print. Print does not use the list state; the caller
 * passes the rows and the bill number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Stone.Common;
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
            // F_Plan.ReleasePlan writes these rows with IsPrint and IsInsert set to 0.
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
        /// 打印装配单：单据号，其后按要货时间每行一条（排序号、生产号、零件号、描述、车型）
        /// </summary>
        public static void Print(DataTable dt, string billNo)
        {
            List<string> lines = new List<string>();
            lines.Add("单据号：" + billNo);
            lines.Add("排序号  生产号  零件号  描述  车型");
            // Select with an empty filter returns all rows, sorted by assemblyDate ascending,
            // without changing dt's own order.
            foreach (DataRow dr in dt.Select("", "[assemblyDate] asc"))
            {
                // Values are joined as text, and a DBNull value prints as empty.
                lines.Add(dr["sequenceNumber"] + "  " + dr["productionNumber"] + "  " + dr["itemNumber"] + "  "
                    + dr["description"] + "  " + dr["CarModelCode"]);
            }
            MyPrint.Print("装配序列单", lines);
        }
    }
}
