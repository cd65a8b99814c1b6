/*
 * Maps rows of TB_HeroLevel to TB_HeroLevel entities, keyed by HLLevel, which Add fills from the
 * identity value. It reads rows by a caller-written condition or by key, inserts, updates, and
 * deletes by key or by condition. Update matches on HLLevel alone, with no version check, and
 * reports a missing row through the affected-row count. Add writes each non-null value into the
 * SQL text, while Update and DeleteById pass typed parameters. The Database handle is a static
 * field shared by every instance.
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
    ///TB_HeroLevel数据访问
    /// </summary>
    public partial class TB_HeroLevelDAL : AdoDaoSupport, ITB_HeroLevelDAL
    {
        /// <summary>
        /// Static, so one handle serves every instance; the first read of DatabaseModel builds it
        /// with DBHelper.CreateDataBase("") unless the setter assigned one first.
        /// </summary>
        private static Database _DatabaseModel;
        /// <summary>
        /// SQLSERVER数据库
        /// </summary>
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

        #region  获取列表
        /// <summary>
        /// 获取列表
        /// </summary>
        public IList<TB_HeroLevel> GetList(string strLockStr, string strWhere)
        {
            var sb = new StringBuilder();
            // strLockStr sits right after the table name; strWhere, if non-empty, is raw SQL
            // placed after " where ", so "HRId=3" keeps the rows whose HRId is 3.
            sb.Append(" select HLLevel,HLCanGroupArmsCount,HLZSCount,HLNeedExp,HRId from TB_HeroLevel " + strLockStr);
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
        public TB_HeroLevel Add(TB_HeroLevel model)
        {
            // Only non-null properties are inserted; HLLevel is left out and read back afterwards.
            string columnSql = "";
            string valueSql = "";

            if (model.HLCanGroupArmsCount != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "HLCanGroupArmsCount");
                // The value's ToString text is put into the statement through
                // DBHelper.BuildInsertValueSql rather than bound as a parameter, which is why no
                // parameter collection is passed when the batch runs.
                valueSql = DBHelper.BuildInsertValueSql(valueSql, model.HLCanGroupArmsCount.ToString());
            }
            if (model.HLZSCount != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "HLZSCount");
                valueSql = DBHelper.BuildInsertValueSql(valueSql, model.HLZSCount.ToString());
            }
            if (model.HLNeedExp != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "HLNeedExp");
                valueSql = DBHelper.BuildInsertValueSql(valueSql, model.HLNeedExp.ToString());
            }
            if (model.HRId != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "HRId");
                valueSql = DBHelper.BuildInsertValueSql(valueSql, model.HRId.ToString());
            }


            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_HeroLevel (");
            strSql.Append(columnSql);
            strSql.Append(" )");
            strSql.Append(" values (" + valueSql + ") ");

            // selSql starts empty, so the test always adds the identity select; the batch ends
            // with "select @@Identity as ID from TB_HeroLevel where HLLevel=(select @@Identity)",
            // which reads back the row just inserted in this session.
            string selSql = "";

            if (string.IsNullOrEmpty(selSql))
            {
                selSql += " select @@Identity as ID ";
            }

            if (!string.IsNullOrEmpty(selSql.Trim())) selSql += " from TB_HeroLevel where HLLevel=(select @@Identity)";
            strSql.Append(selSql);

            // The insert and the select run as one batch; Tables[0] is the select's result because
            // the insert returns no result set.
            DataTable dt = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString()).Tables[0];

            if (dt == null)
            {
                throw new BusinessException("x0000007");
            }
            // The identity value becomes HLLevel on the same model instance that is returned.
            int ID = Convert.ToInt32(dt.Rows[0]["ID"]);
            model.HLLevel = ID;

            return model;
        }
        #endregion

        #region  更新
        /// <summary>
        /// 更新
        /// </summary>
        ///<returns>返回实体</returns>
        public TB_HeroLevel Update(TB_HeroLevel model)
        {
            IDbParameters dbparameters = AdoTemplate.CreateDbParameters();

            // Holds the SET list, one "Column = @Column" per non-null property, joined by
            // DBHelper.BuildUpdateSql; with none set, nothing follows "set".
            string strWhere = "";

            var strSql = new StringBuilder();
            strSql.Append("Update TB_HeroLevel set ");

            if (model.HLCanGroupArmsCount != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "HLCanGroupArmsCount = @HLCanGroupArmsCount");
                dbparameters.Add("HLCanGroupArmsCount", SqlDbType.Int).Value = model.HLCanGroupArmsCount;
            }
            if (model.HLZSCount != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "HLZSCount = @HLZSCount");
                dbparameters.Add("HLZSCount", SqlDbType.Int).Value = model.HLZSCount;
            }
            if (model.HLNeedExp != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "HLNeedExp = @HLNeedExp");
                dbparameters.Add("HLNeedExp", SqlDbType.Int).Value = model.HLNeedExp;
            }
            if (model.HRId != null)
            {
                strWhere = DBHelper.BuildUpdateSql(strWhere, "HRId = @HRId");
                dbparameters.Add("HRId", SqlDbType.Int).Value = model.HRId;
            }


            strSql.Append(strWhere);
            // The row is found by HLLevel alone, with no version comparison, so a later write
            // simply overwrites an earlier one.
            strSql.Append(" where HLLevel=@HLLevel  ");
            dbparameters.Add("HLLevel", SqlDbType.Int).Value = model.HLLevel;
            DBHelper.RebuildParameter(dbparameters);

            int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), dbparameters);

            // Zero affected rows means no row has that HLLevel, which is reported as
            // BusinessException "x0000006"; otherwise the model comes back unchanged.
            if (result == 0)
            {
                throw new BusinessException("x0000006");
            }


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
            strSql.Append("delete TB_HeroLevel where HLLevel=@id ");

            IDbParameters dbparameters = AdoTemplate.CreateDbParameters();
            dbparameters.Add("id", SqlDbType.Int).Value = id;
            DBHelper.RebuildParameter(dbparameters);

            int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), dbparameters);

            // An HLLevel with no row gives 0 and the same "x0000006" exception.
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
        public TB_HeroLevel GetModel(long id)
        {
            var strSql = new StringBuilder();
            strSql.Append(@" select HLLevel,HLCanGroupArmsCount,HLZSCount,HLNeedExp,HRId from TB_HeroLevel where HLLevel= " + id);
            Database database = DBHelper.CreateDataBase("");

            var dataAccessor = GetDataAccessor(strSql);

            // Returns null for an unknown HLLevel because of DefaultIfEmpty(null); Single throws
            // if more than one row matches.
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
            // 1=2 never holds, so only rows matching the caller's condition after "or" are
            // deleted; a null or empty condition returns before any SQL runs.
            strSql.Append("delete TB_HeroLevel where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                return;
            }


            // The affected-row count is discarded, so deleting nothing raises no error.
            int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }
        #endregion



    }
}
