/*
 * Runs SQL against the LocalDB connection string, through whatever provider factory its
 * ProviderName names. Each instance owns one connection. Exec_DataSet and Exec_NonQuery open and
 * close it only if it was closed, so after BeginTrans it stays open and every command joins the
 * transaction. The expected order is BeginTrans, the commands, then Commit or Rollback, then
 * EndTrans to close the connection.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Gm_WMS.DataAccess.DataService
{
    /// <summary>
    /// 本地数据库：App.config 中 LocalDB 的连接。开启事务后，用它建立的实体共用这个事务。
    /// </summary>
    public class LocalDBService
    {
        private DbProviderFactory factory;
        private DbConnection conn;
        private DbTransaction trans;

        public LocalDBService()
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["LocalDB"];
            factory = DbProviderFactories.GetFactory(setting.ProviderName);
            conn = factory.CreateConnection();
            conn.ConnectionString = setting.ConnectionString;
        }

        private DbCommand CreateCommand(string sql, object[] values)
        {
            DbCommand cmd = factory.CreateCommand();
            cmd.Connection = conn;
            cmd.Transaction = trans;
            cmd.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter p = factory.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = values[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        /// <summary>
        /// 执行查询；values 依次绑定为 @p0, @p1 ...
        /// </summary>
        public DataSet Exec_DataSet(string sql, params object[] values)
        {
            DataSet ds = new DataSet();
            // Remembers whether the connection was already open, so a call made inside a
            // transaction does not close the shared connection.
            bool open = conn.State == ConnectionState.Open;
            try
            {
                if (!open) conn.Open();
                DbDataAdapter da = factory.CreateDataAdapter();
                da.SelectCommand = CreateCommand(sql, values);
                da.Fill(ds);
            }
            finally
            {
                if (!open) conn.Close();
            }
            return ds;
        }

        public int Exec_NonQuery(string sql, params object[] values)
        {
            bool open = conn.State == ConnectionState.Open;
            try
            {
                if (!open) conn.Open();
                return CreateCommand(sql, values).ExecuteNonQuery();
            }
            finally
            {
                if (!open) conn.Close();
            }
        }

        public void BeginTrans()
        {
            if (conn.State != ConnectionState.Open) conn.Open();
            // The connection stays open from here until EndTrans.
            trans = conn.BeginTransaction();
        }

        public void Commit()
        {
            trans.Commit();
            // Clearing trans lets later commands run outside the transaction on the same open
            // connection.
            trans = null;
        }

        public void Rollback()
        {
            // Does nothing when no transaction is active.
            if (trans != null) trans.Rollback();
            trans = null;
        }

        /// <summary>
        /// 结束事务并关闭连接
        /// </summary>
        public void EndTrans()
        {
            trans = null;
            conn.Close();
        }
    }
}
