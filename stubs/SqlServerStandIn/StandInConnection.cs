// SQL Server stand-in over SQLite: the connection ("Data Source=<file>;Schema=<sql file>") and the T-SQL
// scalar functions getdate(), CONVERT(type, value[, style]) and varchar(n) registered on SQLite.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Database is always "main" here, whatever the connection string names, while
    /// SqlConnection.Database reports the name of the database the connection uses.
    /// </summary>
    public sealed class StandInConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();
        private string connectionString = "";
        private string dataSource = "";
        private string schemaFile;

        static StandInConnection()
        {
            SqliteFunction.RegisterFunction(typeof(GetDateFunction));
            SqliteFunction.RegisterFunction(typeof(ConvertFunction));
            SqliteFunction.RegisterFunction(typeof(VarcharFunction));
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = connectionString;
                schemaFile = builder.ContainsKey("Schema") ? FullPath((string)builder["Schema"]) : null;
                builder.Remove("Schema");
                dataSource = builder.ContainsKey("Data Source") ? (string)builder["Data Source"] : "";
                if (dataSource != ":memory:") builder["Data Source"] = dataSource = FullPath(dataSource);
                Inner.ConnectionString = builder.ConnectionString;
            }
        }

        private static string FullPath(string path)
        {
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path));
        }

        public override string Database { get { return "main"; } }
        public override string DataSource { get { return dataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        protected override DbProviderFactory DbProviderFactory { get { return StandInFactory.Instance; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Close() { Inner.Close(); }

        protected override DbCommand CreateDbCommand() { return new StandInCommand { Connection = this }; }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new StandInTransaction(this, Inner.BeginTransaction(isolationLevel));
        }

        /// <summary>Opens the SQLite file; a missing file is created and the schema script is run in it.</summary>
        public override void Open()
        {
            bool isNew = dataSource == ":memory:" || !File.Exists(dataSource);
            Inner.Open();
            if (!isNew || schemaFile == null) return;
            try
            {
                using (SqliteTransaction tx = Inner.BeginTransaction())
                {
                    foreach (string statement in File.ReadAllText(schemaFile).Split(';'))
                    {
                        string sql = TSql.Rewrite(statement).Trim();
                        if (sql.Length == 0) continue;
                        using (SqliteCommand cmd = new SqliteCommand(sql, Inner, tx)) cmd.ExecuteNonQuery();
                    }
                    tx.Commit();
                }
            }
            catch
            {
                Inner.Close();
                if (dataSource != ":memory:") File.Delete(dataSource);
                throw;
            }
        }

        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>getdate(): local now as "yyyy-MM-dd HH:mm:ss".</summary>
    [SqliteFunction(Name = "getdate", Arguments = 0, FuncType = FunctionType.Scalar)]
    public sealed class GetDateFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return TSql.Text(DateTime.Now);
        }
    }

    /// <summary>CONVERT(type, value[, style]): style 23 gives "yyyy-MM-dd", 120 "yyyy-MM-dd HH:mm:ss", none the value as text.</summary>
    [SqliteFunction(Name = "convert", Arguments = -1, FuncType = FunctionType.Scalar)]
    public sealed class ConvertFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            object value = args.Length > 1 ? args[1] : null;
            if (value == null || value is DBNull) return null;
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            int style = args.Length > 2 && !(args[2] is DBNull) ? Convert.ToInt32(args[2]) : 0;
            // Styles other than 23 and 120, including no style, return the value's text unchanged,
            // while SQL Server formats a date differently for each style. The n of varchar(n) is
            // ignored, so the text is never cut to n characters, while SQL Server truncates to n.
            if (style != 23 && style != 120) return text;
            DateTime date;
            if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return style == 23 ? TSql.Text(date, "yyyy-MM-dd") : TSql.Text(date);
            int length = style == 23 ? 10 : 19;
            return text.Length > length ? text.Substring(0, length) : text;
        }
    }

    /// <summary>varchar(n): only the type argument of CONVERT, so its value does not matter.</summary>
    [SqliteFunction(Name = "varchar", Arguments = -1, FuncType = FunctionType.Scalar)]
    public sealed class VarcharFunction : SqliteFunction
    {
        public override object Invoke(object[] args) { return null; }
    }
}
