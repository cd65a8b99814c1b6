// Stand-in for Enterprise Library 5's Microsoft.Practices.EnterpriseLibrary.Data.Database: written from this
// project's callers (SeldaLio.T1.DAL: DatabaseModel.CreateSqlStringAccessor<M>(sql) behind GetDataAccessor).
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>A database reached through the ADO.NET provider named in its connection string entry.</summary>
    public class Database
    {
        private readonly string connectionString;
        private readonly DbProviderFactory factory;

        public Database(string connectionString, string providerName)
        {
            this.connectionString = connectionString;
            this.factory = DbProviderFactories.GetFactory(providerName);
        }

        public string ConnectionString
        {
            get { return connectionString; }
        }

        public DbConnection CreateConnection()
        {
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = connectionString;
            return connection;
        }

        public DataAccessor<TResult> CreateSqlStringAccessor<TResult>(string sqlString) where TResult : new()
        {
            return new DataAccessor<TResult>(this, sqlString);
        }
    }
}
