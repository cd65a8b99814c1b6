/*
 * Reads, inserts, updates and deletes rows of TB_Arms_Strong through Spring's AdoTemplate,
 * building each SQL statement as text. Add and Update include only the model properties that are
 * not null. After writing, they copy the key, version and ClassName the database returns back onto
 * the same model. Reads report stored Version plus one, and Update only matches a row whose stored
 * Version plus one equals model.Version, so a model must carry the version from its last read or
 * write.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using SeldaLio.T1.Model;
using SeldaLio.T1.IDAL;
using Spring.Data.Common;
using Spring.Data.Core;
using SeldaLio.T1.Exception;

namespace SeldaLio.T1.DAL
{
     
	 
	///<summary>
	///执行数据库生成
	///</summary>
	public partial class TB_Arms_StrongDAL : AdoDaoSupport, ITB_Arms_StrongDAL
    {

        /// <summary>
        /// Static, so one Database is shared by every instance of this class; it stays null until
        /// DatabaseModel is first read.
        /// </summary>
        private static Database _DatabaseModel;
        /// <summary>
        /// 数据库执行模型
        /// </summary>
        public Database DatabaseModel
        {
            get
            {
                if (_DatabaseModel == null)
                {
                    _DatabaseModel = DBHelper.CreateDataBase(DBHelper.GetDBName());
                }
                return TB_Arms_StrongDAL._DatabaseModel;
            }
            set
            {
                // Assigning replaces the shared instance for all instances, and assigning null
                // makes the next get build a new one.
                TB_Arms_StrongDAL._DatabaseModel = value;
            }
        }


        private static string BuildInsertParameterSql(string strValue, string parameterName)
        {
            return string.IsNullOrEmpty(strValue) ? "@" + parameterName : strValue + ",@" + parameterName;
        }

        public IList<TB_Arms_Strong> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // strLockStr lands right after the table name and before any where clause, so it must
            // be SQL valid in that place.
            strSql.Append(" select ASId,StrongMode,StrongedId,StrongType,StringValue,Version+1 as Version,ClassName from TB_Arms_Strong " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is appended as raw SQL; when it is null or empty, every row is
                // returned.
                strSql.Append(" where " + strWhere);
            }
            var dataAccessor = GetDataAccessor(strSql);
            return dataAccessor.Execute().ToList();
        }

        
        
		#region  BasicMethod

				///<summary>
		///增加一条数据
		///</summary>
		public TB_Arms_Strong Add(TB_Arms_Strong model)
		{
			string strlumn = "";
			string strValue = "";
			IDbParameters param = this.AdoTemplate.CreateDbParameters();
			// Each non-null property adds its column, its placeholder and its parameter in one
			// step, which keeps the column list and value list in the same order; null properties
			// are left out of the insert.
			if (model.StrongMode != null)
			{
				strlumn = DBHelper.BuildInsertColumnSql(strlumn, "StrongMode");
				strValue = BuildInsertParameterSql(strValue, "StrongMode");
				param.Add("StrongMode", SqlDbType.NChar).Value = model.StrongMode;
			}
			if (model.StrongedId != null)
			{
				strlumn = DBHelper.BuildInsertColumnSql(strlumn, "StrongedId");
				strValue = BuildInsertParameterSql(strValue, "StrongedId");
				param.Add("StrongedId", SqlDbType.BigInt).Value = model.StrongedId;
			}
			if (model.StrongType != null)
			{
				strlumn = DBHelper.BuildInsertColumnSql(strlumn, "StrongType");
				strValue = BuildInsertParameterSql(strValue, "StrongType");
				param.Add("StrongType", SqlDbType.NChar).Value = model.StrongType;
			}
			if (model.StringValue != null)
			{
				strlumn = DBHelper.BuildInsertColumnSql(strlumn, "StringValue");
				strValue = BuildInsertParameterSql(strValue, "StringValue");
				param.Add("StringValue", SqlDbType.Int).Value = model.StringValue;
			}
			StringBuilder strSql = new StringBuilder();
			strSql.Append(" insert into TB_Arms_Strong (");
			strSql.Append(strlumn);
			strSql.Append(" )");
			strSql.Append(" values (" + strValue + ") ");
			var strReturn = "";
            // strReturn starts empty, so this branch always runs and each later check takes its
            // else branch, giving select @@Identity as ID , Version+1 as Version , ClassName as
            // ClassName from TB_Arms_Strong where ASId=(select @@Identity).
            if (string.IsNullOrEmpty(strReturn))
            {
                strReturn += " select @@Identity as ID ";          
            }            
            if (string.IsNullOrEmpty(strReturn))
            {
                strReturn += " select Version+1 as Version";
            }
            else
            {
                strReturn += " ,  Version+1 as Version ";
            }            
            if (string.IsNullOrEmpty(strReturn))
            {
                strReturn += " select ClassName as ClassName";
            }
            else
            {
                strReturn += " , ClassName as ClassName";
            }
            if (!string.IsNullOrEmpty(strReturn.Trim())) strReturn += " from TB_Arms_Strong where ASId=(select @@Identity)";
			strSql.Append(strReturn);
			DBHelper.RebuildParameter(param);
			// The insert and the select run as one batch, and the select's row is read from the
			// first table of the returned data set.
			DataTable dt = this.AdoTemplate.DataSetCreate(System.Data.CommandType.Text, strSql.ToString(), param).Tables[0];
            if (dt == null)
            {
                throw new BusinessException("x0000007");
            }
            // Row 0 holds the new key under ID, the version and ClassName; they are written onto
            // the passed model, and that same instance is returned.
            var row = dt.Rows[0];
            var ASIdVaule = Convert.ToInt32(row["ID"]);
            model.ASId = ASIdVaule;
            
            var intVersion = Convert.ToInt32(row["Version"]);
            model.Version = intVersion;
            var classNameValue = Convert.ToString(row["ClassName"]);
            model.ClassName = classNameValue;
			return model;
			
		}

        public TB_Arms_Strong Update(TB_Arms_Strong model)
        {
            IDbParameters param = this.AdoTemplate.CreateDbParameters();
            string strFields = "";

            string strSql = "Update TB_Arms_Strong set ";
            if (model.StrongMode != null)
            {
                strFields = DBHelper.BuildUpdateSql(strFields, "StrongMode = @StrongMode");
                param.Add("StrongMode", SqlDbType.NChar).Value = model.StrongMode;
            }

            if (model.StrongedId != null)
            {
                strFields = DBHelper.BuildUpdateSql(strFields, "StrongedId = @StrongedId");
                param.Add("StrongedId", SqlDbType.BigInt).Value = model.StrongedId;
            }
            if (model.StrongType != null)
            {
                strFields = DBHelper.BuildUpdateSql(strFields, "StrongType = @StrongType");
                param.Add("StrongType", SqlDbType.NChar).Value = model.StrongType;
            }
            if (model.StringValue != null)
            {
                strFields = DBHelper.BuildUpdateSql(strFields, "StringValue = @StringValue");
                param.Add("StringValue", SqlDbType.Int).Value = model.StringValue;
            }
            strSql = strSql + strFields;
            // model.Version goes into the SQL text as a literal, and the row is matched only when
            // its stored Version plus one equals it.
            strSql = strSql + " where ASId=@ASId    and Version+1= " + model.Version;
            // When a row was updated, this returns its new Version plus one; when none matched,
            // the select does not run, no value comes back and the method throws x0000007 with
            // model.Version unchanged.
            strSql += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Arms_Strong where ASId=@ASId";

            param.Add("ASId", SqlDbType.BigInt).Value = model.ASId;
            DBHelper.RebuildParameter(param);
            var intRet = this.AdoTemplate.ExecuteScalar(System.Data.CommandType.Text, strSql.ToString(), param);
            if (intRet == null)
            {
                throw new BusinessException("x0000007");
            }
            var intVersion = Convert.ToInt32(intRet);
            model.Version = intVersion;
            return model;
		}

		///<summary>
		///删除一条数据
		///</summary>
		public void DeleteById(long id)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete TB_Arms_Strong where ASId=@id ");
            IDbParameters parameterModel = this.AdoTemplate.CreateDbParameters();
            parameterModel.Add("id", System.Data.SqlDbType.BigInt).Value = id;
            DBHelper.RebuildParameter(parameterModel);
            int rows = this.AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, strSql.ToString(), parameterModel);
            // Zero deleted rows means no row had this id, reported as x0000006.
            if (rows == 0)
            {
                throw new BusinessException("x0000006");
            }
		}

        ///<summary>
        ///得到一个对象实体
        ///</summary>
		public TB_Arms_Strong GetModel(long id)
		{
			StringBuilder strSql = new StringBuilder();
             strSql.Append(" select ASId,StrongMode,StrongedId,StrongType,StringValue,Version+1 as Version,ClassName from TB_Arms_Strong where ASId= " + id);
			Database database = DBHelper.CreateDataBase(DBHelper.GetDBName());
            var dataAccessor = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) turns an empty result into a single null, so a missing id
            // returns null; more than one row makes Single throw.
            return dataAccessor.Execute().DefaultIfEmpty(null).Single();
		}

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // 1=2 is never true, so once strWhere is joined with or, only rows matching strWhere
            // are deleted.
            strSql.Append("delete TB_Arms_Strong where 1=2 ");
            
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or ("+strWhere+")");   
            }
            else
            {
                // Null or empty strWhere returns before any statement runs, so nothing is deleted.
                return; 
            }
            // The affected count is not checked, so matching no rows is not an error here, unlike
            // DeleteById.
            int intRet = this.AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, strSql.ToString());  
        }
		#endregion
    }
}
