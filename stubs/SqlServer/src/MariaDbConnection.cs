// Stand-in for SQL Server's SqlConnection: written from this project's callers; wraps a MySqlConnector connection.
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace SqlServer.MariaDb
{
    /// <summary>A MariaDB connection whose commands rewrite T-SQL.</summary>
    public sealed class MariaDbConnection : DbConnection
    {
        private readonly MySqlConnection inner = new MySqlConnection();

        internal MySqlConnection Inner
        {
            get { return inner; }
        }

        public override string ConnectionString
        {
            get { return inner.ConnectionString; }
            set { inner.ConnectionString = value; }
        }

        public override string Database
        {
            get { return inner.Database; }
        }

        public override string DataSource
        {
            get { return inner.DataSource; }
        }

        public override string ServerVersion
        {
            get { return inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return inner.State; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            inner.ChangeDatabase(databaseName);
        }

        public override void Open()
        {
            inner.Open();
        }

        public override void Close()
        {
            inner.Close();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // The transaction comes from MySqlConnector, so its Connection is the wrapped
            // MySqlConnection rather than this object, unlike SqlConnection's transactions.
            return inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new MariaDbCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
