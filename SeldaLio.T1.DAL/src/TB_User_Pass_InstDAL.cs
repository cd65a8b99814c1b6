/*
 * Reads and writes TB_User_Pass_Inst rows through Spring.NET's AdoTemplate, combining null-aware
 * parameterized inserts and updates with Version-based optimistic concurrency. Reads return
 * Version+1. Add inserts only the non-null properties and reads back the new UPIId, Version and
 * ClassName in the same batch. Update changes a row only while its stored Version+1 equals the
 * model's Version, then refreshes model.Version. Parameters pass through DBHelper.RebuildParameter
 * before execution, and missing rows or version mismatches raise a BusinessException.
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
    /// TB_User_Pass_Inst 数据库表实现类。
    /// </summary>
    public partial class TB_User_Pass_InstDAL : AdoDaoSupport, ITB_User_Pass_InstDAL
    {
        #region 数据库连接对象缓存定义
        /// <summary>
        /// Static, so one lazily created Database is shared by every instance of this class.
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
        /// 根据条件获取 TB_User_Pass_Inst 数据列表。
        /// </summary>
        /// <param name="strLockStr"> 并发锁控制字句 </param>
        /// <param name="strWhere"> where 条件过滤语句，不需要where关键字。</param>
        /// <returns>TB_User_Pass_Inst数据实体列表</returns>
        public IList<TB_User_Pass_Inst> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Version is returned as Version+1, the value Update compares against. strLockStr sits
            // between the table name and any where clause, and an empty strWhere returns every
            // row.
            strSql.Append(" select UPIId,UID,PIId,UPIResult,Version+1 as Version,ClassName from TB_User_Pass_Inst " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }

            var dataAccessor = GetDataAccessor(strSql);
            List<TB_User_Pass_Inst> DataList = dataAccessor.Execute().ToList();
            
            return DataList;
        }

        /// <summary>
        /// 新增一条数据。
        /// </summary>
        /// <param name="model">实体数据。</param>
        /// <returns>插入成功后，返回实体数据。</returns>
        public TB_User_Pass_Inst Add(TB_User_Pass_Inst model)
        {
            IDbParameters DataParameters = this.AdoTemplate.CreateDbParameters();
            string fieldsql = "";
            string valuesql = "";

            // Only non-null properties become columns and parameters. Each branch extends both
            // lists together so they stay aligned: with only PIId and UPIResult set, valuesql
            // becomes "@PIId,@UPIResult".
            if (model.UID != null)
            {
                fieldsql = DBHelper.BuildInsertColumnSql(fieldsql, "UID");
                valuesql += (valuesql.Length > 0 ? "," : "") + "@UID";
                DataParameters.Add("UID", SqlDbType.BigInt).Value = model.UID;
            }

            if (model.PIId != null)
            {
                fieldsql = DBHelper.BuildInsertColumnSql(fieldsql, "PIId");
                valuesql += (valuesql.Length > 0 ? "," : "") + "@PIId";
                DataParameters.Add("PIId", SqlDbType.BigInt).Value = model.PIId;
            }

            if (model.UPIResult != null)
            {
                fieldsql = DBHelper.BuildInsertColumnSql(fieldsql, "UPIResult");
                valuesql += (valuesql.Length > 0 ? "," : "") + "@UPIResult";
                DataParameters.Add("UPIResult", SqlDbType.NChar).Value = model.UPIResult;
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_User_Pass_Inst (");
            strSql.Append(fieldsql);
            strSql.Append(" )");
            strSql.Append(" values (" + valuesql + ") ");

            string strResultSql = "";
            // strResultSql starts empty, so the first check always opens the select and the others
            // append to it. The result is, in effect, "select @@Identity as ID, Version+1 as
            // Version, ClassName as ClassName from TB_User_Pass_Inst where UPIId=(select
            // @@Identity)", which reads back the row just inserted in the same batch.
            if (string.IsNullOrEmpty(strResultSql)) { strResultSql += " select @@Identity as ID "; }
            if (string.IsNullOrEmpty(strResultSql)) { strResultSql += " select Version+1 as Version"; } else { strResultSql += " ,  Version+1 as Version "; }
            if (string.IsNullOrEmpty(strResultSql)) { strResultSql += " select ClassName as ClassName"; } else { strResultSql += " , ClassName as ClassName"; }
            if (!string.IsNullOrEmpty(strResultSql.Trim())) strResultSql += " from TB_User_Pass_Inst where UPIId=(select @@Identity)";
            strSql.Append(strResultSql);
            DBHelper.RebuildParameter(DataParameters);
            // The insert yields no result set, so Tables[0] holds that select. The parameter
            // collection is passed here because the values are bound, not written into the text.
            DataTable dt = this.AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), DataParameters).Tables[0];
            if (dt == null)
            {
                throw new BusinessException("x0000007");
            }

            // Row 0 is the inserted row. Its identity, Version+1 and ClassName are copied onto the
            // model, so it can be updated without reloading.
            int Id = Convert.ToInt32(dt.Rows[0]["ID"]);
            model.UPIId = Id;
            int Version = Convert.ToInt32(dt.Rows[0]["Version"]);
            model.Version = Version;
            string ClassName = Convert.ToString(dt.Rows[0]["ClassName"]);
            model.ClassName = ClassName;
            return model;
        }

        /// <summary>
        /// 修改一条数据。
        /// </summary>
        /// <param name="model">实体数据。</param>
        /// <returns>修改成功后，返回实体数据。</returns>
        public TB_User_Pass_Inst Update(TB_User_Pass_Inst model)
        {
            IDbParameters DataParameters = this.AdoTemplate.CreateDbParameters();
            string fieldsql = "";

            string strSql = "Update TB_User_Pass_Inst set ";


            // Only non-null properties join the set list, so a null property keeps its stored
            // value.
            if (model.UID != null)
            {
                fieldsql = DBHelper.BuildUpdateSql(fieldsql, "UID = @UID");
                DataParameters.Add("UID", SqlDbType.BigInt).Value = model.UID;
            }

            if (model.PIId != null)
            {
                fieldsql = DBHelper.BuildUpdateSql(fieldsql, "PIId = @PIId");
                DataParameters.Add("PIId", SqlDbType.BigInt).Value = model.PIId;
            }

            if (model.UPIResult != null)
            {
                fieldsql = DBHelper.BuildUpdateSql(fieldsql, "UPIResult = @UPIResult");
                DataParameters.Add("UPIResult", SqlDbType.NChar).Value = model.UPIResult;
            }
            fieldsql = strSql + fieldsql;
            // The row changes only while its stored Version+1 equals model.Version, which is
            // appended as text. A row read with stored Version 5 carries 6, and this update
            // matches nothing once the stored value differs.
            fieldsql = fieldsql + " where UPIId=@UPIId    and Version+1= "+model.Version;
            // @@ROWCOUNT holds the update's count, so the new Version+1 is selected only when a
            // row changed. Otherwise ExecuteScalar gets no result and returns null.
            fieldsql = fieldsql + " if @@ROWCOUNT > 0 select Version+1 as Version from TB_User_Pass_Inst where UPIId=@UPIId";
            DataParameters.Add("UPIId", SqlDbType.BigInt).Value = model.UPIId;
            DBHelper.RebuildParameter(DataParameters);
            object queryResult = this.AdoTemplate.ExecuteScalar(CommandType.Text, fieldsql, DataParameters);

            // Null means a missing UPIId or a Version mismatch. Either one raises a
            // BusinessException and leaves model.Version as it was.
            if (queryResult == null)
            {
                throw new BusinessException("x0000007");
            }
            int VersionREValue = Convert.ToInt32(queryResult);
            // Storing the re-read Version+1 keeps the model ready for the next Update.
            model.Version = VersionREValue;

            return model;
        }


        /// <summary>
        /// 删除一条数据。
        /// </summary>
        /// <param name="id">主键。</param> 
        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_User_Pass_Inst where UPIId=@id ");

            IDbParameters DataParameters = this.AdoTemplate.CreateDbParameters();

            DataParameters.Add("id", SqlDbType.BigInt).Value = id;
            DBHelper.RebuildParameter(DataParameters);
            int effectCount = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), DataParameters);
            // Zero affected rows means no row has that UPIId, and this is reported as a
            // BusinessException.
            if (effectCount == 0)
            {
                throw new BusinessException("x0000006");
            }
        }

        /// <summary>
        /// 主键查询。
        /// </summary>
        /// <param name="id">主键id</param>
        /// <returns>TB_User_Pass_Inst实体数据</returns>
        public TB_User_Pass_Inst GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select UPIId,UID,PIId,UPIResult,Version+1 as Version,ClassName from TB_User_Pass_Inst where UPIId= " + id);
            Database db = DBHelper.CreateDataBase("");
            var dataAccessor = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) makes Single return null for an unknown id. More than one row
            // still throws.
            TB_User_Pass_Inst DataModel = dataAccessor.Execute().DefaultIfEmpty<TB_User_Pass_Inst>(null).Single<TB_User_Pass_Inst>();
            return DataModel;
        }

        /// <summary>
        /// 根据条件进行数据行删除。
        /// </summary>
        /// <param name="strWhere">条件语句，只填写条件部分，不需要写where。</param> 
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // 1=2 matches nothing, so only rows matched by strWhere are deleted, with the
            // parentheses keeping its and/or grouping. For example, "UID=3" gives, in effect,
            // "delete TB_User_Pass_Inst where 1=2 or (UID=3)".
            strSql.Append("delete TB_User_Pass_Inst where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // An empty strWhere returns here without executing anything.
                return;
            }
            // The row count is not checked, so matching no rows is not an error.
            int effectCount = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());

        }
        #endregion

    }
}
