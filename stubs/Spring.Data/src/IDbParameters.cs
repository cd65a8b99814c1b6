// Stand-in for Spring.NET's Spring.Data.Common.IDbParameters: written from this project's callers
// (SeldaLio.T1.DAL: parameters.Add("Name", SqlDbType.X[, size]).Value = ...; DBHelper.RebuildParameter: Count, [i]).
using System;
using System.Data;

namespace Spring.Data.Common
{
    /// <summary>The parameters of one command, created by AdoTemplate.CreateDbParameters().</summary>
    public interface IDbParameters
    {
        int Count { get; }

        IDataParameter this[int index] { get; }

        IDbDataParameter Add(string name, Enum parameterType);

        IDbDataParameter Add(string name, Enum parameterType, int size);
    }
}
