/*
 * Releases planned EDI rows as one bill within one database transaction. ReleasePlan takes a
 * day-based number from F_BillNo on the same connection, copies dtMajor into t_JIS_Assemble and
 * dtAll into t_JIS_List through NewBillRow, and deletes each dtAll row from t_Edi_Planned. A
 * failure rolls everything back, including the number taken.
 */
using System;
using System.Data;
using Gm_WMS.DataAccess.DataService;
using Stone.Common;
using Stone.Entity;
using Stone.WinBiz.SystemData;

namespace Stone.WinBiz.ProductionPlan
{
    /// <summary>
    /// 计划发布
    /// </summary>
    public class F_Plan
    {
        /// <summary>
        /// 在一个事务中发布：单据号为 yyyyMMdd + 当天 3 位流水号；dtMajor 每行写一行 t_JIS_Assemble，
        /// dtAll 写入零件清单 t_JIS_List，并从 t_Edi_Planned 中删除 dtAll 的行；
        /// 某行已不在 t_Edi_Planned 中（已发布过）时整个发布回滚。
        /// </summary>
        public static void ReleasePlan(DataTable dtMajor, DataTable dtAll)
        {
            // The server date keeps the bill prefix independent of the client's clock.
            string date = MyDateTime.GetServerDateTime().ToString("yyyyMMdd");
            LocalDBService db = new LocalDBService();
            try
            {
                // The transaction starts before the number is taken, so the counter update commits
                // or rolls back together with the bill.
                db.BeginTrans();

                // Example: if today's counter stands at 4, it becomes 5, and the bill number is
                // the eight date digits followed by 005.
                string BillNo = date + F_BillNo.GetBillNo(db, date, 3);

                Entity_t_JIS_Assemble assemble = new Entity_t_JIS_Assemble(db);
                DataTable dtAssemble = assemble.Table;
                foreach (DataRow dr in dtMajor.Rows)
                {
                    DataRow drNew = NewBillRow(dtAssemble, dr, BillNo);
                    // Every status flag starts at 0 on a new bill.
                    drNew["IsPrint"] = 0;
                    drNew["IsAssemble"] = 0;
                    drNew["IsInsert"] = 0;
                    drNew["IsScan"] = 0;
                    drNew["IsCheck"] = 0;
                    drNew["IsOnline"] = 0;
                    assemble.Add(drNew);
                }

                Entity_t_JIS_List list = new Entity_t_JIS_List(db);
                DataTable dtList = list.Table;
                foreach (DataRow dr in dtAll.Rows)
                {
                    list.Add(NewBillRow(dtList, dr, BillNo));

                    // Zero rows deleted means an earlier release already took this row; throwing
                    // rolls back every insert and the bill number.
                    if (db.Exec_NonQuery("delete from [t_Edi_Planned] where [ID]=@p0", dr["ID"]) == 0)
                        throw new Exception("计划已发布，请重新查询");
                }

                db.Commit();
            }
            catch
            {
                // throw; rethrows the original exception once the rollback is done.
                db.Rollback();
                throw;
            }
            finally
            {
                // Runs after both commit and rollback.
                db.EndTrans();
            }
        }

        /// <summary>
        /// target 的新行：取 source 中同名的列（ID 除外），BillNo 为本次单据号
        /// </summary>
        private static DataRow NewBillRow(DataTable target, DataRow source, string BillNo)
        {
            DataRow drNew = target.NewRow();
            foreach (DataColumn col in source.Table.Columns)
            {
                // ID is never copied, columns missing from target are ignored, and any unset
                // column keeps its default.
                if (col.ColumnName != "ID" && target.Columns.Contains(col.ColumnName))
                    drNew[col.ColumnName] = source[col];
            }
            // Set after the copy, so a BillNo column in source cannot override it.
            drNew["BillNo"] = BillNo;
            return drNew;
        }
    }
}
