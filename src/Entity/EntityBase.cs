/*
 * Builds SQL for one table named by TableName and runs it through the LocalDBService passed in or
 * created for the instance. Row-based Add and Edit send values as @p parameters, numbered in
 * column order. The string-based GetData, Edit and Del put the caller's text into the statement as
 * it is. Every call goes through the same db, so work joins any transaction begun on it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Gm_WMS.DataAccess.DataService;

namespace Stone.Entity
{
    /// <summary>
    /// 一张表（或视图）的数据访问。用同一个 LocalDBService 建立的实体共用它的事务。
    /// 由 DataRow 生成的 SQL 以参数传值。
    /// </summary>
    public class EntityBase
    {
        public string TableName = "";
        protected LocalDBService db;

        public EntityBase()
            : this(new LocalDBService())
        {
        }

        public EntityBase(LocalDBService db)
        {
            this.db = db;
        }

        /// <summary>
        /// 只有列结构的空表，用来 NewRow
        /// </summary>
        public DataTable Table
        {
            // top 0 returns the columns with no rows; the result is a fresh empty table on each
            // read.
            get { return GetData("top 0 *", "1=1", "").Tables[0]; }
        }

        public DataSet GetData()
        {
            return GetData("1=1");
        }

        public DataSet GetData(string where)
        {
            return GetData("", where, "");
        }

        public DataSet GetData(string fields, string where, string order)
        {
            // An empty fields string selects *, and order is added only when not empty.
            // GetData("ID,Name", "Code='A'", "ID") gives select ID,Name from [t] where Code='A'
            // order by ID.
            string sql = "select " + (fields == "" ? "*" : fields) + " from [" + TableName + "] where " + where;
            if (order != "") sql += " order by " + order;
            return db.Exec_DataSet(sql);
        }

        /// <summary>
        /// 新增一行，返回保存后的行（带新的 ID）
        /// </summary>
        public DataRow Add(DataRow dr)
        {
            List<string> fields = new List<string>();
            List<string> names = new List<string>();
            List<object> values = new List<object>();
            foreach (DataColumn col in dr.Table.Columns)
            {
                // ID and null columns are left out so the database fills them. Parameter numbers
                // follow values.Count, so skipped columns leave no gaps: with ID, Code and a null
                // Name, the SQL is insert into [t] ([Code]) values (@p0).
                if (col.ColumnName == "ID" || dr.IsNull(col)) continue;
                fields.Add("[" + col.ColumnName + "]");
                names.Add("@p" + values.Count);
                values.Add(dr[col]);
            }
            string sql = "insert into [" + TableName + "] (" + string.Join(",", fields.ToArray()) + ") values ("
                + string.Join(",", names.ToArray()) + "); select * from [" + TableName + "] where [ID]=SCOPE_IDENTITY()";
            // The insert returns no result set, so Tables[0] holds the row read back by
            // SCOPE_IDENTITY, with its new ID and any database defaults.
            return db.Exec_DataSet(sql, values.ToArray()).Tables[0].Rows[0];
        }

        /// <summary>
        /// 按 ID 保存一行的所有列
        /// </summary>
        public void Edit(DataRow dr)
        {
            List<string> sets = new List<string>();
            List<object> values = new List<object>();
            foreach (DataColumn col in dr.Table.Columns)
            {
                if (col.ColumnName == "ID") continue;
                // Every column except ID is written, nulls included, so the whole stored row is
                // replaced by this DataRow.
                sets.Add("[" + col.ColumnName + "]=@p" + values.Count);
                values.Add(dr[col]);
            }
            // ID is bound last. With three other columns, the sets use @p0 to @p2 and the where
            // clause uses @p3.
            values.Add(dr["ID"]);
            db.Exec_NonQuery("update [" + TableName + "] set " + string.Join(",", sets.ToArray()) + " where [ID]=@p" + (values.Count - 1), values.ToArray());
        }

        public void Edit(string set, string where)
        {
            db.Exec_NonQuery("update [" + TableName + "] set " + set + " where " + where);
        }

        public void Del(string where)
        {
            db.Exec_NonQuery("delete from [" + TableName + "] where " + where);
        }
    }
}
