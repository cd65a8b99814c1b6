/*
 * Maps rows of TB_Build_Prop to TB_Build_Prop entities. It reads rows by a caller-written
 * condition or by key, inserts, updates under a version check, and deletes by key or by condition.
 * Every read returns the stored Version plus one under the name Version. Update changes a row only
 * while its Version+1 still equals the model's Version, so a model fetched through GetList or
 * GetModel carries the value Update compares against. Add and Update write only non-null
 * properties and return the same model instance with values read back from the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Spring.Data.Common;
using Spring.Data.Core;
using System.Text;
using SeldaLio.T1.Exception;
using SeldaLio.T1.Model;
using SeldaLio.T1.IDAL;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

namespace SeldaLio.T1.DAL
{
    /// <summary>
    ///TB_Build_Prop数据访问
    /// </summary>
    public partial class TB_Build_PropDAL : AdoDaoSupport, ITB_Build_PropDAL
    {
        /// <summary>
        /// Static, so one handle serves every instance, and the setter replaces it for all of them.
        /// </summary>
        private static Database _DatabaseModel;
        /// <summary>
        /// SQLSERVER数据库
        /// </summary>
        public Database DatabaseModel
        {
            get
            {
                // The first read builds it with DBHelper.CreateDataBase(""), and later reads reuse
                // that object.
                if (_DatabaseModel == null)
                {
                    _DatabaseModel = DBHelper.CreateDataBase("");
                }
                return _DatabaseModel;
            }
            set { _DatabaseModel = value; }
        }

        #region  获取列表
        /// <summary>
        /// 获取列表
        /// </summary>
        public IList<TB_Build_Prop> GetList(string strLockStr, string strWhere)
        {
            var sb = new StringBuilder();
            // strLockStr is placed right after the table name and before any where clause; Version
            // comes back as the stored value plus one, the form Update compares against.
            sb.Append(" select OPId,BuildTypeID,OPName,OPDesc,InstTableName,InstColName,Version+1 as Version,ClassName from TB_Build_Prop " + strLockStr);
            // strWhere is raw SQL placed after " where ": "BuildTypeID=2" gives "... from
            // TB_Build_Prop <lock text> where BuildTypeID=2", and a null or empty condition
            // returns every row.
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(" where " + strWhere);
            }

            var dataAccessor = GetDataAccessor(sb);

            var dataList = dataAccessor.Execute().ToList();

            return dataList;
        }
        #endregion
        #region  增加

        /// <summary>
        /// 增加
        /// </summary>
        ///<returns>返回带新id的实体</returns>
        public TB_Build_Prop Add(TB_Build_Prop model)
        {
            // For each non-null property, the column name, its @-placeholder and a typed parameter
            // are added in the same order, which keeps the three aligned; at least one property
            // must be set, or the column list stays empty.
            IDbParameters dbparameters = AdoTemplate.CreateDbParameters();
            string columnSql = "";
            string valueSql = "";

            if (model.BuildTypeID != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "BuildTypeID");
                valueSql = AppendInsertParameter(valueSql, "BuildTypeID");
                dbparameters.Add("BuildTypeID", SqlDbType.BigInt).Value = model.BuildTypeID;
            }
            if (model.OPName != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "OPName");
                valueSql = AppendInsertParameter(valueSql, "OPName");
                dbparameters.Add("OPName", SqlDbType.NVarChar).Value = model.OPName;
            }
            if (model.OPDesc != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "OPDesc");
                valueSql = AppendInsertParameter(valueSql, "OPDesc");
                dbparameters.Add("OPDesc", SqlDbType.NText).Value = model.OPDesc;
            }
            if (model.InstTableName != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "InstTableName");
                valueSql = AppendInsertParameter(valueSql, "InstTableName");
                dbparameters.Add("InstTableName", SqlDbType.NVarChar).Value = model.InstTableName;
            }
            if (model.InstColName != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "InstColName");
                valueSql = AppendInsertParameter(valueSql, "InstColName");
                dbparameters.Add("InstColName", SqlDbType.NVarChar).Value = model.InstColName;
            }


            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Build_Prop (");
            strSql.Append(columnSql);
            strSql.Append(" )");
            strSql.Append(" values (" + valueSql + ") ");

            // selSql starts empty, so each test below resolves the same way every time; the result
            // is "select @@Identity as ID, Version+1 as Version, ClassName as ClassName from
            // TB_Build_Prop where OPId=(select @@Identity)".
            string selSql = "";

            if (string.IsNullOrEmpty(selSql))
            {
                selSql += " select @@Identity as ID ";
            }

            if (string.IsNullOrEmpty(selSql))
            {
                selSql += " select Version+1 as Version";
            }
            else
            {
                selSql += " ,  Version+1 as Version ";
            }

            if (string.IsNullOrEmpty(selSql))
            {
                selSql += " select ClassName as ClassName";
            }
            else
            {
                selSql += " , ClassName as ClassName";
            }

            // @@Identity is the last identity value created in this session, so the select, sent
            // in the same batch as the insert, reads back the new row.
            if (!string.IsNullOrEmpty(selSql.Trim())) selSql += " from TB_Build_Prop where OPId=(select @@Identity)";
            strSql.Append(selSql);

            DBHelper.RebuildParameter(dbparameters);

            // The insert yields no result set, so Tables[0] holds the one row from the trailing
            // select.
            DataTable dt = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), dbparameters).Tables[0];

            if (dt == null)
            {
                throw new BusinessException("x0000007");
            }
            // The new OPId, the Version with its +1 offset, and the ClassName the insert never
            // sets are copied onto the same model, which can then go straight into Update.
            int ID = Convert.ToInt32(dt.Rows[0]["ID"]);
            model.OPId = ID;
            int Version = Convert.ToInt32(dt.Rows[0]["Version"]);
            model.Version = Version;
            string ClassName = Convert.ToString(dt.Rows[0]["ClassName"]);
            model.ClassName = ClassName;

            return model;
        }

        private static string AppendInsertParameter(string valueSql, string parameterName)
        {
            return string.IsNullOrEmpty(valueSql) ? "@" + parameterName : valueSql + ",@" + parameterName;
        }
        #endregion

        #region  更新
        /// <summary>
        /// 更新
        /// </summary>
        ///<returns>返回带新版本号的实体</returns>
        public TB_Build_Prop Update(TB_Build_Prop model)
        {
            IDbParameters dbparameters = AdoTemplate.CreateDbParameters();

            // Holds the SET list, one "Column = @Column" per non-null property, joined by
            // DBHelper.BuildUpdateSql.
            string strWhere = "";

            var strSql = new StringBuilder();
            strSql.Append("Update TB_Build_Prop set ");

            if (model.BuildTypeID != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "BuildTypeID = @BuildTypeID");
                dbparameters.Add("BuildTypeID", SqlDbType.BigInt).Value = model.BuildTypeID;
            }
            if (model.OPName != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "OPName = @OPName");
                dbparameters.Add("OPName", SqlDbType.NVarChar).Value = model.OPName;
            }
            if (model.OPDesc != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "OPDesc = @OPDesc");
                dbparameters.Add("OPDesc", SqlDbType.NText).Value = model.OPDesc;
            }
            if (model.InstTableName != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "InstTableName = @InstTableName");
                dbparameters.Add("InstTableName", SqlDbType.NVarChar).Value = model.InstTableName;
            }
            if (model.InstColName != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "InstColName = @InstColName");
                dbparameters.Add("InstColName", SqlDbType.NVarChar).Value = model.InstColName;
            }


            strSql.Append(strWhere);
            // The version goes into the SQL as a number: a model read with Version 8 (stored 7)
            // gives "and Version+1= 8", so the row changes only if it still stores 7.
            strSql.Append(" where OPId=@OPId " +
                            "   and Version+1= " + model.Version + "");
            // @@ROWCOUNT counts the rows of the update just before it, so the select runs only
            // when both key and version matched.
            strSql.Append(" if @@ROWCOUNT > 0 select Version+1 as Version from TB_Build_Prop where OPId=@OPId");
            dbparameters.Add("OPId", SqlDbType.Int).Value = model.OPId;
            DBHelper.RebuildParameter(dbparameters);

            object result = AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(), dbparameters);

            // Without a matching row no value comes back and ExecuteScalar gives null, which is
            // reported as BusinessException "x0000007"; otherwise the Version+1 just read replaces
            // the model's Version.
            if (result == null)
            {
                throw new BusinessException("x0000007");
            }
            int Version = Convert.ToInt32(result);
            model.Version = Version;

            return model;
        }
        #endregion

        #region  删除

        /// <summary>
        /// 删除
        /// </summary>
        public void DeleteById(long id)
        {
            var strSql = new StringBuilder();
            strSql.Append("delete TB_Build_Prop where OPId=@id ");

            IDbParameters dbparameters = AdoTemplate.CreateDbParameters();
            dbparameters.Add("id", SqlDbType.Int).Value = id;
            DBHelper.RebuildParameter(dbparameters);

            int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), dbparameters);

            // An OPId with no row leaves the affected count at 0, which is reported as
            // BusinessException "x0000006".
            if (result == 0)
            {
                throw new BusinessException("x0000006");
            }
        }


        #endregion

        #region  获取实体
        /// <summary>
        /// 获取实体
        /// </summary>
        public TB_Build_Prop GetModel(long id)
        {
            var strSql = new StringBuilder();
            strSql.Append(@" select OPId,BuildTypeID,OPName,OPDesc,InstTableName,InstColName,Version+1 as Version,ClassName from TB_Build_Prop where OPId= " + id);
            Database database = DBHelper.CreateDataBase("");

            var dataAccessor = GetDataAccessor(strSql);

            // DefaultIfEmpty(null) makes an unknown id return null instead of throwing; Single
            // still throws if two rows share the OPId.
            var data = dataAccessor.Execute().DefaultIfEmpty(null).Single();
            return data;

        }
        #endregion

        #region  删除
        /// <summary>
        /// 删除
        /// </summary>	
        public void DeleteByWhere(string strWhere)
        {
            var strSql = new StringBuilder();
            // 1=2 is never true, so only rows matching the caller's text after "or" are deleted:
            // "BuildTypeID=4" gives "delete TB_Build_Prop where 1=2 or (BuildTypeID=4)".
            strSql.Append("delete TB_Build_Prop where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty condition runs no SQL, so this method never deletes without a
                // condition.
                return;
            }


            // The affected-row count is not checked, so matching no rows is not an error here,
            // unlike in DeleteById.
            int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }
        #endregion



    }
}
