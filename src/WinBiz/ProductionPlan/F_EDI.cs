using System.Data;
using Gm_WMS.DataAccess.DataService;

namespace Stone.WinBiz.ProductionPlan
{
    /// <summary>
    /// EDI 计划数据（t_Edi_Planned 由程序外的 EDI 接收写入）
    /// </summary>
    public class F_EDI
    {
        public static DataSet GetData(string sql)
        {
            return new LocalDBService().Exec_DataSet(sql);
        }
    }
}
