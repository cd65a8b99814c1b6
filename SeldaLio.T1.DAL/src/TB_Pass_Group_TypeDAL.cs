/*
 * Reads and writes rows of TB_Pass_Group_Type, each holding GroupName, PassId, OrderNum and KeyV,
 * keyed by ID. Batches are built as SQL Server text and run through the inherited AdoTemplate. Add
 * and Update bind values as typed parameters and include only non-null properties. Reads return
 * Version as stored value plus one, and Update matches only when stored Version plus one equals
 * the model's Version, so models should come from GetList, GetModel, Add or a previous Update. Add
 * fills the new ID, Version and ClassName into the given model and returns it.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using Spring.Data.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SeldaLio.T1.DAL
{
    /// <summary>
    /// 数据访问类:组类型配置表
    /// </summary>
    public partial class TB_Pass_Group_TypeDAL : AdoDaoSupport, IDAL.ITB_Pass_Group_TypeDAL
    {
        /// <summary>
        /// Static, so all TB_Pass_Group_TypeDAL objects share one Database instance; the getter
        /// creates it lazily and the setter replaces it for every object.
        /// </summary>
        private static Microsoft.Practices.EnterpriseLibrary.Data.Database _DatabaseModel = null;
        /// <summary>
        /// 数据库连接对象
        /// </summary>
        public Microsoft.Practices.EnterpriseLibrary.Data.Database DatabaseModel
        {
            get
            {
                // Stays null until first read, unless the setter was used before that.
                if (_DatabaseModel == null)
                {
                    _DatabaseModel = DBHelper.CreateDataBase();
                }
                return TB_Pass_Group_TypeDAL._DatabaseModel;
            }
            set
            {
                _DatabaseModel = value;
            }
        }

        #region  BasicMethod
        /// <summary>
        /// lockstr为需要主键锁定的语句:比如与（with (holdlock,nowait) ）,还有不锁定主键，仅仅只用nowait:nowait
        /// </summary>
        public IList<SeldaLio.T1.Model.TB_Pass_Group_Type> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // strLockStr is appended right after the table name, so it must be a table hint such
            // as with (nowait) or empty. Version is returned as stored value plus one, the form
            // Update checks.
            strSql.Append(" select ID,GroupName,PassId,OrderNum,KeyV,Version+1 as Version,ClassName from TB_Pass_Group_Type " + strLockStr);
            // A null or empty filter returns all rows; otherwise strWhere is appended unchanged
            // after where.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            DataAccessor<SeldaLio.T1.Model.TB_Pass_Group_Type> da = GetDataAccessor(strSql);
            List<SeldaLio.T1.Model.TB_Pass_Group_Type> ret = da.Execute().ToList<SeldaLio.T1.Model.TB_Pass_Group_Type>();

            return ret;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public SeldaLio.T1.Model.TB_Pass_Group_Type Add(SeldaLio.T1.Model.TB_Pass_Group_Type model)
        {
            Spring.Data.Common.IDbParameters parameter = AdoTemplate.CreateDbParameters();
            string strSqlFields = "";
            string strSqlValues = "";
            // Each non-null property adds its column, an @name placeholder and a typed parameter
            // in matching order. GroupName is bound as NVarChar but KeyV as VarChar, and null
            // properties are left to the table.
            if (model.GroupName != null)
            {
                strSqlFields = DBHelper.BuildInsertColumnSql(strSqlFields, "GroupName");
                strSqlValues = AppendInsertParameter(strSqlValues, "GroupName");
                parameter.Add("GroupName", System.Data.SqlDbType.NVarChar).Value = model.GroupName;
            }
            if (model.PassId != null)
            {
                strSqlFields = DBHelper.BuildInsertColumnSql(strSqlFields, "PassId");
                strSqlValues = AppendInsertParameter(strSqlValues, "PassId");
                parameter.Add("PassId", System.Data.SqlDbType.Int).Value = model.PassId;
            }
            if (model.OrderNum != null)
            {
                strSqlFields = DBHelper.BuildInsertColumnSql(strSqlFields, "OrderNum");
                strSqlValues = AppendInsertParameter(strSqlValues, "OrderNum");
                parameter.Add("OrderNum", System.Data.SqlDbType.Int).Value = model.OrderNum;
            }
            if (model.KeyV != null)
            {
                strSqlFields = DBHelper.BuildInsertColumnSql(strSqlFields, "KeyV");
                strSqlValues = AppendInsertParameter(strSqlValues, "KeyV");
                parameter.Add("KeyV", System.Data.SqlDbType.VarChar).Value = model.KeyV;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Pass_Group_Type (");
            strSql.Append(strSqlFields);
            strSql.Append(" )");
            strSql.Append(" values (" + strSqlValues + ") ");

            string strWhere = "";
            // strWhere starts empty, so the identity branch always runs and the Version and
            // ClassName branches take their comma forms. The result is select @@Identity as ID,
            // Version+1 as Version, ClassName as ClassName.
            if (string.IsNullOrEmpty(strWhere))
            {
                strWhere += " select @@Identity as ID ";
            }
            if (string.IsNullOrEmpty(strWhere))
            {
                strWhere += " select Version+1 as Version";
            }
            else
            {
                strWhere += " ,  Version+1 as Version ";
            }
            if (string.IsNullOrEmpty(strWhere))
            {
                strWhere += " select ClassName as ClassName";
            }
            else
            {
                strWhere += " , ClassName as ClassName";
            }
            // Matching ID to @@Identity restricts the select to the row just inserted.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
                strWhere += " from TB_Pass_Group_Type where ID=(select @@Identity)";
            strSql.Append(strWhere);
            DBHelper.RebuildParameter(parameter);
            // The insert produces no result set, so Tables[0] is the follow-up select and row 0
            // holds the new row's values.
            System.Data.DataTable dt = AdoTemplate.DataSetCreate(System.Data.CommandType.Text, strSql.ToString(), parameter).Tables[0];
            if (dt == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            // ID, Version and ClassName come from the stored row, so the returned model reflects
            // what the database saved rather than what the caller sent.
            int ID = Convert.ToInt32(dt.Rows[0]["ID"]);
            model.ID = ID;
            int Version = Convert.ToInt32(dt.Rows[0]["Version"]);
            model.Version = Version;
            string ClassName = Convert.ToString(dt.Rows[0]["ClassName"]);
            model.ClassName = ClassName;
            return model;
        }

        private static string AppendInsertParameter(string strSqlValues, string name)
        {
            return string.IsNullOrEmpty(strSqlValues) ? "@" + name : strSqlValues + ",@" + name;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public SeldaLio.T1.Model.TB_Pass_Group_Type Update(SeldaLio.T1.Model.TB_Pass_Group_Type model)
        {
            Spring.Data.Common.IDbParameters parameter = AdoTemplate.CreateDbParameters();
            string strSql = "";
            string _strSql = "Update TB_Pass_Group_Type set ";
            object obj;
            int Version;

            // Every column here is optional, unlike the three fixed columns in TB_Obj_LevelDAL's
            // Update. A null property leaves its column unchanged.
            if (model.GroupName != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "GroupName = @GroupName");
                parameter.Add("GroupName", System.Data.SqlDbType.NVarChar).Value = model.GroupName;
            }

            if (model.PassId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "PassId = @PassId");
                parameter.Add("PassId", System.Data.SqlDbType.Int).Value = model.PassId;
            }

            if (model.OrderNum != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "OrderNum = @OrderNum");
                parameter.Add("OrderNum", System.Data.SqlDbType.Int).Value = model.OrderNum;
            }

            if (model.KeyV != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "KeyV = @KeyV");
                parameter.Add("KeyV", System.Data.SqlDbType.VarChar).Value = model.KeyV;
            }

            strSql = _strSql + strSql;

            // Optimistic check: the row updates only if stored Version plus one equals
            // model.Version. Example: stored Version 7 is read as 8, and 7+1=8 matches; if another
            // change has moved the stored Version, nothing matches.
            strSql += " where ID=@ID    and Version+1= " + model.Version; ;
            // The follow-up select runs only when a row was changed, so a stale version or unknown
            // ID leaves obj null and raises BusinessException x0000007.
            strSql += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Pass_Group_Type where ID=@ID";
            parameter.Add("ID", System.Data.SqlDbType.Int).Value = model.ID;
            DBHelper.RebuildParameter(parameter);
            obj = AdoTemplate.ExecuteScalar(System.Data.CommandType.Text, strSql.ToString(), parameter);
            if (obj == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            else
            {
                // The new value is again stored Version plus one, keeping the model valid for
                // another Update.
                Version = Convert.ToInt32(obj);
            }
            model.Version = Version;
            return model;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // Deletes one row by ID; zero rows affected means no such ID and is raised as
            // BusinessException x0000006.
            strSql.Append("delete TB_Pass_Group_Type where ID=@id ");
            Spring.Data.Common.IDbParameters parameter = AdoTemplate.CreateDbParameters();
            // The long id is bound as Int, the same type Update uses for ID.
            parameter.Add("id", System.Data.SqlDbType.Int).Value = id;
            DBHelper.RebuildParameter(parameter);
            int rowsAffected = AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, strSql.ToString(), parameter);
            if (rowsAffected == 0)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public SeldaLio.T1.Model.TB_Pass_Group_Type GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // id is a long, so it appears in the SQL text as digits.
            strSql.Append(" select ID,GroupName,PassId,OrderNum,KeyV,Version+1 as Version,ClassName from TB_Pass_Group_Type where ID= " + id);
            Database database = DBHelper.CreateDataBase();
            DataAccessor<SeldaLio.T1.Model.TB_Pass_Group_Type> da = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) makes a missing row return null, while Single still throws if
            // more than one row matches.
            SeldaLio.T1.Model.TB_Pass_Group_Type model = da.Execute().DefaultIfEmpty(null).Single<SeldaLio.T1.Model.TB_Pass_Group_Type>();

            return model;
        }


        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // 1=2 is never true, so only rows matching strWhere are removed; a null or empty
            // filter returns before any SQL runs.
            strSql.Append("delete TB_Pass_Group_Type where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                return;
            }
            // The affected count is ignored, so matching no rows is silent here, unlike
            // DeleteById.
            int rowsAffected = AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, strSql.ToString());
        }

        #endregion BasicMethod

    }
}
