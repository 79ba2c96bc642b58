// Stands in for SQL Server, which can't be had on these machines: an ADO.NET provider whose
// commands rewrite the T-SQL they are given into MariaDB's dialect and hand it on to MySqlConnector.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn
{
    /// <summary>
    /// Only connections and data adapters are made here; CreateCommand, CreateParameter and the
    /// rest keep DbProviderFactory's defaults, which return null, whereas SqlClientFactory returns
    /// a SqlCommand, a SqlParameter and so on.
    /// </summary>
    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        public override DbConnection CreateConnection() { return new StandInConnection(); }

        public override DbDataAdapter CreateDataAdapter() { return new StandInDataAdapter(); }
    }

    public sealed class StandInDataAdapter : DbDataAdapter { }

    public sealed class StandInConnection : DbConnection
    {
        internal readonly MySqlConnection Inner = new MySqlConnection();

        public override string ConnectionString
        {
            get { return Inner.ConnectionString; }
            set { Inner.ConnectionString = new MySqlConnectionStringBuilder(value) { NoBackslashEscapes = true }.ConnectionString; }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Close() { Inner.Close(); }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }

        // Pooling resets the session, so SQL Server's lenient conversions are set on every open:
        // '' into an int column becomes 0, and a backslash in a literal is an ordinary character.
        // Day names are Chinese, as the program's SQL Server gives them (星期一…星期日).
        public override void Open()
        {
            Inner.Open();
            new MySqlCommand("set session sql_mode='NO_ENGINE_SUBSTITUTION,NO_BACKSLASH_ESCAPES', lc_time_names='zh_CN'", Inner).ExecuteNonQuery();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new StandInCommand { Connection = this }; }
    }

    public sealed class StandInCommand : DbCommand
    {
        private readonly MySqlCommand inner = new MySqlCommand();
        private StandInConnection connection;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public override bool DesignTimeVisible { get; set; }
        protected override DbConnection DbConnection { get { return connection; } set { connection = (StandInConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        /// <summary>
        /// The transaction set here is held but never given to the inner MySqlCommand, unlike
        /// SqlCommand, which runs within the transaction it is given.
        /// </summary>
        protected override DbTransaction DbTransaction { get; set; }
        public override void Cancel() { inner.Cancel(); }
        /// <summary>
        /// Prepare does nothing in this stub, whereas SqlCommand.Prepare makes a prepared version
        /// of the command on the server.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Ready().ExecuteReader(behavior); }
        public override int ExecuteNonQuery() { return Ready().ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Ready().ExecuteScalar(); }

        private MySqlCommand Ready()
        {
            inner.Connection = connection.Inner;
            inner.CommandText = TSql.ToMariaDb(CommandText);
            foreach (MySqlParameter p in inner.Parameters)
            {
                if (p.Value is string) p.Value = TSql.IsoDateTime((string)p.Value);
            }
            return inner;
        }
    }

    /// <summary>
    /// Rewrites the T-SQL statement shapes that the program sends into MariaDB's dialect.
    /// </summary>
    public static class TSql
    {
        private static readonly Regex Literal = new Regex(@"'(?:[^']|'')*'");
        private static readonly Regex CultureDateTime = new Regex(@"^\d{1,4}[-/.]\d{1,2}[-/.]\d{1,4} \d{1,2}:\d{2}(:\d{2})?( ?[AaPp][Mm])?$");
        private static readonly Regex Call = new Regex(@"\G\b(isnull|dateadd|datediff|datename|datepart|convert|cast)\s*\(", RegexOptions.IgnoreCase);
        private static readonly Regex VarChar = new Regex(@"\s+as\s+n?varchar\b", RegexOptions.IgnoreCase);
        private static readonly Regex Select = new Regex(@"\bselect\b", RegexOptions.IgnoreCase);
        private static readonly Regex From = new Regex(@"\G\bfrom\b", RegexOptions.IgnoreCase);
        private static readonly Regex Alias = new Regex(@"^(\s*)(\w+)\s*=\s*(.*?)(\s*)$", RegexOptions.Singleline);
        private static readonly Regex Top = new Regex(@"^(\s*select\s+)top\s+(\d+)", RegexOptions.IgnoreCase);
        private static readonly Regex Update = new Regex(@"^\s*update\s+\w+\s+set\s", RegexOptions.IgnoreCase);
        private static readonly Regex UpdateFrom = new Regex(@"\bfrom\s+(\w+)\s+(\w+)\s+where\b", RegexOptions.IgnoreCase);
        private static readonly Regex Union = new Regex(@"\bunion\b", RegexOptions.IgnoreCase);
        private static readonly Regex OrderBy = new Regex(@"\border\s+by\b", RegexOptions.IgnoreCase | RegexOptions.RightToLeft);
        private static readonly Regex Qualifier = new Regex(@"\b\w+\.(\w+)");

        /// <summary>
        /// SQL Server parses a datetime that came back as DateTime.ToString() in the current
        /// culture; MariaDB wants yyyy-MM-dd HH:mm:ss.
        /// </summary>
        public static string IsoDateTime(string value)
        {
            DateTime dt;
            return CultureDateTime.IsMatch(value) && DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt)
                ? dt.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : value;
        }

        public static string ToMariaDb(string sql)
        {
            sql = Functions(Literal.Replace(sql, m => "'" + IsoDateTime(m.Value.Substring(1, m.Length - 2)) + "'"));
            sql = Aliases(sql);
            Match top = Top.Match(sql);
            if (top.Success) sql = top.Groups[1].Value + sql.Substring(top.Length).TrimEnd() + " limit " + top.Groups[2].Value;
            Match update = Update.Match(sql), from = UpdateFrom.Match(Mask(sql));
            if (update.Success && from.Success)
            {
                sql = "update " + from.Groups[1].Value + " " + from.Groups[2].Value + " set " + sql.Substring(update.Length, from.Index - update.Length)
                    + " where" + sql.Substring(from.Index + from.Length);
            }
            string mask = Mask(sql);
            Match orderBy = OrderBy.Match(mask);
            if (Union.IsMatch(mask) && orderBy.Success) sql = sql.Substring(0, orderBy.Index) + Qualifier.Replace(sql.Substring(orderBy.Index), "$1");
            return sql;
        }

        // The statement with every string literal blanked out, so that keywords, commas and
        // parentheses are found only in the SQL itself; positions match the statement's.
        private static string Mask(string sql)
        {
            return Literal.Replace(sql, m => new string('x', m.Length));
        }

        private static string Functions(string sql)
        {
            string mask = Mask(sql);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < sql.Length; )
            {
                Match call = Call.Match(mask, i);
                if (!call.Success)
                {
                    sb.Append(sql[i++]);
                    continue;
                }
                List<string> args = new List<string>();
                int depth = 0, start = i + call.Length, j = start;
                for (; depth >= 0; j++)
                {
                    if (mask[j] == '(') depth++;
                    else if (mask[j] == ')') depth--;
                    if (depth < 0 || (depth == 0 && mask[j] == ','))
                    {
                        args.Add(Functions(sql.Substring(start, j - start)));
                        start = j + 1;
                    }
                }
                sb.Append(Translate(call.Groups[1].Value.ToLowerInvariant(), args));
                i = j;
            }
            return sb.ToString();
        }

        private static string Translate(string name, List<string> a)
        {
            switch (name)
            {
                case "isnull": return "ifnull(" + a[0] + "," + a[1] + ")";
                case "dateadd": return "timestampadd(" + Unit(a[0]) + "," + a[1] + "," + Zero(a[2]) + ")";
                // SQL Server counts the minute boundaries crossed, so the seconds are dropped first.
                case "datediff": return "timestampdiff(" + Unit(a[0]) + ",date_format(" + Zero(a[1]) + ",'%Y-%m-%d %H:%i:00'),date_format(" + Zero(a[2]) + ",'%Y-%m-%d %H:%i:00'))";
                // The first argument a[0] is ignored, so datename always gives the day name,
                // whereas SQL Server's DATENAME returns whichever part it is asked for, such as
                // the month name.
                case "datename": return "dayname(" + a[1] + ")";
                // Likewise datepart always gives the day of the week here, while SQL Server's
                // DATEPART returns the part named in its first argument.
                case "datepart": return "dayofweek(" + a[1] + ")";
                case "cast": return "cast(" + VarChar.Replace(a[0], " as char") + ")";
            }
            string type = a[0].Trim().ToLowerInvariant();
            if (!type.StartsWith("varchar")) return "cast(" + a[1] + " as " + (type == "int" ? "signed" : type) + ")";
            // The style argument is not read: a three-argument convert to varchar(n) always gives
            // the first n characters of yyyy-MM-dd HH:mm:ss, the layout of SQL Server's style 120,
            // whatever style is passed.
            if (a.Count == 3) return "left(date_format(" + a[1] + ",'%Y-%m-%d %H:%i:%s')," + type.Substring(8).TrimEnd(')') + ")";
            return "cast(" + a[1] + " as char" + type.Substring(7) + ")";
        }

        private static string Unit(string unit)
        {
            unit = unit.Trim().ToLowerInvariant();
            // Only dd is mapped; other datepart abbreviations that SQL Server accepts, such as mi
            // or hh, are passed on as written.
            return unit == "dd" ? "day" : unit;
        }

        // SQL Server reads '' as a datetime as 1900-01-01 00:00:00.
        private static string Zero(string value)
        {
            return "coalesce(nullif(" + value + ",''),'1900-01-01 00:00:00')";
        }

        // A select-list item written name=expr becomes expr as name.
        private static string Aliases(string sql)
        {
            MatchCollection selects = Select.Matches(Mask(sql));
            for (int k = selects.Count - 1; k >= 0; k--)
            {
                string mask = Mask(sql);
                int listStart = selects[k].Index + selects[k].Length, start = listStart, depth = 0, j = listStart;
                StringBuilder list = new StringBuilder();
                for (; ; j++)
                {
                    bool last = j == sql.Length || (depth == 0 && (mask[j] == ')' || From.IsMatch(mask, j)));
                    if (last || (depth == 0 && mask[j] == ','))
                    {
                        list.Append(Alias.Replace(sql.Substring(start, j - start), "$1$3 as $2$4"));
                        if (last) break;
                        list.Append(',');
                        start = j + 1;
                    }
                    else if (mask[j] == '(') depth++;
                    else if (mask[j] == ')') depth--;
                }
                sql = sql.Substring(0, listStart) + list + sql.Substring(j);
            }
            return sql;
        }
    }
}
