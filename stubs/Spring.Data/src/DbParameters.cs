// Stand-in for Spring.NET's Spring.Data.Common.DbParameters: written from this project's callers.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Spring.Data.Common
{
    /// <summary>
    /// Parameters made by the configured provider. Names are given without '@' and get it here, as the
    /// SQL text names them '@Name'. A DbType is set as such; a SqlDbType is mapped to its DbType.
    /// </summary>
    public class DbParameters : IDbParameters
    {
        private readonly DbProviderFactory factory;
        private readonly List<DbParameter> parameters = new List<DbParameter>();

        public DbParameters(DbProviderFactory factory)
        {
            this.factory = factory;
        }

        public int Count
        {
            get { return parameters.Count; }
        }

        public IDataParameter this[int index]
        {
            get { return parameters[index]; }
        }

        public IDbDataParameter Add(string name, Enum parameterType)
        {
            DbParameter parameter = factory.CreateParameter();
            parameter.ParameterName = name.StartsWith("@") ? name : "@" + name;
            DbType? dbType = ToDbType(parameterType);
            if (dbType.HasValue)
            {
                parameter.DbType = dbType.Value;
            }
            parameters.Add(parameter);
            return parameter;
        }

        public IDbDataParameter Add(string name, Enum parameterType, int size)
        {
            IDbDataParameter parameter = Add(name, parameterType);
            parameter.Size = size;
            return parameter;
        }

        /// <summary>Copies the parameters onto a command of the provider.</summary>
        public void CopyTo(IDbCommand command)
        {
            foreach (DbParameter parameter in parameters)
            {
                command.Parameters.Add(parameter);
            }
        }

        /// <summary>Detaches the parameters from a finished command so they can be used again.</summary>
        public void DetachFrom(IDbCommand command)
        {
            command.Parameters.Clear();
        }

        // SqlDbType -> DbType; Timestamp (rowversion) and unknown enums leave the type to the value.
        private static DbType? ToDbType(Enum parameterType)
        {
            if (parameterType is DbType)
            {
                return (DbType)parameterType;
            }
            if (parameterType is SqlDbType)
            {
                switch ((SqlDbType)parameterType)
                {
                    case SqlDbType.BigInt: return DbType.Int64;
                    case SqlDbType.Int: return DbType.Int32;
                    case SqlDbType.SmallInt: return DbType.Int16;
                    case SqlDbType.TinyInt: return DbType.Byte;
                    case SqlDbType.Bit: return DbType.Boolean;
                    case SqlDbType.Float: return DbType.Double;
                    case SqlDbType.Real: return DbType.Single;
                    case SqlDbType.Decimal: return DbType.Decimal;
                    case SqlDbType.Money: return DbType.Decimal;
                    case SqlDbType.DateTime: return DbType.DateTime;
                    case SqlDbType.SmallDateTime: return DbType.DateTime;
                    case SqlDbType.Date: return DbType.Date;
                    case SqlDbType.NVarChar:
                    case SqlDbType.NChar:
                    case SqlDbType.NText:
                    case SqlDbType.VarChar:
                    case SqlDbType.Char:
                    case SqlDbType.Text:
                        return DbType.String;
                }
            }
            return null;
        }
    }
}
