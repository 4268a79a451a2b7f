// SQL Server stand-in over SQLite: the command, which rewrites the T-SQL forms the program sends
// into SQLite's and binds bool parameters as 1/0 and DateTime parameters as "yyyy-MM-dd HH:mm:ss" text.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class StandInCommand : DbCommand
    {
        internal readonly SqliteCommand Inner = new SqliteCommand();
        private StandInConnection connection;
        private StandInTransaction transaction;
        private string commandText = "";

        /// <summary>Keeps the T-SQL as given; SQLite gets the rewritten text.</summary>
        public override string CommandText
        {
            get { return commandText; }
            // SqlCommand sends the text to the server as set, but here SQLite runs the rewritten
            // text: "select top 5 * from T" runs as "select * from T limit 5". The getter still
            // returns the T-SQL as set.
            set { commandText = value ?? ""; Inner.CommandText = TSql.Rewrite(commandText); }
        }

        public override int CommandTimeout { get { return Inner.CommandTimeout; } set { Inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return Inner.CommandType; } set { Inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return Inner.UpdatedRowSource; } set { Inner.UpdatedRowSource = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return Inner.Parameters; } }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = (StandInConnection)value;
                Inner.Connection = connection == null ? null : connection.Inner;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set
            {
                transaction = (StandInTransaction)value;
                Inner.Transaction = transaction == null ? null : transaction.Inner;
            }
        }

        public override void Cancel() { Inner.Cancel(); }
        public override void Prepare() { Inner.Prepare(); }
        protected override DbParameter CreateDbParameter() { return Inner.CreateParameter(); }
        public override int ExecuteNonQuery() { BindValues(); return Inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { BindValues(); return Inner.ExecuteScalar(); }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            BindValues();
            return Inner.ExecuteReader(behavior);
        }

        private void BindValues()
        {
            foreach (SqliteParameter p in Inner.Parameters)
            {
                if (p.Value is bool) { p.DbType = DbType.Int32; p.Value = (bool)p.Value ? 1 : 0; }
                // DateTime parameters are bound as invariant text to whole seconds, so fractions
                // of a second are dropped. SqlCommand sends them to SQL Server as date-time values
                // that keep fractions of a second.
                if (p.Value is DateTime) { p.DbType = DbType.String; p.Value = TSql.Text((DateTime)p.Value); }
            }
        }

        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>The text rewrites from T-SQL to SQLite.</summary>
    internal static class TSql
    {
        internal static string Text(DateTime value, string format = "yyyy-MM-dd HH:mm:ss")
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
        private static readonly Regex Top = new Regex(@"\bselect\s+top\s*\(?\s*(\d+)\s*\)?\s", Options);
        private static readonly Regex IsNull = new Regex(@"\bisnull\s*\(", Options);
        private static readonly Regex ScopeIdentity = new Regex(@"\bscope_identity\s*\(\s*\)", Options);
        private static readonly Regex Identity = new Regex(@"\bint\s+identity\s*\(\s*1\s*,\s*1\s*\)\s*(not\s+null\s+)?primary\s+key", Options);
        private static readonly Regex DefaultGetDate = new Regex(@"\bdefault\s*(\(\s*getdate\s*\(\s*\)\s*\)|getdate\s*\(\s*\))", Options);
        private static readonly Regex Max = new Regex(@"\(\s*max\s*\)", Options);

        internal static string Rewrite(string sql)
        {
            sql = IsNull.Replace(sql, "IFNULL(");
            sql = ScopeIdentity.Replace(sql, "last_insert_rowid()");
            sql = Identity.Replace(sql, "integer primary key autoincrement");
            sql = DefaultGetDate.Replace(sql, "default (datetime('now','localtime'))");
            sql = Max.Replace(sql, "");
            for (Match m = Top.Match(sql); m.Success; m = Top.Match(sql))
            {
                int end = sql.IndexOf(';', m.Index);
                if (end < 0) end = sql.Length;
                string rest = sql.Substring(m.Index + m.Length, end - m.Index - m.Length).TrimEnd();
                sql = sql.Substring(0, m.Index) + "select " + rest + " limit " + m.Groups[1].Value + sql.Substring(end);
            }
            return sql;
        }
    }
}
