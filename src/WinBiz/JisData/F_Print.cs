using System;
using System.Data;
using Stone.Entity;

namespace Stone.WinBiz.JisData
{
    /// <summary>
    /// 打印序列单
    /// </summary>
    public class F_Print
    {
        public static void Print(EntityBase t_AJIS, DataTable dtData, string taskNo, string field, string positionName, int packageQty)
        {
            throw new NotImplementedException();
        }
    }
}
