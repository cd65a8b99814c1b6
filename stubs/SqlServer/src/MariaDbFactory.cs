// Stand-in for SQL Server's ADO.NET provider (System.Data.SqlClient): written from this project's callers.
// Registered in system.data/DbProviderFactories as "SqlServer.MariaDb"; hands on to MariaDB through
// MySqlConnector, rewriting the T-SQL forms the project sends (see TSqlRewriter).
using System.Data.Common;
using MySqlConnector;

namespace SqlServer.MariaDb
{
    /// <summary>The provider factory that DbProviderFactories.GetFactory("SqlServer.MariaDb") returns.</summary>
    public sealed class MariaDbFactory : DbProviderFactory
    {
        public static readonly MariaDbFactory Instance = new MariaDbFactory();

        public override DbConnection CreateConnection()
        {
            return new MariaDbConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new MariaDbCommand();
        }

        public override DbParameter CreateParameter()
        {
            return new MySqlParameter();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new MariaDbDataAdapter();
        }
    }
}
