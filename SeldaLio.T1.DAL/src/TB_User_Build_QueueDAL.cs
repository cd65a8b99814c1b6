/*
 * Maps TB_User_Build_Queue rows to models and writes them back, using Version for optimistic
 * concurrency. Reads expose the stored Version plus one, and Update matches the row on QueueID and
 * on that Version+1 before returning the current Version+1. Add binds CityID, QueueType and
 * LastUsedTime as BigInt, NChar and DateTime parameters. It then reads back the new QueueID,
 * Version+1 and ClassName in the same batch. GetList, GetModel and DeleteByWhere place caller text
 * or the id directly into the SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using SeldaLio.T1.Model;
using SeldaLio.T1.IDAL;
using System.Data;
using System.Data.SqlClient;
using Spring.Data.Core;
using Spring.Data.Common;

namespace SeldaLio.T1.DAL
{
    public partial class TB_User_Build_QueueDAL : AdoDaoSupport, ITB_User_Build_QueueDAL
    {
        /// <summary>
        /// Static, so every TB_User_Build_QueueDAL instance shares one Database, and the setter
        /// replaces it for all of them.
        /// </summary>
        static Database _DatabaseModel;

        public Database DatabaseModel
        {
            get
            {
                if (_DatabaseModel == null)
                {
                    _DatabaseModel = DBHelper.CreateDataBase("");
                }

                return _DatabaseModel;
            }
            set { _DatabaseModel = value; }
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        public IList<TB_User_Build_Queue> GetList(string strLockStr,string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Version is read as the stored value plus one, the same form that Update's WHERE
            // clause compares against.
            strSql.Append(" select QueueID,CityID,QueueType,LastUsedTime,Version+1 as Version,ClassName from TB_User_Build_Queue " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is inserted as a raw SQL predicate without the WHERE keyword; when it
                // is null or empty, every row is returned.
                strSql.Append(" where " + strWhere);
            }
            DataAccessor<TB_User_Build_Queue> DataAccessor = GetDataAccessor(strSql);

            //执行
            List<TB_User_Build_Queue> list = DataAccessor.Execute().ToList();

            return list;
        }

        #region 增删改----------------------------------------------------------
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public TB_User_Build_Queue Add(TB_User_Build_Queue model)
        {
            string strColumns = "";
            string strValues = "";
            IDbParameters dbParams = AdoTemplate.CreateDbParameters();

            // Column, placeholder and typed parameter are added together under one null check, so
            // the n-th column always pairs with the n-th @name and its value.
            if (model.CityID != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "CityID");
                strValues = AppendInsertParameter(strValues, "CityID");
                dbParams.Add("CityID", SqlDbType.BigInt).Value = model.CityID;
            }
            if (model.QueueType != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "QueueType");
                strValues = AppendInsertParameter(strValues, "QueueType");
                dbParams.Add("QueueType", SqlDbType.NChar).Value = model.QueueType;
            }
            if (model.LastUsedTime != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "LastUsedTime");
                strValues = AppendInsertParameter(strValues, "LastUsedTime");
                dbParams.Add("LastUsedTime", SqlDbType.DateTime).Value = model.LastUsedTime;
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_User_Build_Queue (");
            strSql.Append(strColumns);
            strSql.Append(" )");
            strSql.Append(" values (" + strValues + ") ");

            string strReturn = "";
            // strReturn is empty at this point, so this branch always runs; the next two checks
            // therefore always append with a leading comma.
            if (string.IsNullOrEmpty(strReturn))
            {
                strReturn += " select @@Identity as ID ";
            }
            if (string.IsNullOrEmpty(strReturn))
            {
                strReturn += " select Version+1 as Version";
            }
            else
            {
                strReturn += " ,  Version+1 as Version ";
            }
            if (string.IsNullOrEmpty(strReturn))
            {
                strReturn += " select ClassName as ClassName";
            }
            else
            {
                strReturn += " , ClassName as ClassName";
            }
            // The finished tail is "select @@Identity as ID, Version+1 as Version, ClassName as
            // ClassName from TB_User_Build_Queue where QueueID=(select @@Identity)", which reads
            // the just-inserted row in the same batch.
            if (!string.IsNullOrEmpty(strReturn.Trim())) strReturn += " from TB_User_Build_Queue where QueueID=(select @@Identity)";

            strSql.Append(strReturn);
            DBHelper.RebuildParameter(dbParams);
            // The parameters are bound here because the VALUES list holds @CityID-style
            // placeholders, not literal values.
            DataTable dtResult = base.AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), dbParams).Tables[0];
            if (dtResult == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }

            // Reading Rows[0] needs the select to have found the new row; an empty table makes
            // this indexer throw.
            int nID = Convert.ToInt32(dtResult.Rows[0]["ID"]);
            model.QueueID = nID;

            int nVersion = Convert.ToInt32(dtResult.Rows[0]["Version"]);
            // Version comes back as stored+1, so the model can go straight to Update.
            model.Version = nVersion;

            string strClassName = Convert.ToString(dtResult.Rows[0]["ClassName"]);
            model.ClassName = strClassName;
            return model;

        }

        private static string AppendInsertParameter(string strValues, string strName)
        {
            return string.IsNullOrEmpty(strValues) ? "@" + strName : strValues + ",@" + strName;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_User_Build_Queue Update(TB_User_Build_Queue model)
        {
            IDbParameters dbParams = AdoTemplate.CreateDbParameters();

            string strSql = "";
            string strSqlSub = "Update TB_User_Build_Queue set ";

            // Only non-null fields are placed in SET, so null properties leave their columns
            // unchanged.
            if (model.CityID != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "CityID = @CityID");

                dbParams.Add("CityID", SqlDbType.BigInt).Value = model.CityID;
            }
            if (model.QueueType != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "QueueType = @QueueType");

                dbParams.Add("QueueType", SqlDbType.NChar).Value = model.QueueType;
            }
            if (model.LastUsedTime != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "LastUsedTime = @LastUsedTime");

                dbParams.Add("LastUsedTime", SqlDbType.DateTime).Value = model.LastUsedTime;
            }

            strSql = strSqlSub + strSql;
            // Concurrency check: with stored Version 2, a model read earlier holds 3, so 2+1=3
            // matches; a Version changed by another write matches no row. model.Version is added
            // as integer text.
            strSql += " where QueueID=@QueueID    and Version+1= " + model.Version;
            // The SELECT runs only when the UPDATE touched a row, and it returns that row's
            // Version+1; otherwise the batch returns no result set.
            strSql += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_User_Build_Queue where QueueID=@QueueID";

            // QueueID is bound as BigInt, both for the WHERE clause and for the follow-up SELECT.
            dbParams.Add("QueueID", SqlDbType.BigInt).Value = model.QueueID;
            
            DBHelper.RebuildParameter(dbParams);
            object nVersion = AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(), dbParams);

            // A null scalar means the version check or the QueueID matched no row, and that is
            // reported as x0000007.
            if (nVersion == null)
            {
                //别的业务已经数据被修改很多次
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            int nTempVersion = Convert.ToInt32(nVersion);
            // The model takes the row's current Version+1, so a repeated Update on it compares
            // against current data.
            model.Version = nTempVersion;
            return model;
        }




        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_User_Build_Queue where QueueID=@id ");
            IDbParameters dbParams = AdoTemplate.CreateDbParameters();
            dbParams.Add("id", SqlDbType.BigInt).Value = id;

            DBHelper.RebuildParameter(dbParams);
            //返回受影响行数
            int nReturn = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), dbParams);

            // Deleting a QueueID that has no row throws x0000006 instead of returning quietly.
            if (nReturn == 0)
            {
                //数据已经被修改
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }
        }

        #endregion

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TB_User_Build_Queue GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // id goes into the SQL as decimal text, and Version is returned as stored+1.
            strSql.Append(" select QueueID,CityID,QueueType,LastUsedTime,Version+1 as Version,ClassName from TB_User_Build_Queue where QueueID= " + id);
            Database db = DBHelper.CreateDataBase("");
            DataAccessor<TB_User_Build_Queue> DataAccessor = GetDataAccessor(strSql);

            // A missing row gives null; more than one row with this QueueID makes Single throw.
            TB_User_Build_Queue model = DataAccessor.Execute().DefaultIfEmpty(null).Single();

            return model;
        }

        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // 1=2 is always false, so only rows matching strWhere are deleted.
            strSql.Append("delete TB_User_Build_Queue where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty condition returns before anything runs, so no rows are deleted
                // rather than all of them.
                return;
            }
            //返回受影响行数
             int nReturn = base.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }
    }
}
