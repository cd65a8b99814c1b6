// Stand-in for Enterprise Library 5's Microsoft.Practices.EnterpriseLibrary.Data.DataAccessor<TResult>
// (as made by CreateSqlStringAccessor): written from this project's callers (SeldaLio.T1.DAL: .Execute() then LINQ).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Reflection;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>Runs its SQL and makes one TResult per row, each column set on the property of the same name.</summary>
    public class DataAccessor<TResult> where TResult : new()
    {
        private readonly Database database;
        private readonly string sqlString;

        public DataAccessor(Database database, string sqlString)
        {
            this.database = database;
            this.sqlString = sqlString;
        }

        public IEnumerable<TResult> Execute()
        {
            List<TResult> results = new List<TResult>();
            using (DbConnection connection = database.CreateConnection())
            {
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandType = CommandType.Text;
                    command.CommandText = sqlString;
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        PropertyInfo[] properties = MapColumns(reader);
                        while (reader.Read())
                        {
                            TResult result = new TResult();
                            for (int i = 0; i < properties.Length; i++)
                            {
                                if (properties[i] != null)
                                {
                                    properties[i].SetValue(result, ConvertValue(reader.GetValue(i), properties[i].PropertyType), null);
                                }
                            }
                            results.Add(result);
                        }
                    }
                }
            }
            return results;
        }

        // One writable property per column (by name, ignoring case); null where the model has none.
        private static PropertyInfo[] MapColumns(IDataRecord reader)
        {
            PropertyInfo[] properties = new PropertyInfo[reader.FieldCount];
            for (int i = 0; i < reader.FieldCount; i++)
            {
                PropertyInfo property = typeof(TResult).GetProperty(reader.GetName(i),
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property != null && property.CanWrite)
                {
                    properties[i] = property;
                }
            }
            return properties;
        }

        private static object ConvertValue(object value, Type propertyType)
        {
            Type target = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
            if (value == null || value == DBNull.Value)
            {
                return target == propertyType && target.IsValueType ? Activator.CreateInstance(target) : null;
            }
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            if (target == typeof(bool) && value is string)
            {
                string text = ((string)value).Trim();
                return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
            }
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}
