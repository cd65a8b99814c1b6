/*
 * Maps rows of TB_Pass_Reward to TB_Pass_Reward entities, keyed by the identity column ID. It
 * reads rows by a caller-written condition or by key, inserts, updates under a version check, and
 * deletes by key or by condition. Every read returns the stored Version plus one under the name
 * Version. Update changes a row only while its Version+1 equals the model's Version, then reads
 * the value back, so a model returned by any method here carries what the next Update compares
 * against. Add and Update send only non-null properties, as typed parameters. The Database handle
 * is a static field shared by every instance.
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
    ///TB_Pass_Reward数据访问
    /// </summary>
    public partial class TB_Pass_RewardDAL : AdoDaoSupport, ITB_Pass_RewardDAL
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
                // Built on the first read through DBHelper.CreateDataBase(""), then reused.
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
        public IList<TB_Pass_Reward> GetList(string strLockStr, string strWhere)
        {
            var sb = new StringBuilder();
            // strLockStr is placed right after the table name and before any where clause; Version
            // is read as the stored value plus one, matching Update's check.
            sb.Append(" select ID,TaskOrPass,TypeID,SortId,ObjId,JudgeType,ObjOrAtt,ObjAttId,AttVal,IsView,KeyV,Version+1 as Version,ClassName from TB_Pass_Reward " + strLockStr);
            // strWhere is raw SQL placed after " where ": "TypeID=2 and IsView='1'" keeps only the
            // matching rows, and a null or empty condition returns the whole table.
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(" where " + strWhere);
            }

            // GetDataAccessor turns the SQL into a query whose Execute yields TB_Pass_Reward
            // entities; ToList runs it once.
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
        public TB_Pass_Reward Add(TB_Pass_Reward model)
        {
            // Each non-null property contributes its column, its @-placeholder and a typed
            // parameter in the same order; ID is never inserted and is read back afterwards.
            IDbParameters dbparameters = AdoTemplate.CreateDbParameters();
            string columnSql = "";
            string valueSql = "";

            if (model.TaskOrPass != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "TaskOrPass");
                valueSql = AppendInsertParameter(valueSql, "TaskOrPass");
                // TaskOrPass, JudgeType, ObjOrAtt and IsView are bound as NChar, KeyV as VarChar
                // and the rest as Int, the same types Update binds for these columns.
                dbparameters.Add("TaskOrPass", SqlDbType.NChar).Value = model.TaskOrPass;
            }
            if (model.TypeID != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "TypeID");
                valueSql = AppendInsertParameter(valueSql, "TypeID");
                dbparameters.Add("TypeID", SqlDbType.Int).Value = model.TypeID;
            }
            if (model.SortId != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "SortId");
                valueSql = AppendInsertParameter(valueSql, "SortId");
                dbparameters.Add("SortId", SqlDbType.Int).Value = model.SortId;
            }
            if (model.ObjId != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "ObjId");
                valueSql = AppendInsertParameter(valueSql, "ObjId");
                dbparameters.Add("ObjId", SqlDbType.Int).Value = model.ObjId;
            }
            if (model.JudgeType != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "JudgeType");
                valueSql = AppendInsertParameter(valueSql, "JudgeType");
                dbparameters.Add("JudgeType", SqlDbType.NChar).Value = model.JudgeType;
            }
            if (model.ObjOrAtt != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "ObjOrAtt");
                valueSql = AppendInsertParameter(valueSql, "ObjOrAtt");
                dbparameters.Add("ObjOrAtt", SqlDbType.NChar).Value = model.ObjOrAtt;
            }
            if (model.ObjAttId != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "ObjAttId");
                valueSql = AppendInsertParameter(valueSql, "ObjAttId");
                dbparameters.Add("ObjAttId", SqlDbType.Int).Value = model.ObjAttId;
            }
            if (model.AttVal != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "AttVal");
                valueSql = AppendInsertParameter(valueSql, "AttVal");
                dbparameters.Add("AttVal", SqlDbType.Int).Value = model.AttVal;
            }
            if (model.IsView != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "IsView");
                valueSql = AppendInsertParameter(valueSql, "IsView");
                dbparameters.Add("IsView", SqlDbType.NChar).Value = model.IsView;
            }
            if (model.KeyV != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "KeyV");
                valueSql = AppendInsertParameter(valueSql, "KeyV");
                dbparameters.Add("KeyV", SqlDbType.VarChar).Value = model.KeyV;
            }


            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Pass_Reward (");
            strSql.Append(columnSql);
            strSql.Append(" )");
            strSql.Append(" values (" + valueSql + ") ");

            // selSql starts empty, so every test below resolves the same way; the batch ends with
            // "select @@Identity as ID, Version+1 as Version, ClassName as ClassName from
            // TB_Pass_Reward where ID=(select @@Identity)".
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

            // @@Identity is the last identity value created in this session, so the select in the
            // same batch picks out the row the insert just made.
            if (!string.IsNullOrEmpty(selSql.Trim())) selSql += " from TB_Pass_Reward where ID=(select @@Identity)";
            strSql.Append(selSql);

            DBHelper.RebuildParameter(dbparameters);

            // The insert gives no result set, so Tables[0] holds the single row from the trailing
            // select.
            DataTable dt = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), dbparameters).Tables[0];

            // A missing table is reported as BusinessException "x0000007", the same code Update
            // uses when its version check matches no row.
            if (dt == null)
            {
                throw new BusinessException("x0000007");
            }
            // ID, the offset Version, and ClassName, which the insert never sets, are copied onto
            // the model, so it can go straight into Update.
            int ID = Convert.ToInt32(dt.Rows[0]["ID"]);
            model.ID = ID;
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
        public TB_Pass_Reward Update(TB_Pass_Reward model)
        {
            IDbParameters dbparameters = AdoTemplate.CreateDbParameters();

            // Holds the SET list: with only SortId and AttVal set, it grows through
            // DBHelper.BuildUpdateSql from "SortId = @SortId" to also include "AttVal = @AttVal";
            // with nothing set, no assignment follows "set".
            string strWhere = "";

            var strSql = new StringBuilder();
            strSql.Append("Update TB_Pass_Reward set ");

            if (model.TaskOrPass != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "TaskOrPass = @TaskOrPass");
                dbparameters.Add("TaskOrPass", SqlDbType.NChar).Value = model.TaskOrPass;
            }
            if (model.TypeID != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "TypeID = @TypeID");
                dbparameters.Add("TypeID", SqlDbType.Int).Value = model.TypeID;
            }
            if (model.SortId != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "SortId = @SortId");
                dbparameters.Add("SortId", SqlDbType.Int).Value = model.SortId;
            }
            if (model.ObjId != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "ObjId = @ObjId");
                dbparameters.Add("ObjId", SqlDbType.Int).Value = model.ObjId;
            }
            if (model.JudgeType != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "JudgeType = @JudgeType");
                dbparameters.Add("JudgeType", SqlDbType.NChar).Value = model.JudgeType;
            }
            if (model.ObjOrAtt != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "ObjOrAtt = @ObjOrAtt");
                dbparameters.Add("ObjOrAtt", SqlDbType.NChar).Value = model.ObjOrAtt;
            }
            if (model.ObjAttId != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "ObjAttId = @ObjAttId");
                dbparameters.Add("ObjAttId", SqlDbType.Int).Value = model.ObjAttId;
            }
            if (model.AttVal != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "AttVal = @AttVal");
                dbparameters.Add("AttVal", SqlDbType.Int).Value = model.AttVal;
            }
            if (model.IsView != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "IsView = @IsView");
                dbparameters.Add("IsView", SqlDbType.NChar).Value = model.IsView;
            }
            if (model.KeyV != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "KeyV = @KeyV");
                dbparameters.Add("KeyV", SqlDbType.VarChar).Value = model.KeyV;
            }


            strSql.Append(strWhere);
            // The version is concatenated as a number: a model with Version 3 (stored 2) adds "and
            // Version+1= 3", so the row is updated only if its stored Version is still 2.
            strSql.Append(" where ID=@ID " +
                            "   and Version+1= " + model.Version + "");
            // @@ROWCOUNT refers to the update just before it, so the select of the new Version+1
            // runs only when both ID and version matched.
            strSql.Append(" if @@ROWCOUNT > 0 select Version+1 as Version from TB_Pass_Reward where ID=@ID");
            // ID is bound last and is shared by the where clauses of both the update and the
            // select.
            dbparameters.Add("ID", SqlDbType.Int).Value = model.ID;
            DBHelper.RebuildParameter(dbparameters);

            object result = AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(), dbparameters);

            // When nothing matched, the batch returns no row, ExecuteScalar gives null, and
            // BusinessException "x0000007" is thrown; otherwise the value read back replaces
            // model.Version.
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
            strSql.Append("delete TB_Pass_Reward where ID=@id ");

            IDbParameters dbparameters = AdoTemplate.CreateDbParameters();
            dbparameters.Add("id", SqlDbType.Int).Value = id;
            DBHelper.RebuildParameter(dbparameters);

            int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), dbparameters);

            // An ID with no row leaves 0 affected rows, which is reported as BusinessException
            // "x0000006".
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
        public TB_Pass_Reward GetModel(long id)
        {
            var strSql = new StringBuilder();
            // id is a long, so only a number is concatenated into the SQL text.
            strSql.Append(@" select ID,TaskOrPass,TypeID,SortId,ObjId,JudgeType,ObjOrAtt,ObjAttId,AttVal,IsView,KeyV,Version+1 as Version,ClassName from TB_Pass_Reward where ID= " + id);
            Database database = DBHelper.CreateDataBase("");

            var dataAccessor = GetDataAccessor(strSql);

            // An unknown ID yields null through DefaultIfEmpty(null); Single throws if more than
            // one row has that ID.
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
            // 1=2 never holds, so only rows matching the text after "or" are deleted: "SortId=5"
            // gives "delete TB_Pass_Reward where 1=2 or (SortId=5)".
            strSql.Append("delete TB_Pass_Reward where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty condition returns before any SQL runs, so the table is never
                // deleted from without a condition.
                return;
            }


            // The affected-row count is discarded, so matching nothing is not an error, unlike in
            // DeleteById.
            int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }
        #endregion



    }
}
