/*
 * Reads and writes TB_Pass_Hard rows, keyed by the identity column PHId, through Spring.NET's
 * AdoTemplate using parameterised SQL built from the model's non-null properties. GetList and
 * GetModel return Version as the stored value plus one. Add copies PHId, Version and ClassName
 * back from the new row. Update succeeds only while the stored Version plus one equals
 * model.Version and then returns the refreshed Version. Rows can be deleted by key or by a
 * caller-supplied condition.
 */
using SeldaLio.T1.Exception;
using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Spring.Data.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
namespace SeldaLio.T1.DAL
{
    public partial class TB_Pass_HardDAL : AdoDaoSupport, ITB_Pass_HardDAL
    {
        /// <summary>
        /// Static, so one Database instance is shared by every TB_Pass_HardDAL. The property below
        /// creates it on first read, and setting it replaces it for all instances.
        /// </summary>
        private static Database _DatabaseModel;
        public Database DatabaseModel { get { if (_DatabaseModel == null) { _DatabaseModel = DBHelper.CreateDataBase(""); } return _DatabaseModel; } set { _DatabaseModel = value; } }
        #region  扩展方法
        /// <summary>
        /// A null or empty strWhere returns every row; otherwise it is appended verbatim after "
        /// where ". strLockStr sits directly after the table name, before the where clause.
        /// </summary>
        public IList<TB_Pass_Hard> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Version comes back as the stored value plus one; Update compares against that
            // offset.
            strSql.Append(" select PHId,PHName,PHDes,KeyV,Version+1 as Version,ClassName from TB_Pass_Hard " + strLockStr);
            if (!(String.IsNullOrEmpty(strWhere)))
            {
                strSql.Append(" where " + strWhere);
            }
            DataAccessor<TB_Pass_Hard> TB_Pass_HardDataAccessor = GetDataAccessor(strSql);
            List<TB_Pass_Hard> models = TB_Pass_HardDataAccessor.Execute().ToList();
            return models;
        }
        #endregion  扩展方法
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public TB_Pass_Hard Add(TB_Pass_Hard model)
        {
            // Only PHName, PHDes and KeyV can be inserted, and each only when non-null. PHId,
            // Version and ClassName are left to the database.
            string colStr = "";
            string valueStr = "";
            Spring.Data.Common.IDbParameters parms = AdoTemplate.CreateDbParameters();

            if (model.PHName != null)
            {
                colStr = DBHelper.BuildInsertColumnSql(colStr, "PHName");
                // The comma is added only after the first placeholder, which keeps valueStr
                // aligned with the column list.
                valueStr += (valueStr.Length > 0 ? "," : "") + "@PHName";
                parms.Add("PHName", SqlDbType.NVarChar).Value = model.PHName;
            }
            if (model.PHDes != null)
            {
                colStr = DBHelper.BuildInsertColumnSql(colStr, "PHDes");
                valueStr += (valueStr.Length > 0 ? "," : "") + "@PHDes";
                parms.Add("PHDes", SqlDbType.NVarChar).Value = model.PHDes;
            }
            if (model.KeyV != null)
            {
                colStr = DBHelper.BuildInsertColumnSql(colStr, "KeyV");
                valueStr += (valueStr.Length > 0 ? "," : "") + "@KeyV";
                parms.Add("KeyV", SqlDbType.NVarChar).Value = model.KeyV;
            }

            //此处采用占位符方式传入各列的值。
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Pass_Hard (");
            strSql.Append(colStr);
            strSql.Append(" )");
            strSql.Append(" values (" + valueStr + ") ");
            // Starting from empty, the chain always produces " select @@Identity as ID ,
            // Version+1 as Version , ClassName as ClassName from TB_Pass_Hard where PHId=(select
            // @@Identity)". This reads the inserted row back in the same batch.
            string isIdentityStr = "";
            if (string.IsNullOrEmpty(isIdentityStr))
            {
                isIdentityStr += " select @@Identity as ID ";
            }
            if (string.IsNullOrEmpty(isIdentityStr))
            {
                isIdentityStr += " select Version+1 as Version";
            }
            else
            {
                isIdentityStr += " ,  Version+1 as Version ";
            }
            if (string.IsNullOrEmpty(isIdentityStr))
            {
                isIdentityStr += " select ClassName as ClassName";
            }
            else
            {
                isIdentityStr += " , ClassName as ClassName";
            }
            if (!String.IsNullOrEmpty(isIdentityStr.Trim())) isIdentityStr += " from TB_Pass_Hard where PHId=(select @@Identity)";
            strSql.Append(isIdentityStr);

            // RebuildParameter must come after the last parameter is added and before execution.
            DBHelper.RebuildParameter(parms);
            DataTable executeDataTable = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), parms).Tables[0];
            // A null first table raises BusinessException x0000007.
            if (executeDataTable == null) throw new BusinessException("x0000007");
            // The column is read as "ID" because the select aliases @@Identity under that name;
            // the value is stored in model.PHId.
            int result = Convert.ToInt32(executeDataTable.Rows[0]["ID"]);
            model.PHId = result;

