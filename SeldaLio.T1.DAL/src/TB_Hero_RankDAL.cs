/*
 * Reads and writes TB_Hero_Rank rows through Spring's AdoTemplate and maps them to TB_Hero_Rank
 * models. Add and Update build their SQL from whichever of HRName, HRImg and HRDes are non-null,
 * and bind those values as NVarChar parameters. Add returns the new identity in model.HRId.
 * GetList and DeleteByWhere put caller-supplied SQL text into the statement, and GetModel fetches
 * one row by HRId. Update and DeleteById throw BusinessException x0000006 when no row is affected.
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
    public partial class TB_Hero_RankDAL : AdoDaoSupport, ITB_Hero_RankDAL
    {
        /// <summary>
        /// Static, so every TB_Hero_RankDAL instance shares one Database, and the setter replaces
        /// it for all of them.
        /// </summary>
        static Database _DatabaseModel;

        /// <summary>
        /// Builds the Database on the first read with DBHelper.CreateDataBase(""), then keeps
        /// returning that same instance.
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

        /// <summary>
        /// 获取数据
        /// </summary>
        public IList<TB_Hero_Rank> GetList(string strLockStr,string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // strLockStr goes right after the table name and before any WHERE, so it must be text
            // that is valid there; an empty string leaves the query unchanged.
            strSql.Append(" select HRId,HRName,HRImg,HRDes from TB_Hero_Rank " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is inserted as a raw SQL predicate without the WHERE keyword; when it
                // is null or empty, every row is returned.
                strSql.Append(" where " + strWhere);
            }
            DataAccessor<TB_Hero_Rank> DataAccessor = GetDataAccessor(strSql);

            //执行
            List<TB_Hero_Rank> list = DataAccessor.Execute().ToList();

            return list;
        }

        #region 增删改----------------------------------------------------------
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public TB_Hero_Rank Add(TB_Hero_Rank model)
        {
            string strColumns = "";
            string strValues = "";
            // Column, placeholder and parameter are added together under the same null check, so
            // the n-th column lines up with the n-th @name placeholder and its bound value.
            IDbParameters dbParams = AdoTemplate.CreateDbParameters();

            if (model.HRName != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "HRName");
                strValues = AppendInsertParameter(strValues, "HRName");
                dbParams.Add("HRName", SqlDbType.NVarChar).Value = model.HRName;
            }
            if (model.HRImg != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "HRImg");
                strValues = AppendInsertParameter(strValues, "HRImg");
                dbParams.Add("HRImg", SqlDbType.NVarChar).Value = model.HRImg;
            }
            if (model.HRDes != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "HRDes");
                strValues = AppendInsertParameter(strValues, "HRDes");
                dbParams.Add("HRDes", SqlDbType.NVarChar).Value = model.HRDes;
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Hero_Rank (");
            strSql.Append(strColumns);
            strSql.Append(" )");
            strSql.Append(" values (" + strValues + ") ");
            // Runs in the same batch as the insert, so the scalar returned is the identity the
            // insert just produced, for example 12 when the new row gets HRId 12.
            strSql.Append(" select @@Identity ");

            string strReturn = "";

           //返回受影响行数 
            DBHelper.RebuildParameter(dbParams);
            object nReturn = AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(), dbParams);

            // A null scalar is reported as BusinessException x0000007 before any conversion is
            // tried.
            if (nReturn == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            // The generated key is written into the same model instance that is returned, so the
            // caller's reference and the return value both see it.
            model.HRId = Convert.ToInt32(nReturn);

            return model;

        }

        private static string AppendInsertParameter(string strValues, string strName)
        {
            return string.IsNullOrEmpty(strValues) ? "@" + strName : strValues + ",@" + strName;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_Hero_Rank Update(TB_Hero_Rank model)
        {
            IDbParameters dbParams = AdoTemplate.CreateDbParameters();

            string strSql = "";
            string strSqlSub = "Update TB_Hero_Rank set ";

            if (model.HRName != null)
            {
                // Only non-null fields are assigned, so a null property leaves that column's
                // stored value as it was instead of clearing it.
                strSql = DBHelper.BuildUpdateSql(strSql, "HRName = @HRName");

                dbParams.Add("HRName", SqlDbType.NVarChar).Value = model.HRName;
            }
            if (model.HRImg != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "HRImg = @HRImg");

                dbParams.Add("HRImg", SqlDbType.NVarChar).Value = model.HRImg;
            }
            if (model.HRDes != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "HRDes = @HRDes");

                dbParams.Add("HRDes", SqlDbType.NVarChar).Value = model.HRDes;
            }

            // The "Update ... set" prefix is added only after all assignments are collected; HRId
            // is then bound as the WHERE key.
            strSql = strSqlSub + strSql;
            strSql += " where HRId=@HRId  ";

            dbParams.Add("HRId", SqlDbType.Int).Value = model.HRId;
            
            DBHelper.RebuildParameter(dbParams);
            int nReturnCount = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql, dbParams);

            // Zero affected rows means no row with this HRId exists any more, and that case is
            // reported as x0000006.
            if (nReturnCount == 0)
            {
                //数据已经被修改
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }
            return model;
        }




        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_Hero_Rank where HRId=@id ");
            IDbParameters dbParams = AdoTemplate.CreateDbParameters();
            dbParams.Add("id", SqlDbType.Int).Value = id;

            DBHelper.RebuildParameter(dbParams);
            //返回受影响行数
            int nReturn = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), dbParams);

            // Deleting an id that has no row throws x0000006 instead of returning quietly.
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
        public TB_Hero_Rank GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // id is written into the SQL as its decimal text instead of being bound as a
            // parameter.
            strSql.Append(" select HRId,HRName,HRImg,HRDes from TB_Hero_Rank where HRId= " + id);
            Database db = DBHelper.CreateDataBase("");
            DataAccessor<TB_Hero_Rank> DataAccessor = GetDataAccessor(strSql);

            // DefaultIfEmpty(null) turns a missing row into a null result; Single still throws if
            // more than one row has this HRId.
            TB_Hero_Rank model = DataAccessor.Execute().DefaultIfEmpty(null).Single();

            return model;
        }

        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // 1=2 is always false, so only rows matching strWhere are deleted.
            strSql.Append("delete TB_Hero_Rank where 1=2 ");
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
