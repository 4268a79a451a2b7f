/*
 * Keeps one counter per key in t_BillNo. Counters are read and written on the caller's connection,
 * so both taking and returning a number commit or roll back with the caller's transaction.
 */
using System;
using System.Data;
using Gm_WMS.DataAccess.DataService;

namespace Stone.WinBiz.SystemData
{
    /// <summary>
    /// 单据号计数器：t_BillNo 中每个 key 一行，在调用方的事务中取号和退号。
    /// </summary>
    public class F_BillNo
    {
        /// <summary>
        /// 取 key 的下一个号，前面补 0 到 length 位
        /// </summary>
        public static string GetBillNo(LocalDBService db, string key, int length)
        {
            DataTable dt = db.Exec_DataSet("select [Value] from [t_BillNo] where [Code]=@p0", key).Tables[0];
            int value = 1;
            // The first use of a key inserts 1, and each later call adds 1 to the stored value.
            if (dt.Rows.Count == 0)
            {
                db.Exec_NonQuery("insert into [t_BillNo] ([Code],[Value]) values (@p0,@p1)", key, value);
            }
            else
            {
                value = Convert.ToInt32(dt.Rows[0]["Value"]) + 1;
                db.Exec_NonQuery("update [t_BillNo] set [Value]=@p1 where [Code]=@p0", key, value);
            }
            // Example: value 7 with length 3 gives 007; PadLeft never truncates, so a value of
            // 1000 stays 1000.
            return value.ToString().PadLeft(length, '0');
        }

        /// <summary>
        /// 退回 key 的最后一个号，下次取号时重新使用
        /// </summary>
        public static void CancelBillNo(LocalDBService db, string key)
        {
            // Decrements only while Value is above 0, so a counter never goes negative; an unknown
            // key changes nothing.
            db.Exec_NonQuery("update [t_BillNo] set [Value]=[Value]-1 where [Code]=@p0 and [Value]>0", key);
        }
    }
}
