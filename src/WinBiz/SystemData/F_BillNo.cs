using System;
using Gm_WMS.DataAccess.DataService;

namespace Stone.WinBiz.SystemData
{
    /// <summary>
    /// 单据号计数器
    /// </summary>
    public class F_BillNo
    {
        public static string GetBillNo(LocalDBService db, string key, int length)
        {
            throw new NotImplementedException();
        }

        public static void CancelBillNo(LocalDBService db, string key)
        {
            throw new NotImplementedException();
        }
    }
}
