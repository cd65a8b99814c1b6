// Stand-in for Spring.NET's Spring.Data.Core.AdoTemplate: written from this project's callers
// (SeldaLio.T1.DAL: ExecuteNonQuery, ExecuteScalar, DataSetCreate, DataSetCreateWithParams).
using System;
using System.Data;
using System.Data.Common;
using Spring.Data.Common;

namespace Spring.Data.Core
{
    /// <summary>Runs one command on a fresh connection of the configured provider.</summary>
    public class AdoTemplate : AdoAccessor
    {
        public int ExecuteNonQuery(CommandType commandType, string sql)
        {
            return ExecuteNonQuery(commandType, sql, null);
        }

        public int ExecuteNonQuery(CommandType commandType, string sql, IDbParameters parameters)
        {
            return Execute(commandType, sql, parameters, command => command.ExecuteNonQuery());
        }

        public object ExecuteScalar(CommandType commandType, string sql)
        {
            return ExecuteScalar(commandType, sql, null);
        }

        /// <summary>The first column of the first row, or null when there is no row (or it holds NULL).</summary>
        public object ExecuteScalar(CommandType commandType, string sql, IDbParameters parameters)
        {
            return Execute(commandType, sql, parameters, command =>
            {
                object value = command.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            });
        }

        public DataSet DataSetCreate(CommandType commandType, string sql)
        {
            return DataSetCreateWithParams(commandType, sql, null);
        }

        public DataSet DataSetCreate(CommandType commandType, string sql, IDbParameters parameters)
        {
            return DataSetCreateWithParams(commandType, sql, parameters);
        }

        public DataSet DataSetCreateWithParams(CommandType commandType, string sql, IDbParameters parameters)
        {
            return Execute(commandType, sql, parameters, command =>
            {
                DataSet dataSet = new DataSet();
                DbDataAdapter adapter = Factory.CreateDataAdapter();
                adapter.SelectCommand = command;
                adapter.Fill(dataSet);
                return dataSet;
            });
        }

        private T Execute<T>(CommandType commandType, string sql, IDbParameters parameters, Func<DbCommand, T> action)
        {
            // Each call opens and closes its own connection, so, unlike Spring.NET's AdoTemplate,
            // it never joins a transaction-bound connection, and provider exceptions pass through
            // as they are rather than being translated into Spring's data access exceptions.
            using (DbConnection connection = Factory.CreateConnection())
            {
                connection.ConnectionString = ConnectionStringSettings.ConnectionString;
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandType = commandType;
                    command.CommandText = sql;
                    DbParameters dbParameters = parameters as DbParameters;
                    if (dbParameters != null)
                    {
                        dbParameters.CopyTo(command);
                    }
                    try
                    {
                        return action(command);
                    }
                    finally
                    {
                        if (dbParameters != null)
                        {
                            dbParameters.DetachFrom(command);
                        }
                    }
                }
            }
        }
    }
}
