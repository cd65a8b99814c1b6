/*
 * Reads, inserts, updates and deletes rows of the TB_Obj_Sort table through Spring's AdoTemplate,
 * following the same scheme of building SQL from non-null properties as the other data access
 * class. Every select reports the stored Version plus one under the name Version. Update uses that
 * form as an optimistic concurrency check: it matches only when the caller's Version equals the
 * stored Version plus one, and it then returns the new value. Add writes only SortName and
 * ParentSortId, then reads SortId, Version and ClassName back from the inserted row in the same
 * batch.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Spring.Data.Core;
using Spring.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;
using SeldaLio.T1.Model;
using SeldaLio.T1.IDAL;


namespace SeldaLio.T1.DAL
{
    /// <summary>
    /// 数据访问类:TB_Obj_SortDAL
    /// </summary>
    public partial class TB_Obj_SortDAL : AdoDaoSupport, ITB_Obj_SortDAL
    {
        private static Database _DatabaseModel;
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
            set
            {
                _DatabaseModel = value;
            }
        }

        #region  BasicMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<TB_Obj_Sort> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Version is reported as Version+1, the same form Update compares against, so a model
            // read here can be passed back to Update unchanged.
            strSql.Append(" select SortId,SortName,ParentSortId,Version+1 as Version,ClassName from TB_Obj_Sort " + strLockStr + "");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere + "");
            }
            DataAccessor<TB_Obj_Sort> _DataAccessor = GetDataAccessor(strSql);
            List<TB_Obj_Sort> list = _DataAccessor.Execute().ToList();
            return list;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>	
        public TB_Obj_Sort Add(TB_Obj_Sort model)
        {
            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            string columnSql = "";
            string valuesSql = "";
            if (model.SortName != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "SortName");
                valuesSql = AppendInsertValue(valuesSql, "@SortName");
                // SortName and ParentSortId are the only columns Add writes. SortId, Version and
                // ClassName come from the table.
                parameters.Add("SortName", SqlDbType.NVarChar).Value = model.SortName;
            }
            if (model.ParentSortId != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "ParentSortId");
                valuesSql = AppendInsertValue(valuesSql, "@ParentSortId");
                parameters.Add("ParentSortId", SqlDbType.Int, 4).Value = model.ParentSortId;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Obj_Sort (");
            strSql.Append(columnSql);
            strSql.Append(" )");
            strSql.Append(" values (" + valuesSql + ") ");

            // selectSql starts empty, so the first branch sets " select SortId, Version+1 as
            // Version". The second check then finds it non-empty and appends ClassName, so the
            // first branch of that second check never runs.
            string selectSql = "";
            if (string.IsNullOrEmpty(selectSql))
            {
                selectSql = " select SortId, Version+1 as Version";
            }
            else
            {
                selectSql += " ,  Version+1 as Version ";
            }

            if (string.IsNullOrEmpty(selectSql))
            {
                selectSql = " select ClassName as ClassName";
            }
            else
            {
                selectSql += " , ClassName as ClassName";
            }
            // The finished select reads the row whose SortId equals @@Identity, the identity
            // produced by the insert in the same batch.
            if (!string.IsNullOrEmpty(selectSql.Trim())) selectSql += " from TB_Obj_Sort where SortId=(select @@Identity)";

            strSql.Append(selectSql);
            DBHelper.RebuildParameter(parameters);
            DataSet _ds = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), parameters);
            DataTable _dt = _ds.Tables[0];
            if (_dt == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            // SortId, Version and ClassName are all taken from the database row, so the returned
            // model reflects what the table assigned on insert.
            model.SortId = Convert.ToInt32(_dt.Rows[0]["SortId"]);
            int version = Convert.ToInt32(_dt.Rows[0]["Version"]);
            model.Version = version;
            string className = Convert.ToString(_dt.Rows[0]["ClassName"]);
            // Convert.ToString turns a DBNull ClassName into an empty string.
            model.ClassName = className;
            return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_Obj_Sort Update(TB_Obj_Sort model)
        {
            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            String columnSql = "";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update TB_Obj_Sort set ");
            if (model.SortName != null)
            {
                columnSql = DBHelper.BuildUpdateSql(columnSql, "SortName = @SortName");
                parameters.Add("SortName", SqlDbType.NVarChar).Value = model.SortName;
            }
            if (model.ParentSortId != null)
            {
                columnSql = DBHelper.BuildUpdateSql(columnSql, "ParentSortId = @ParentSortId");
                parameters.Add("ParentSortId", SqlDbType.Int, 4).Value = model.ParentSortId;
            }
            strSql.Append(columnSql);
            strSql.Append(" where SortId=@SortId  ");
            // model.Version is concatenated as a number and must equal stored Version+1. For
            // example, if the stored value is 3, reads report 4, and only an update carrying 4
            // matches.
            strSql.Append(" and Version+1= " + model.Version + "");
            // When the update hit a row, @@ROWCOUNT is above zero and the select returns the row's
            // current Version+1. Otherwise nothing is selected and ExecuteScalar yields null.
            strSql.Append(" if @@ROWCOUNT > 0 select Version+1 as Version from TB_Obj_Sort where SortId=@SortId");

            // The SortId parameter serves both the update's where clause and the trailing select.
            parameters.Add("SortId", SqlDbType.Int, 4).Value = model.SortId;
            DBHelper.RebuildParameter(parameters);
            object obj = AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(), parameters);
            if (obj == null)
            {
                // A null result covers both an unknown SortId and a Version that no longer
                // matches, since both leave the update affecting zero rows.
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            int newVersion = Convert.ToInt32(obj);
            // The model takes the freshly read Version, so the caller can use it for the next
            // Update.
            model.Version = newVersion;
            return model;
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // SortId is matched through an Int parameter filled from the long id.
            strSql.Append("delete TB_Obj_Sort where SortId=@id ");
            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            parameters.Add("id", SqlDbType.Int, 4).Value = id;
            DBHelper.RebuildParameter(parameters);
            int count = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), parameters);
            if (count == 0)
            {
                // Deleting nothing throws the same "x0000006" code as in the other class.
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TB_Obj_Sort GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // This uses the same Version+1 form as GetList, so the model returned here also
            // carries a Version that Update will accept.
            strSql.Append(" select SortId,SortName,ParentSortId,Version+1 as Version,ClassName from TB_Obj_Sort where SortId= " + id + "");
            Database database = DBHelper.CreateDataBase("");
            DataAccessor<TB_Obj_Sort> _DataAccessor = GetDataAccessor(strSql);
            // An empty result yields null through DefaultIfEmpty, and more than one row makes
            // Single throw.
            TB_Obj_Sort model = _DataAccessor.Execute().DefaultIfEmpty(null).Single();
            return model;
        }
        /// <summary>
        /// 通过条件删除记录
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The always-false "1=2" means only rows matching strWhere are removed. An empty
            // strWhere returns before execution, so nothing is deleted.
            strSql.Append("delete TB_Obj_Sort where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                return;
            }
            // Zero deleted rows is not treated as an error here.
            int count = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }

        private static string AppendInsertValue(string valuesSql, string parameterName)
        {
            return string.IsNullOrEmpty(valuesSql) ? parameterName : valuesSql + "," + parameterName;
        }

        #endregion  BasicMethod
    }
}
