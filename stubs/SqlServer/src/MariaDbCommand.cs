// Stand-in for SQL Server's SqlCommand: written from this project's callers; wraps a MySqlConnector command
// and hands it the command text rewritten from T-SQL (TSqlRewriter) each time it runs.
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace SqlServer.MariaDb
{
    /// <summary>A MariaDB command that takes T-SQL text.</summary>
    public sealed class MariaDbCommand : DbCommand
    {
        private readonly MySqlCommand inner = new MySqlCommand();
        private MariaDbConnection connection;

        public override string CommandText { get; set; }

        public override int CommandTimeout
        {
            get { return inner.CommandTimeout; }
            set { inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return inner.CommandType; }
            set { inner.CommandType = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return inner.UpdatedRowSource; }
            set { inner.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = (MariaDbConnection)value;
                inner.Connection = connection == null ? null : connection.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return inner.Parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return inner.Transaction; }
            set { inner.Transaction = (MySqlTransaction)value; }
        }

        public override void Cancel()
        {
            inner.Cancel();
        }

        /// <summary>
        /// Does nothing here, whereas SqlCommand.Prepare creates a prepared version of the command
        /// on the server.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return inner.CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            PrepareInner();
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            PrepareInner();
            return inner.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            PrepareInner();
            return inner.ExecuteReader(behavior);
        }

        private void PrepareInner()
        {
            // Unlike SqlCommand, which sends its text unchanged, Text commands are rewritten from
            // T-SQL at every execution, while CommandText keeps the text as it was set.
            inner.CommandText = CommandType == CommandType.Text ? TSqlRewriter.Rewrite(CommandText) : CommandText;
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
