/*
 * Provides shared helpers for the data-access classes. They resolve an Enterprise Library
 * Database, turn null parameter values into DBNull before a command runs, and grow the
 * comma-joined lists used in UPDATE and INSERT statements. Each list builder takes the text built
 * so far and returns it extended, so a caller passes one string through repeated calls.
 */
using System;
using System.Data;
using System.Data.Common;
using Spring.Data.Common;
using Spring.Data.Core;

//微软企业库
using Microsoft.Practices.EnterpriseLibrary.Common;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace SeldaLio.T1.DAL
{
    public static class DBHelper
    {
        /// <summary>
        /// Looks up the Database in the Enterprise Library container under the given name, which is
        /// passed on unchanged, including the default.
        /// </summary>
        public static Database CreateDataBase(string name = "")
        {
            return EnterpriseLibraryContainer.Current.GetInstance<Database>(name);

        }
        public static string GetDBName() { return ""; }
         //对于数据库系统，如果使用NULL值，在hql和nhql查询中使用参数虽然可以查出数据来，但是并不正确，为此需要在传入此赋值前先进行下处理
        public static void RebuildParameter(IDbParameters dbParameters) {
                // Changes the collection in place; parameters whose Value is already set keep it.
                for(int i=0;i<dbParameters.Count;i++)
                {
                    IDataParameter param=dbParameters[i];
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                 }
                }
        }
       // 方便代码生成工具
        public static string BuildUpdateSql(string strSql, string appendString)
        {
            // Null or empty input starts the list with a space and no comma. For example, "" plus
            // "A = @A" gives " A = @A", and a second call with "B = @B" gives " A = @A ,B = @B".
            if (string.IsNullOrEmpty(strSql))
            {
                strSql = strSql + " " + appendString;
            }
            else
            {
             strSql = strSql + " ," + appendString;
            }
                            return strSql;
                        }

       // 方便代码生成工具
        public static string BuildInsertColumnSql(string strSql, string appendString)
        {
            // Uses the same joining rule as BuildUpdateSql, for INSERT column names.
            if (string.IsNullOrEmpty(strSql))
            {
                strSql = strSql + " " + appendString;
            }
            else
            {
                strSql = strSql + " ," + appendString;
            }
            return strSql;
        }



        public static string BuildInsertValueSql(string strSql, string appendString)
        {
            // Doubles single quotes and wraps the value in quotes, so "a'b" after an existing item
            // becomes " ,'a''b'"; a null value gives an empty quoted literal.
            if (appendString != null) appendString = appendString.Replace("'", "''");
            if (string.IsNullOrEmpty(strSql))
            {
                strSql = strSql + " '" + appendString + "'";
            }
            else
            {
                strSql = strSql + " ,'" + appendString + "'";
            }
            return strSql;
        }


    }
}
