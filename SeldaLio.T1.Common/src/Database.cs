/*
 * Runs raw command text against a database. The ADO.NET provider comes from the providerName of
 * the "T1" connection string, while the connection string itself comes from the caller.
 * ExecuteDataset fills and returns a DataSet, and ExecuteNonQuery returns the provider's count.
 * Each call makes its own connection and disposes it before returning.
 */
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace SeldaLio.T1.Common
{
    /// <summary>
    /// 数据库访问类，连接通过数据层配置的同一个提供程序（连接串"T1"的providerName）打开
    /// </summary>
    public class Database
    {
        private static DbProviderFactory GetFactory()
        {
            // The lookup runs on every call; if there is no "T1" entry, the indexer yields null
            // and this line throws.
            return DbProviderFactories.GetFactory(ConfigurationManager.ConnectionStrings["T1"].ProviderName);
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText)
        {
            DbProviderFactory factory = GetFactory();
            using (DbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString = connectionString;
                DbCommand cmd = conn.CreateCommand();
                cmd.CommandType = commandType;
                cmd.CommandText = commandText;
                DbDataAdapter adapter = factory.CreateDataAdapter();
                adapter.SelectCommand = cmd;
                DataSet ds = new DataSet();
                // Fill opens the closed connection itself and closes it again afterwards, which is
                // why no Open call comes before it.
                adapter.Fill(ds);
                return ds;
            }
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText)
        {
            using (DbConnection conn = GetFactory().CreateConnection())
            {
                conn.ConnectionString = connectionString;
                conn.Open();
                DbCommand cmd = conn.CreateCommand();
                cmd.CommandType = commandType;
                cmd.CommandText = commandText;
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
