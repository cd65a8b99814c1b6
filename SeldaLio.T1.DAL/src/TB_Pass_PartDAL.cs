/*
 * Reads and writes TB_Pass_Part rows, keyed by the identity column PPId, through Spring.NET's
 * AdoTemplate. Rows here have no Version column. Add reads back only the new PPId and ClassName,
 * and Update writes the non-null properties by key with no concurrency check, failing only when no
 * row has that PPId. GetList and GetModel return all columns as stored, and rows can be deleted by
 * key or by a caller-supplied condition.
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
    public partial class TB_Pass_PartDAL : AdoDaoSupport, ITB_Pass_PartDAL
    {
        /// <summary>
        /// Static, so one Database instance is shared by every TB_Pass_PartDAL. It is created on
        /// first read, and setting it replaces it for all instances.
        /// </summary>
        private static Database _DatabaseModel;
        public Database DatabaseModel { get { if (_DatabaseModel == null) { _DatabaseModel = DBHelper.CreateDataBase(""); } return _DatabaseModel; } set { _DatabaseModel = value; } }
        #region  扩展方法
        /// <summary>
        /// Returns all rows when strWhere is null or empty; otherwise strWhere is appended as raw
        /// SQL after " where ", with strLockStr placed right after the table name.
        /// </summary>
        public IList<TB_Pass_Part> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column is selected as stored; there is no Version offset in this table.
            strSql.Append(" select PPId,PPName,PassId,PPSort,FlexData,KeyV,ClassName from TB_Pass_Part " + strLockStr);
            if (!(String.IsNullOrEmpty(strWhere)))
            {
                strSql.Append(" where " + strWhere);
            }
            DataAccessor<TB_Pass_Part> TB_Pass_PartDataAccessor = GetDataAccessor(strSql);
            List<TB_Pass_Part> models = TB_Pass_PartDataAccessor.Execute().ToList();
            return models;
        }
        #endregion  扩展方法
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public TB_Pass_Part Add(TB_Pass_Part model)
        {
            // colStr and valueStr grow together, one column name and one matching @placeholder per
            // non-null property, so their order always lines up. PPId and ClassName are never
            // inserted.
            string colStr = "";
            string valueStr = "";
            Spring.Data.Common.IDbParameters parms = AdoTemplate.CreateDbParameters();

            if (model.PPName != null)
            {
                colStr = DBHelper.BuildInsertColumnSql(colStr, "PPName");
                valueStr += (valueStr.Length > 0 ? "," : "") + "@PPName";
                parms.Add("PPName", SqlDbType.NVarChar).Value = model.PPName;
            }
            if (model.PassId != null)
            {
                colStr = DBHelper.BuildInsertColumnSql(colStr, "PassId");
                valueStr += (valueStr.Length > 0 ? "," : "") + "@PassId";
                parms.Add("PassId", SqlDbType.Int).Value = model.PassId;
            }
            if (model.PPSort != null)
            {
                colStr = DBHelper.BuildInsertColumnSql(colStr, "PPSort");
                valueStr += (valueStr.Length > 0 ? "," : "") + "@PPSort";
                parms.Add("PPSort", SqlDbType.Int).Value = model.PPSort;
            }
            if (model.FlexData != null)
            {
                colStr = DBHelper.BuildInsertColumnSql(colStr, "FlexData");
                valueStr += (valueStr.Length > 0 ? "," : "") + "@FlexData";
                // FlexData is bound as NText, unlike the other text columns.
                parms.Add("FlexData", SqlDbType.NText).Value = model.FlexData;
            }
            if (model.KeyV != null)
            {
                colStr = DBHelper.BuildInsertColumnSql(colStr, "KeyV");
                valueStr += (valueStr.Length > 0 ? "," : "") + "@KeyV";
                parms.Add("KeyV", SqlDbType.VarChar).Value = model.KeyV;
            }

            //此处采用占位符方式传入各列的值。
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Pass_Part (");
            strSql.Append(colStr);
            strSql.Append(" )");
            strSql.Append(" values (" + valueStr + ") ");
            // Starting from empty, the chain always produces " select @@Identity as ID  ,
            // ClassName as ClassName from TB_Pass_Part where PPId=(select @@Identity)".
            string isIdentityStr = "";
            if (string.IsNullOrEmpty(isIdentityStr))
            {
                isIdentityStr += " select @@Identity as ID ";
            }
            if (string.IsNullOrEmpty(isIdentityStr))
            {
                isIdentityStr += " select ClassName as ClassName";
            }
            else
            {
                isIdentityStr += " , ClassName as ClassName";
            }
            if (!String.IsNullOrEmpty(isIdentityStr.Trim())) isIdentityStr += " from TB_Pass_Part where PPId=(select @@Identity)";
            strSql.Append(isIdentityStr);

            // RebuildParameter runs after all parameters are added and before the batch executes.
            DBHelper.RebuildParameter(parms);
            DataTable executeDataTable = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), parms).Tables[0];
            // A null first table raises BusinessException x0000007.
            if (executeDataTable == null) throw new BusinessException("x0000007");
            // The new key is read from the "ID" alias and stored in model.PPId, and ClassName is
            // copied from the same row.
            int result = Convert.ToInt32(executeDataTable.Rows[0]["ID"]);
            model.PPId = result;

            string ClassNameStr = Convert.ToString(executeDataTable.Rows[0]["ClassName"]);
            model.ClassName = ClassNameStr;

            return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_Pass_Part Update(TB_Pass_Part model)
        {
            Spring.Data.Common.IDbParameters parms = AdoTemplate.CreateDbParameters();
            string tempStr = "";
            string StrSql = "Update TB_Pass_Part set ";

            // Each non-null property adds a "Column = @Column" clause; a null property leaves its
            // column as it is.
            if (model.PPName != null)
            {
                tempStr = DBHelper.BuildUpdateSql(tempStr, "PPName = @PPName");
                parms.Add("PPName", SqlDbType.NVarChar).Value = model.PPName;
            }
            if (model.PassId != null)
            {
                tempStr = DBHelper.BuildUpdateSql(tempStr, "PassId = @PassId");
                parms.Add("PassId", SqlDbType.Int).Value = model.PassId;
            }
            if (model.PPSort != null)
            {
                tempStr = DBHelper.BuildUpdateSql(tempStr, "PPSort = @PPSort");
                parms.Add("PPSort", SqlDbType.Int).Value = model.PPSort;
            }
            if (model.FlexData != null)
            {
                tempStr = DBHelper.BuildUpdateSql(tempStr, "FlexData = @FlexData");
                parms.Add("FlexData", SqlDbType.NText).Value = model.FlexData;
            }
            if (model.KeyV != null)
            {
                tempStr = DBHelper.BuildUpdateSql(tempStr, "KeyV = @KeyV");
                parms.Add("KeyV", SqlDbType.VarChar).Value = model.KeyV;
            }
            //此处先加一个update
            tempStr = StrSql + tempStr;
            // The row is matched by PPId alone, so the last writer wins.
            tempStr += " where PPId=@PPId  ";
            // PPId is bound as Int after the set parameters and before RebuildParameter.
            parms.Add("PPId", SqlDbType.Int).Value = model.PPId;
            DBHelper.RebuildParameter(parms);
            int rows = AdoTemplate.ExecuteNonQuery(CommandType.Text, tempStr, parms);
            // Zero affected rows means no row has this PPId, and that raises BusinessException
            // x0000006.
            if (rows == 0)
                throw new BusinessException("x0000006");
            // The model is returned exactly as passed in; nothing is read back from the database.
            return model;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // The id is bound as an Int parameter.
            strSql.Append("delete TB_Pass_Part where PPId=@id ");
            Spring.Data.Common.IDbParameters parms = AdoTemplate.CreateDbParameters();
            parms.Add("id", SqlDbType.Int).Value = id;
            DBHelper.RebuildParameter(parms);
            int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), parms);
            // Deleting a PPId that does not exist raises BusinessException x0000006.
            if (result == 0)
                throw new BusinessException("x0000006");
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TB_Pass_Part GetModel(long id)
        {

            StringBuilder strSql = new StringBuilder();
            // The numeric id is concatenated into the SQL text.
            strSql.Append(" select PPId,PPName,PassId,PPSort,FlexData,KeyV,ClassName from TB_Pass_Part where PPId= " + id);
            Database dbProvider = DBHelper.CreateDataBase("");
            DataAccessor<TB_Pass_Part> TB_Pass_PartDataAccessor = GetDataAccessor(strSql);
            // DefaultIfEmpty(null).Single() gives null for no match and throws
            // InvalidOperationException if more than one row has this PPId.
            TB_Pass_Part model = TB_Pass_PartDataAccessor.Execute().DefaultIfEmpty(null).Single();
            return model;
        }
        #endregion  BasicMethod

        ///<summary>
        /// 根据指定的条件删除数据，注意该方法会不安全，仅供后台管理调试用，私用
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // 1=2 is never true, so only rows matching the bracketed strWhere are deleted.
            strSql.Append("delete TB_Pass_Part where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                //数据验证，防止恶意的delete整个表
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty condition returns without running any SQL.
                return;
            }
            // The affected row count is discarded, so a condition matching nothing does not raise
            // an error.
            int rows = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }
    }
}
