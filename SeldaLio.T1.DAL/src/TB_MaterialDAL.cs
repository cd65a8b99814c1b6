/*
 * Reads and writes rows of the TB_Material table through Spring's AdoTemplate, building the SQL
 * text at run time. GetList and GetModel select every column, with Version returned one higher
 * than stored, and turn rows into TB_Material objects through GetDataAccessor. Add and Update
 * write only the properties that are not null, each paired with a typed parameter, so a null
 * property is left to the database on insert and left as it is on update. Add, Update and
 * DeleteById pass their parameters through DBHelper.RebuildParameter before running. The Database
 * object is held in a static field shared by every instance.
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
    /// 数据访问类:TB_MaterialDAL
    /// </summary>
    public partial class TB_MaterialDAL : AdoDaoSupport, ITB_MaterialDAL
    {
        /// <summary>
        /// Shared by every TB_MaterialDAL instance. The getter creates it on first read, and later
        /// reads return that same object until the setter replaces it.
        /// </summary>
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
        public IList<TB_Material> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // strLockStr is placed right after the table name and before any where clause, so it
            // must be SQL that is valid in that position, or empty.
            strSql.Append(" select MaterialId,MaterialName,MaterialDes,IsCommon,IsMap,ParentId,KeyV,Version+1 as Version,ClassName from TB_Material " + strLockStr + "");
            // A null or empty strWhere adds no filter, so every row is returned.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere + "");
            }
            DataAccessor<TB_Material> _DataAccessor = GetDataAccessor(strSql);
            List<TB_Material> list = _DataAccessor.Execute().ToList();
            return list;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>	
        public TB_Material Add(TB_Material model)
        {
            // The column list and the value list grow in step, so their positions match. For
            // example, if only MaterialName and KeyV are set, the value list becomes
            // "@MaterialName,@KeyV" and the columns follow the same order.
            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            string columnSql = "";
            string valuesSql = "";
            if (model.MaterialName != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "MaterialName");
                valuesSql = AppendInsertValue(valuesSql, "@MaterialName");
                parameters.Add("MaterialName", SqlDbType.NVarChar).Value = model.MaterialName;
            }
            if (model.MaterialDes != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "MaterialDes");
                valuesSql = AppendInsertValue(valuesSql, "@MaterialDes");
                parameters.Add("MaterialDes", SqlDbType.NVarChar).Value = model.MaterialDes;
            }
            if (model.IsCommon != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "IsCommon");
                valuesSql = AppendInsertValue(valuesSql, "@IsCommon");
                parameters.Add("IsCommon", SqlDbType.NVarChar).Value = model.IsCommon;
            }
            if (model.IsMap != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "IsMap");
                valuesSql = AppendInsertValue(valuesSql, "@IsMap");
                parameters.Add("IsMap", SqlDbType.NVarChar).Value = model.IsMap;
            }
            if (model.ParentId != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "ParentId");
                valuesSql = AppendInsertValue(valuesSql, "@ParentId");
                parameters.Add("ParentId", SqlDbType.Int, 4).Value = model.ParentId;
            }
            if (model.KeyV != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "KeyV");
                valuesSql = AppendInsertValue(valuesSql, "@KeyV");
                parameters.Add("KeyV", SqlDbType.VarChar).Value = model.KeyV;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Material (");
            strSql.Append(columnSql);
            strSql.Append(" )");
            strSql.Append(" values (" + valuesSql + ") ");

            // The branches below always produce " select @@Identity as ID , ClassName as ClassName
            // from TB_Material where MaterialId=(select @@Identity)". This text is appended to the
            // insert, so one batch inserts the row and reads back its new identity and its stored
            // ClassName.
            string selectSql = "";
            if (string.IsNullOrEmpty(selectSql))
            {
                selectSql = " select @@Identity as ID ";
            }

            if (string.IsNullOrEmpty(selectSql))
            {
                selectSql = " select ClassName as ClassName";
            }
            else
            {
                selectSql += " , ClassName as ClassName";
            }
            if (!string.IsNullOrEmpty(selectSql.Trim())) selectSql += " from TB_Material where MaterialId=(select @@Identity)";

            strSql.Append(selectSql);
            DBHelper.RebuildParameter(parameters);
            // The first table of the result set holds the row read by the appended select.
            DataSet _ds = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), parameters);
            DataTable _dt = _ds.Tables[0];
            if (_dt == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            // Rows[0] assumes that the select found the row just inserted. Its ID becomes the
            // model's MaterialId.
            int version = Convert.ToInt32(_dt.Rows[0]["ID"]);
            model.MaterialId = version;
            // ClassName is taken from the database, so any value the caller set on the model is
            // replaced.
            string className = Convert.ToString(_dt.Rows[0]["ClassName"]);
            model.ClassName = className;
            return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_Material Update(TB_Material model)
        {
            // Only non-null properties enter the SET list. For example, if only MaterialDes is
            // set, the statement updates just MaterialDes for the row matched by MaterialId.
            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            String columnSql = "";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update TB_Material set ");
            if (model.MaterialName != null)
            {
                columnSql = DBHelper.BuildUpdateSql(columnSql, "MaterialName = @MaterialName");
                parameters.Add("MaterialName", SqlDbType.NVarChar).Value = model.MaterialName;
            }
            if (model.MaterialDes != null)
            {
                columnSql = DBHelper.BuildUpdateSql(columnSql, "MaterialDes = @MaterialDes");
                parameters.Add("MaterialDes", SqlDbType.NVarChar).Value = model.MaterialDes;
            }
            if (model.IsCommon != null)
            {
                columnSql = DBHelper.BuildUpdateSql(columnSql, "IsCommon = @IsCommon");
                parameters.Add("IsCommon", SqlDbType.NVarChar).Value = model.IsCommon;
            }
            if (model.IsMap != null)
            {
                columnSql = DBHelper.BuildUpdateSql(columnSql, "IsMap = @IsMap");
                parameters.Add("IsMap", SqlDbType.NVarChar).Value = model.IsMap;
            }
            if (model.ParentId != null)
            {
                columnSql = DBHelper.BuildUpdateSql(columnSql, "ParentId = @ParentId");
                parameters.Add("ParentId", SqlDbType.Int, 4).Value = model.ParentId;
            }
            if (model.KeyV != null)
            {
                columnSql = DBHelper.BuildUpdateSql(columnSql, "KeyV = @KeyV");
                parameters.Add("KeyV", SqlDbType.VarChar).Value = model.KeyV;
            }
            strSql.Append(columnSql);
            strSql.Append(" where MaterialId=@MaterialId  ");

            // MaterialId is always bound, after the SET parameters, whether or not any other
            // property was set.
            parameters.Add("MaterialId", SqlDbType.Int, 4).Value = model.MaterialId;
            DBHelper.RebuildParameter(parameters);
            int count = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), parameters);
            // If no row is affected, no row has that MaterialId. In that case the method throws
            // instead of returning the model.
            if (count == 0)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }

            return model;
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_Material where MaterialId=@id ");
            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            // The long id is bound as a four-byte Int parameter.
            parameters.Add("id", SqlDbType.Int, 4).Value = id;
            DBHelper.RebuildParameter(parameters);
            int count = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), parameters);
            // Deleting an id that matches no row counts as an error here, unlike DeleteByWhere.
            if (count == 0)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TB_Material GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // The id is a long, so the text joined into the query can only be a number. Version is
            // raised by one, the same as in GetList.
            strSql.Append(" select MaterialId,MaterialName,MaterialDes,IsCommon,IsMap,ParentId,KeyV,Version+1 as Version,ClassName from TB_Material where MaterialId= " + id + "");
            Database database = DBHelper.CreateDataBase("");
            DataAccessor<TB_Material> _DataAccessor = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) makes the method return null when no row matches. If more than
            // one row is returned, Single throws InvalidOperationException.
            TB_Material model = _DataAccessor.Execute().DefaultIfEmpty(null).Single();
            return model;
        }
        /// <summary>
        /// 通过条件删除记录
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // 1=2 is always false, so only the condition in strWhere selects rows. "a=1" becomes
            // "delete TB_Material where 1=2  or (a=1)".
            strSql.Append("delete TB_Material where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // An empty or null strWhere returns without running anything, so nothing is
                // deleted.
                return;
            }
            // The affected count is not checked, so a condition that matches no rows ends quietly.
            int count = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }

        private static string AppendInsertValue(string valuesSql, string parameterName)
        {
            return string.IsNullOrEmpty(valuesSql) ? parameterName : valuesSql + "," + parameterName;
        }

        #endregion  BasicMethod
    }
}
