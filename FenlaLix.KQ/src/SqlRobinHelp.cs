/*
 * Builds provider-neutral ADO.NET objects from the kq connection string and runs one statement per
 * connection. connection() returns a connection that is not yet open. ExecuteDataset and
 * ExecuteNonQuery open it in PrepareCommand and dispose it when they return, so every call needs a
 * new connection.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace FenlaLix.KQ
{
    /// <summary>
    /// 数据库访问：连接来自 App.config 的 connectionStrings "kq"，提供程序由其 providerName 决定。
    /// </summary>
    public class SqlRobinHelp
    {
        private static ConnectionStringSettings Setting
        {
            get { return ConfigurationManager.ConnectionStrings["kq"]; }
        }

        private static DbProviderFactory Factory
        {
            // Setting and Factory read the configuration again on each access; if there is no kq
            // entry, Setting is null and this line throws NullReferenceException.
            get { return DbProviderFactories.GetFactory(Setting.ProviderName); }
        }

        public static DbConnection connection()
        {
            DbConnection conn = Factory.CreateConnection();
            conn.ConnectionString = Setting.ConnectionString;
            return conn;
        }

        /// <summary>
        /// parameterValues are bound in order to @p0, @p1, ...
        /// </summary>
        public static DataSet ExecuteDataset(DbConnection connection, CommandType commandType, string commandText, params object[] parameterValues)
        {
            // The using block disposes the caller's connection, so the connection can't be used
            // again after this call.
            using (connection)
            {
                DbDataAdapter da = Factory.CreateDataAdapter();
                da.SelectCommand = PrepareCommand(connection, commandType, commandText, parameterValues);
                DataSet ds = new DataSet();
                // Fill finds the connection already open from PrepareCommand and leaves it open;
                // the using block is what closes it.
                da.Fill(ds);
                return ds;
            }
        }

        public static int ExecuteNonQuery(DbConnection connection, CommandType commandType, string commandText, params object[] parameterValues)
        {
            using (connection)
            {
                return PrepareCommand(connection, commandType, commandText, parameterValues).ExecuteNonQuery();
            }
        }

        private static DbCommand PrepareCommand(DbConnection connection, CommandType commandType, string commandText, object[] parameterValues)
        {
            connection.Open();
            DbCommand cmd = connection.CreateCommand();
            cmd.CommandType = commandType;
            cmd.CommandText = commandText;
            for (int i = 0; i < parameterValues.Length; i++)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                // A null argument is sent as DBNull.Value, so the parameter carries SQL NULL.
                p.Value = parameterValues[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }
    }
}
