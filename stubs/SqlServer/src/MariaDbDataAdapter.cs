// Stand-in for SQL Server's SqlDataAdapter: written from this project's callers (DataSet fills through
// DbProviderFactory.CreateDataAdapter); fills from the MariaDbCommand given as SelectCommand.
using System.Data.Common;

namespace SqlServer.MariaDb
{
    /// <summary>Fills DataSets from a MariaDbCommand.</summary>
    public sealed class MariaDbDataAdapter : DbDataAdapter
    {
    }
}
