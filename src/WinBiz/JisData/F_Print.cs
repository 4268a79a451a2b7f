/*
 * Builds the text lines of one position's JIS sequence sheet and passes them to MyPrint.Print,
 * with the position name in the title.
 */
using System.Collections.Generic;
using System.Data;
using Stone.Common;
using Stone.Entity;

namespace Stone.WinBiz.JisData
{
    /// <summary>
    /// 打印序列单
    /// </summary>
    public class F_Print
    {
        /// <summary>
        /// 打印一个位置的序列单：位置、任务号，按顺序每行箱内序号、序列号、生产号和该位置（field）的零件号，最后是数量/装箱数
        /// </summary>
        public static void Print(EntityBase t_AJIS, DataTable dtData, string taskNo, string field, string positionName, int packageQty)
        {
            List<string> lines = new List<string>();
            lines.Add("任务号：" + taskNo);
            lines.Add("序号  序列号  生产号  零件号");
            foreach (DataRow dr in dtData.Rows)
            {
                // field picks that position's part-number column, for example FLProdNo, and rows
                // print in dtData's current order.
                lines.Add(string.Format("{0}  {1}  {2}  {3}", dr["RunningNo"], dr["SequenceNo"], dr["ProductionNo"], dr[field]));
            }
            // Example: 12 rows with packageQty 20 print 数量：12/20.
            lines.Add(string.Format("数量：{0}/{1}", dtData.Rows.Count, packageQty));
            MyPrint.Print("JIS序列单 " + positionName, lines);
        }
    }
}