            // Version and ClassName are never written by the insert, so the model receives the
            // database's values, with Version offset by one.
            int versionInt = Convert.ToInt32(executeDataTable.Rows[0]["Version"]);
            model.Version = versionInt;

            string ClassNameStr = Convert.ToString(executeDataTable.Rows[0]["ClassName"]);
            model.ClassName = ClassNameStr;

            return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_Pass_Hard Update(TB_Pass_Hard model)
        {
            Spring.Data.Common.IDbParameters parms = AdoTemplate.CreateDbParameters();
            string tempStr = "";
            string StrSql = "Update TB_Pass_Hard set ";

            // A null property leaves its column untouched; there is no way to set one of these
            // columns to NULL here.
            if (model.PHName != null)
            {
                tempStr = DBHelper.BuildUpdateSql(tempStr, "PHName = @PHName");
                parms.Add("PHName", SqlDbType.NVarChar).Value = model.PHName;
            }
            if (model.PHDes != null)
            {
                tempStr = DBHelper.BuildUpdateSql(tempStr, "PHDes = @PHDes");
                parms.Add("PHDes", SqlDbType.NVarChar).Value = model.PHDes;
            }
            if (model.KeyV != null)
            {
                tempStr = DBHelper.BuildUpdateSql(tempStr, "KeyV = @KeyV");
                parms.Add("KeyV", SqlDbType.NVarChar).Value = model.KeyV;
            }
            //此处先加一个update
            tempStr = StrSql + tempStr;
            // The update applies only while the stored Version plus one equals model.Version.
            // Example: a model holding 3 matches a row whose column is 2.
            tempStr += " where PHId=@PHId    and Version+1= " + model.Version;
            // If a row was updated, the batch returns that row's Version plus one as a single
            // scalar; otherwise it returns nothing.
            tempStr += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Pass_Hard where PHId=@PHId";
            // PHId is bound as Int, after the set parameters and before RebuildParameter.
            parms.Add("PHId", SqlDbType.Int).Value = model.PHId;
            DBHelper.RebuildParameter(parms);
            object version = AdoTemplate.ExecuteScalar(CommandType.Text, tempStr.ToString(), parms);
            // A null scalar means no row matched the PHId and Version, and it raises
            // BusinessException x0000007.
            if (version == null)
                throw new BusinessException("x0000007");
            model.Version = Convert.ToInt32(version);
            return model;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // The id is passed as a parameter, bound as Int.
            strSql.Append("delete TB_Pass_Hard where PHId=@id ");
            Spring.Data.Common.IDbParameters parms = AdoTemplate.CreateDbParameters();
            parms.Add("id", SqlDbType.Int).Value = id;
            DBHelper.RebuildParameter(parms);
            int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), parms);
            // Deleting a PHId that does not exist raises BusinessException x0000006.
            if (result == 0)
                throw new BusinessException("x0000006");
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TB_Pass_Hard GetModel(long id)
        {

            StringBuilder strSql = new StringBuilder();
            // The id goes into the SQL text as a number; Version again carries the +1 offset.
            strSql.Append(" select PHId,PHName,PHDes,KeyV,Version+1 as Version,ClassName from TB_Pass_Hard where PHId= " + id);
            Database dbProvider = DBHelper.CreateDataBase("");
            DataAccessor<TB_Pass_Hard> TB_Pass_HardDataAccessor = GetDataAccessor(strSql);
            // Yields null when no row matches and throws InvalidOperationException if several rows
            // share the PHId.
            TB_Pass_Hard model = TB_Pass_HardDataAccessor.Execute().DefaultIfEmpty(null).Single();
            return model;
        }
        #endregion  BasicMethod

        ///<summary>
        /// 根据指定的条件删除数据，注意该方法会不安全，仅供后台管理调试用，私用
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // 1=2 is never true, so only rows satisfying the bracketed strWhere are removed.
            strSql.Append("delete TB_Pass_Hard where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                //数据验证，防止恶意的delete整个表
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty condition returns without touching the table.
                return;
            }
            // The row count is ignored, so matching nothing is not an error.
            int rows = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }
    }
}
