/*
 * Reads and writes rows of TB_Obj_Level, each holding SortId, ObjId, ObjLevel, OPId and OPValue.
 * It builds SQL Server batches and runs them through the inherited AdoTemplate. Add and Update
 * pass values as typed parameters, and AppendInsertParameter builds the placeholder list so it
 * lines up with the insert's column list. Reads return Version as stored value plus one, and
 * Update only matches a row whose stored Version plus one equals the model's Version. Add writes
 * the new OLId and Version back into the given model; Update skips null SortId and ObjId but
 * writes ObjLevel, OPId and OPValue on every call.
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
    /// 数据访问类:对象升级配置
    /// </summary>
    public partial class TB_Obj_LevelDAL : AdoDaoSupport, IDAL.ITB_Obj_LevelDAL
    {
        /// <summary>
        /// Static, so every TB_Obj_LevelDAL object shares one Database instance; the getter creates
        /// it on first use and the setter replaces it for all of them.
        /// </summary>
        private static Microsoft.Practices.EnterpriseLibrary.Data.Database _DatabaseModel = null;
        /// <summary>
        /// 数据库连接对象
        /// </summary>
        public Microsoft.Practices.EnterpriseLibrary.Data.Database DatabaseModel
        {
            get
            {
                // Stays null until the first read, unless the setter assigned a value earlier.
                if (_DatabaseModel == null)
                {
                    _DatabaseModel = DBHelper.CreateDataBase();
                }
                return TB_Obj_LevelDAL._DatabaseModel;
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
        public IList<SeldaLio.T1.Model.TB_Obj_Level> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // strLockStr follows the table name directly, so it must be a table hint like with
            // (holdlock,nowait) or empty. Version comes back as stored value plus one for use by
            // Update.
            strSql.Append(" select OLId,SortId,ObjId,ObjLevel,OPId,OPValue,Version+1 as Version from TB_Obj_Level " + strLockStr);
            // A null or empty filter returns the whole table; otherwise strWhere is appended
            // unchanged after where.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            DataAccessor<SeldaLio.T1.Model.TB_Obj_Level> da = GetDataAccessor(strSql);
            List<SeldaLio.T1.Model.TB_Obj_Level> ret = da.Execute().ToList<SeldaLio.T1.Model.TB_Obj_Level>();

            return ret;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public SeldaLio.T1.Model.TB_Obj_Level Add(SeldaLio.T1.Model.TB_Obj_Level model)
        {
            Spring.Data.Common.IDbParameters parameter = AdoTemplate.CreateDbParameters();
            string strSqlFields = "";
            string strSqlValues = "";
            // Each non-null property adds its column name, a matching @name placeholder and a
            // typed parameter in the same order, so the column list and value list line up. Null
            // properties are left out and the table supplies those columns.
            if (model.SortId != null)
            {
                strSqlFields = DBHelper.BuildInsertColumnSql(strSqlFields, "SortId");
                strSqlValues = AppendInsertParameter(strSqlValues, "SortId");
                parameter.Add("SortId", System.Data.SqlDbType.NVarChar).Value = model.SortId;
            }
            if (model.ObjId != null)
            {
                strSqlFields = DBHelper.BuildInsertColumnSql(strSqlFields, "ObjId");
                strSqlValues = AppendInsertParameter(strSqlValues, "ObjId");
                parameter.Add("ObjId", System.Data.SqlDbType.Int).Value = model.ObjId;
            }
            if (model.ObjLevel != null)
            {
                strSqlFields = DBHelper.BuildInsertColumnSql(strSqlFields, "ObjLevel");
                strSqlValues = AppendInsertParameter(strSqlValues, "ObjLevel");
                parameter.Add("ObjLevel", System.Data.SqlDbType.Int).Value = model.ObjLevel;
            }
            if (model.OPId != null)
            {
                strSqlFields = DBHelper.BuildInsertColumnSql(strSqlFields, "OPId");
                strSqlValues = AppendInsertParameter(strSqlValues, "OPId");
                parameter.Add("OPId", System.Data.SqlDbType.Int).Value = model.OPId;
            }
            if (model.OPValue != null)
            {
                strSqlFields = DBHelper.BuildInsertColumnSql(strSqlFields, "OPValue");
                strSqlValues = AppendInsertParameter(strSqlValues, "OPValue");
                parameter.Add("OPValue", System.Data.SqlDbType.Float).Value = model.OPValue;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Obj_Level (");
            strSql.Append(strSqlFields);
            strSql.Append(" )");
            strSql.Append(" values (" + strSqlValues + ") ");

            string strWhere = "";
            // strWhere starts empty, so the identity branch always runs and Version is added
            // through the comma branch, giving select @@Identity as ID, Version+1 as Version.
            // Unlike the other DAL classes here, ClassName is not read back.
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
            // Matching OLId to @@Identity limits the select to the row this batch inserted.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
                strWhere += " from TB_Obj_Level where OLId=(select @@Identity)";
            strSql.Append(strWhere);
            DBHelper.RebuildParameter(parameter);
            // The insert returns no result set, so Tables[0] is the follow-up select and row 0
            // carries the new ID and Version.
            System.Data.DataTable dt = AdoTemplate.DataSetCreate(System.Data.CommandType.Text, strSql.ToString(), parameter).Tables[0];
            if (dt == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            // @@Identity arrives as a numeric value; Convert.ToInt32 turns it into the int OLId.
            int ID = Convert.ToInt32(dt.Rows[0]["ID"]);
            model.OLId = ID;
            int Version = Convert.ToInt32(dt.Rows[0]["Version"]);
            model.Version = Version;
            return model;
        }

        private static string AppendInsertParameter(string strSqlValues, string name)
        {
            return string.IsNullOrEmpty(strSqlValues) ? "@" + name : strSqlValues + ",@" + name;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public SeldaLio.T1.Model.TB_Obj_Level Update(SeldaLio.T1.Model.TB_Obj_Level model)
        {
            Spring.Data.Common.IDbParameters parameter = AdoTemplate.CreateDbParameters();
            string strSql = "";
            string _strSql = "Update TB_Obj_Level set ";
            object obj;
            int Version;

            // SortId and ObjId are assigned only when non-null, so leaving either null keeps the
            // stored column as it is.
            if (model.SortId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "SortId = @SortId");
                parameter.Add("SortId", System.Data.SqlDbType.NVarChar).Value = model.SortId;
            }

            if (model.ObjId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "ObjId = @ObjId");
                parameter.Add("ObjId", System.Data.SqlDbType.Int).Value = model.ObjId;
            }

            // ObjLevel, OPId and OPValue are included in every update, whatever the model holds. A
            // caller changing only SortId or ObjId still has to carry the current values of these
            // three.
            strSql = DBHelper.BuildUpdateSql(strSql, "ObjLevel = @ObjLevel");
            parameter.Add("ObjLevel", System.Data.SqlDbType.Int).Value = model.ObjLevel;


            strSql = DBHelper.BuildUpdateSql(strSql, "OPId = @OPId");
            parameter.Add("OPId", System.Data.SqlDbType.Int).Value = model.OPId;


            strSql = DBHelper.BuildUpdateSql(strSql, "OPValue = @OPValue");
            parameter.Add("OPValue", System.Data.SqlDbType.Float).Value = model.OPValue;

            strSql = _strSql + strSql;

            // Optimistic check against the read-form version. Example: stored Version 2 is read as
            // 3, and 2+1=3 matches, so the update applies; if the stored Version has moved on, no
            // row matches.
            strSql += " where OLId=@OLId    and Version+1= " + model.Version; ;
            // The select runs only if the update changed a row, so a stale version or unknown OLId
            // leaves obj null and raises BusinessException x0000007.
            strSql += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Obj_Level where OLId=@OLId";
            // OLId is bound as Int, the same type DeleteById uses for it.
            parameter.Add("OLId", System.Data.SqlDbType.Int).Value = model.OLId;
            DBHelper.RebuildParameter(parameter);
            obj = AdoTemplate.ExecuteScalar(System.Data.CommandType.Text, strSql.ToString(), parameter);
            if (obj == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            else
            {
                // The new value is again stored Version plus one, so the model can be passed to
                // Update again.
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
            // Deletes one row by OLId; zero rows affected means no such OLId and becomes
            // BusinessException x0000006.
            strSql.Append("delete TB_Obj_Level where OLId=@id ");
            Spring.Data.Common.IDbParameters parameter = AdoTemplate.CreateDbParameters();
            // The long id is bound to an Int parameter, matching how OLId is typed in Update.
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
        public SeldaLio.T1.Model.TB_Obj_Level GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // id is a long, so it is written into the SQL as digits.
            strSql.Append(" select OLId,SortId,ObjId,ObjLevel,OPId,OPValue,Version+1 as Version from TB_Obj_Level where OLId= " + id);
            Database database = DBHelper.CreateDataBase();
            DataAccessor<SeldaLio.T1.Model.TB_Obj_Level> da = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) makes no match return null, while Single still throws if the
            // query returns more than one row.
            SeldaLio.T1.Model.TB_Obj_Level model = da.Execute().DefaultIfEmpty(null).Single<SeldaLio.T1.Model.TB_Obj_Level>();

            return model;
        }


        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // 1=2 never holds, so the delete only hits rows matching strWhere; a null or empty
            // filter returns without running anything.
            strSql.Append("delete TB_Obj_Level where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                return;
            }
            // The affected count is ignored, so deleting nothing is not reported, unlike
            // DeleteById.
            int rowsAffected = AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, strSql.ToString());
        }

        #endregion BasicMethod

    }
}
