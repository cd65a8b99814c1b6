/*
 * Reads and writes TB_City_Type rows through Spring.NET's AdoTemplate, building each statement as
 * SQL text. GetList and GetModel run a select through GetDataAccessor and return the mapped
 * entities. Add, Update and DeleteById bind their values as parameters, pass them through
 * DBHelper.RebuildParameter once all are added, and then execute. Add reads the new identity back
 * in the same batch. Update and DeleteById raise a BusinessException when no row is affected.
 */
using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using SeldaLio.T1.Exception;
using System;
using System.Collections.Generic;
using System.Text;
using Spring.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Linq;
using Spring.Data.Core;

namespace SeldaLio.T1.DAL
{
    /// <summary>
    /// TB_City_Type 数据库表实现类。
    /// </summary>
    public partial class TB_City_TypeDAL : AdoDaoSupport, ITB_City_TypeDAL
    {
        #region 数据库连接对象缓存定义
        /// <summary>
        /// Static, so one Database is shared by every instance of this class. The getter creates it
        /// through DBHelper on first access, and the setter replaces it for all instances.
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
            set
            {
                _DatabaseModel = value;
            }
        }
        #endregion

        #region  常用方法实现
        /// <summary>
        /// 根据条件获取 TB_City_Type 数据列表。
        /// </summary>
        /// <param name="strLockStr"> 并发锁控制字句 </param>
        /// <param name="strWhere"> where 条件过滤语句，不需要where关键字。</param>
        /// <returns>TB_City_Type数据实体列表</returns>
        public IList<TB_City_Type> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // strLockStr goes right after the table name and before any where clause, so it must
            // be text that is valid at that position, such as a table hint. With an empty
            // strWhere, every row is returned.
            strSql.Append(" select CityTypeID,CityTypeName,CityTypeDes,ClassName from TB_City_Type " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }

            var dataAccessor = GetDataAccessor(strSql);
            List<TB_City_Type> DataList = dataAccessor.Execute().ToList();
            
            return DataList;
        }

        /// <summary>
        /// 新增一条数据。
        /// </summary>
        /// <param name="model">实体数据。</param>
        /// <returns>插入成功后，返回实体数据。</returns>
        public TB_City_Type Add(TB_City_Type model)
        {
            IDbParameters DataParameters = this.AdoTemplate.CreateDbParameters();
            string fieldsql = "";
            string valuesql = "";

            // Only non-null properties become columns, so an omitted column takes whatever value
            // the database supplies. Each branch extends the column list, the value list and the
            // parameters together, which keeps them aligned. With only CityTypeDes set, valuesql
            // is "@CityTypeDes" with no leading comma, because it was still empty.
            if (model.CityTypeName != null)
            {
                fieldsql = DBHelper.BuildInsertColumnSql(fieldsql, "CityTypeName");
                valuesql += (valuesql.Length > 0 ? "," : "") + "@CityTypeName";
                DataParameters.Add("CityTypeName", SqlDbType.NVarChar).Value = model.CityTypeName;
            }

            if (model.CityTypeDes != null)
            {
                fieldsql = DBHelper.BuildInsertColumnSql(fieldsql, "CityTypeDes");
                valuesql += (valuesql.Length > 0 ? "," : "") + "@CityTypeDes";
                DataParameters.Add("CityTypeDes", SqlDbType.NText).Value = model.CityTypeDes;
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_City_Type (");
            strSql.Append(fieldsql);
            strSql.Append(" )");
            strSql.Append(" values (" + valuesql + ") ");
            // The select runs in the same batch as the insert, so @@Identity is the value this
            // insert just generated in the session. ExecuteScalar returns it from the batch's only
            // result set.
            strSql.Append(" select @@Identity ");

            DBHelper.RebuildParameter(DataParameters);
            object newId = this.AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(), DataParameters);
            if (newId == null || newId == DBNull.Value)
            {
                throw new BusinessException("x0000007");
            }
            // @@Identity comes back as a numeric value, so Convert.ToInt64 turns it into the long
            // key set on the returned model.
            model.CityTypeID = Convert.ToInt64(newId);
            return model;
        }

        /// <summary>
        /// 修改一条数据。
        /// </summary>
        /// <param name="model">实体数据。</param>
        /// <returns>修改成功后，返回实体数据。</returns>
        public TB_City_Type Update(TB_City_Type model)
        {
            IDbParameters DataParameters = this.AdoTemplate.CreateDbParameters();
            string fieldsql = "";

            string strSql = "Update TB_City_Type set ";


            // Only non-null properties join the set list, so a null property keeps its stored
            // value instead of being cleared.
            if (model.CityTypeName != null)
            {
                fieldsql = DBHelper.BuildUpdateSql(fieldsql, "CityTypeName = @CityTypeName");
                DataParameters.Add("CityTypeName", SqlDbType.NVarChar).Value = model.CityTypeName;
            }

            if (model.CityTypeDes != null)
            {
                fieldsql = DBHelper.BuildUpdateSql(fieldsql, "CityTypeDes = @CityTypeDes");
                DataParameters.Add("CityTypeDes", SqlDbType.NText).Value = model.CityTypeDes;
            }
            fieldsql = strSql + fieldsql;
            fieldsql = fieldsql + " where CityTypeID=@CityTypeID  ";
            DataParameters.Add("CityTypeID", SqlDbType.BigInt).Value = model.CityTypeID;
            DBHelper.RebuildParameter(DataParameters);
            int effectCount = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, fieldsql, DataParameters);
            // Zero affected rows means no row has that CityTypeID, and this is reported as a
            // BusinessException.
            if (effectCount == 0)
            {
                throw new BusinessException("x0000006");
            }

            return model;
        }


        /// <summary>
        /// 删除一条数据。
        /// </summary>
        /// <param name="id">主键。</param> 
        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_City_Type where CityTypeID=@id ");

            IDbParameters DataParameters = this.AdoTemplate.CreateDbParameters();

            DataParameters.Add("id", SqlDbType.BigInt).Value = id;
            DBHelper.RebuildParameter(DataParameters);
            int effectCount = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), DataParameters);
            // A missing id deletes nothing and raises a BusinessException rather than returning
            // silently.
            if (effectCount == 0)
            {
                throw new BusinessException("x0000006");
            }
        }

        /// <summary>
        /// 主键查询。
        /// </summary>
        /// <param name="id">主键id</param>
        /// <returns>TB_City_Type实体数据</returns>
        public TB_City_Type GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select CityTypeID,CityTypeName,CityTypeDes,ClassName from TB_City_Type where CityTypeID= " + id);
            Database db = DBHelper.CreateDataBase("");
            var dataAccessor = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) makes Single return null when the id is not found. More than
            // one matching row still throws.
            TB_City_Type DataModel = dataAccessor.Execute().DefaultIfEmpty<TB_City_Type>(null).Single<TB_City_Type>();
            return DataModel;
        }

        /// <summary>
        /// 根据条件进行数据行删除。
        /// </summary>
        /// <param name="strWhere">条件语句，只填写条件部分，不需要写where。</param> 
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // 1=2 matches nothing, so only rows matched by strWhere are deleted, and the
            // parentheses keep its own and/or grouping. For example, "CityTypeName='A'" gives, in
            // effect, "delete TB_City_Type where 1=2 or (CityTypeName='A')".
            strSql.Append("delete TB_City_Type where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty condition returns before any statement runs.
                return;
            }
            // The row count is not checked, so a condition that matches no rows is not an error.
            int effectCount = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());

        }
        #endregion

    }
}
