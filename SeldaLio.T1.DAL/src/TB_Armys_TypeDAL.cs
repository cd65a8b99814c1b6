/*
 * Reads, inserts, updates and deletes rows of TB_Armys_Type through Spring's AdoTemplate, building
 * each SQL statement as text with named parameters. Add and Update write the non-null model
 * properties plus BuildId, which is always written. After writing, they read back the key, the
 * version and ClassName from the database onto the caller's model. Reads return stored Version
 * plus one, and Update matches a row only when its stored Version plus one equals model.Version. A
 * model therefore has to come from GetList, GetModel, Add or Update before it is updated, or the
 * update finds no row and throws.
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
	public partial class TB_Armys_TypeDAL : AdoDaoSupport, ITB_Armys_TypeDAL
    {

        /// <summary>
        /// Static, so every instance of this class sees the same Database; it is null until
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
                // The first get builds the Database from the name DBHelper.GetDBName returns, and
                // later gets reuse that object.
                if (_DatabaseModel == null)
                {
                    _DatabaseModel = DBHelper.CreateDataBase(DBHelper.GetDBName());
                }
                return TB_Armys_TypeDAL._DatabaseModel;
            }
            set
            {
                // A value set here replaces the shared object for all instances; setting null
                // causes the next get to build a fresh one.
                TB_Armys_TypeDAL._DatabaseModel = value;
            }
        }


        private static string BuildInsertParameterSql(string strValue, string parameterName)
        {
            return string.IsNullOrEmpty(strValue) ? "@" + parameterName : strValue + ",@" + parameterName;
        }

        public IList<TB_Armys_Type> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The select list matches the one in GetModel, so both read the same columns, with
            // Version reported as stored Version plus one; strLockStr sits between the table name
            // and the where clause.
            strSql.Append(" select ATId,ATName,SortID,BuildId,ProdMethod,IsReequipping,Description,MaxAmount,CreateWaitTime,IsLeaded,Version+1 as Version,ClassName from TB_Armys_Type " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is raw SQL; null or empty leaves out the where clause and returns all
                // rows.
                strSql.Append(" where " + strWhere);
            }
            var dataAccessor = GetDataAccessor(strSql);
            return dataAccessor.Execute().ToList();
        }

        
        
		#region  BasicMethod

				///<summary>
		///增加一条数据
		///</summary>
		public TB_Armys_Type Add(TB_Armys_Type model)
		{
			string strlumn = "";
			string strValue = "";
			IDbParameters param = this.AdoTemplate.CreateDbParameters();
			// Each non-null property adds column, placeholder and parameter together, so the
			// column and value lists line up position by position.
			if (model.ATName != null)
			{
				strlumn = DBHelper.BuildInsertColumnSql(strlumn, "ATName");
				strValue = BuildInsertParameterSql(strValue, "ATName");
				param.Add("ATName", SqlDbType.NVarChar).Value = model.ATName;
			}
			if (model.SortID != null)
			{
				strlumn = DBHelper.BuildInsertColumnSql(strlumn, "SortID");
				strValue = BuildInsertParameterSql(strValue, "SortID");
				param.Add("SortID", SqlDbType.NVarChar).Value = model.SortID;
			}
			// BuildId has no null check, so it is written on every insert and every column list
			// contains it.
			strlumn = DBHelper.BuildInsertColumnSql(strlumn, "BuildId");
			strValue = BuildInsertParameterSql(strValue, "BuildId");
			param.Add("BuildId", SqlDbType.Int).Value = model.BuildId;
			if (model.ProdMethod != null)
			{
				strlumn = DBHelper.BuildInsertColumnSql(strlumn, "ProdMethod");
				strValue = BuildInsertParameterSql(strValue, "ProdMethod");
				param.Add("ProdMethod", SqlDbType.NChar).Value = model.ProdMethod;
			}
			if (model.IsReequipping != null)
			{
				strlumn = DBHelper.BuildInsertColumnSql(strlumn, "IsReequipping");
				strValue = BuildInsertParameterSql(strValue, "IsReequipping");
				param.Add("IsReequipping", SqlDbType.Int).Value = model.IsReequipping;
			}
			if (model.Description != null)
			{
				strlumn = DBHelper.BuildInsertColumnSql(strlumn, "Description");
				strValue = BuildInsertParameterSql(strValue, "Description");
				param.Add("Description", SqlDbType.NText).Value = model.Description;
			}
			if (model.MaxAmount != null)
			{
				strlumn = DBHelper.BuildInsertColumnSql(strlumn, "MaxAmount");
				strValue = BuildInsertParameterSql(strValue, "MaxAmount");
				param.Add("MaxAmount", SqlDbType.Int).Value = model.MaxAmount;
			}
			if (model.CreateWaitTime != null)
			{
				strlumn = DBHelper.BuildInsertColumnSql(strlumn, "CreateWaitTime");
				strValue = BuildInsertParameterSql(strValue, "CreateWaitTime");
				param.Add("CreateWaitTime", SqlDbType.Int).Value = model.CreateWaitTime;
			}
			if (model.IsLeaded != null)
			{
				strlumn = DBHelper.BuildInsertColumnSql(strlumn, "IsLeaded");
				strValue = BuildInsertParameterSql(strValue, "IsLeaded");
				param.Add("IsLeaded", SqlDbType.NChar).Value = model.IsLeaded;
			}
			StringBuilder strSql = new StringBuilder();
			strSql.Append(" insert into TB_Armys_Type (");
			strSql.Append(strlumn);
			strSql.Append(" )");
			strSql.Append(" values (" + strValue + ") ");
			// strReturn is empty here, so the first branch always runs and the ClassName check
			// takes its else branch, giving select ATId, Version+1 as Version , ClassName as
			// ClassName from TB_Armys_Type where ATId=(select @@Identity).
			var strReturn = "";
            if (string.IsNullOrEmpty(strReturn))
            {
                strReturn += " select ATId, Version+1 as Version";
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
            // The new row is found by comparing ATId with @@Identity, the identity value the
            // insert just generated in this session.
            if (!string.IsNullOrEmpty(strReturn.Trim())) strReturn += " from TB_Armys_Type where ATId=(select @@Identity)";
			strSql.Append(strReturn);
			DBHelper.RebuildParameter(param);
			// The batch returns one data set; the row selected after the insert is in its first
			// table.
			DataTable dt = this.AdoTemplate.DataSetCreate(System.Data.CommandType.Text, strSql.ToString(), param).Tables[0];
            if (dt == null)
            {
                throw new BusinessException("x0000007");
            }
            var row = dt.Rows[0];
            // The key is read from the ATId column itself, and the version and ClassName are
            // copied onto the same model instance that is returned.
            model.ATId = Convert.ToInt32(row["ATId"]);
            var intVersion = Convert.ToInt32(row["Version"]);
            model.Version = intVersion;
            var classNameValue = Convert.ToString(row["ClassName"]);
            model.ClassName = classNameValue;
			return model;
			
		}

        public TB_Armys_Type Update(TB_Armys_Type model)
        {
            IDbParameters param = this.AdoTemplate.CreateDbParameters();
            string strFields = "";

            string strSql = "Update TB_Armys_Type set ";
            if (model.ATName != null)
            {
                strFields = DBHelper.BuildUpdateSql(strFields, "ATName = @ATName");
                param.Add("ATName", SqlDbType.NVarChar).Value = model.ATName;
            }

            if (model.SortID != null)
            {
                strFields = DBHelper.BuildUpdateSql(strFields, "SortID = @SortID");
                param.Add("SortID", SqlDbType.NVarChar).Value = model.SortID;
            }
            // BuildId is always part of the set list, so an update always overwrites it with the
            // model's value.
            strFields = DBHelper.BuildUpdateSql(strFields, "BuildId = @BuildId");
            param.Add("BuildId", SqlDbType.Int).Value = model.BuildId;
            if (model.ProdMethod != null)
            {
                strFields = DBHelper.BuildUpdateSql(strFields, "ProdMethod = @ProdMethod");
                param.Add("ProdMethod", SqlDbType.NChar).Value = model.ProdMethod;
            }
            if (model.IsReequipping != null)
            {
                strFields = DBHelper.BuildUpdateSql(strFields, "IsReequipping = @IsReequipping");
                param.Add("IsReequipping", SqlDbType.Int).Value = model.IsReequipping;
            }
            if (model.Description != null)
            {
                strFields = DBHelper.BuildUpdateSql(strFields, "Description = @Description");
                param.Add("Description", SqlDbType.NText).Value = model.Description;
            }
            if (model.MaxAmount != null)
            {
                strFields = DBHelper.BuildUpdateSql(strFields, "MaxAmount = @MaxAmount");
                param.Add("MaxAmount", SqlDbType.Int).Value = model.MaxAmount;
            }
            if (model.CreateWaitTime != null)
            {
                strFields = DBHelper.BuildUpdateSql(strFields, "CreateWaitTime = @CreateWaitTime");
                param.Add("CreateWaitTime", SqlDbType.Int).Value = model.CreateWaitTime;
            }
            if (model.IsLeaded != null)
            {
                strFields = DBHelper.BuildUpdateSql(strFields, "IsLeaded = @IsLeaded");
                param.Add("IsLeaded", SqlDbType.NChar).Value = model.IsLeaded;
            }
            strSql = strSql + strFields;
            // model.Version is written into the SQL as a literal, so a row whose version changed
            // since the model was read no longer matches.
            strSql = strSql + " where ATId=@ATId    and Version+1= " + model.Version;
            // The version select runs only when the update changed a row; otherwise ExecuteScalar
            // gets no value and the method throws x0000007, leaving the model untouched.
            strSql += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Armys_Type where ATId=@ATId";

            param.Add("ATId", SqlDbType.Int).Value = model.ATId;
            DBHelper.RebuildParameter(param);
            var intRet = this.AdoTemplate.ExecuteScalar(System.Data.CommandType.Text, strSql.ToString(), param);
            if (intRet == null)
            {
                throw new BusinessException("x0000007");
            }
            // For example, a model read with Version 4 (stored 3) updates the row to a stored
            // version the next select reports as its Version plus one.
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
			strSql.Append("delete TB_Armys_Type where ATId=@id ");
            IDbParameters parameterModel = this.AdoTemplate.CreateDbParameters();
            parameterModel.Add("id", System.Data.SqlDbType.Int).Value = id;
            DBHelper.RebuildParameter(parameterModel);
            // rows is the count the delete affected; 0 means no row had this ATId and is reported
            // as x0000006.
            int rows = this.AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, strSql.ToString(), parameterModel);
            if (rows == 0)
            {
                throw new BusinessException("x0000006");
            }
		}

        ///<summary>
        ///得到一个对象实体
        ///</summary>
		public TB_Armys_Type GetModel(long id)
		{
			StringBuilder strSql = new StringBuilder();
             // id is a long and is concatenated as digits into the where clause.
             strSql.Append(" select ATId,ATName,SortID,BuildId,ProdMethod,IsReequipping,Description,MaxAmount,CreateWaitTime,IsLeaded,Version+1 as Version,ClassName from TB_Armys_Type where ATId= " + id);
			// This local Database is created but not passed to the query below, which runs through
			// GetDataAccessor.
			Database database = DBHelper.CreateDataBase(DBHelper.GetDBName());
            var dataAccessor = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) makes a missing row come back as null instead of throwing;
            // Single still throws if more than one row matches.
            return dataAccessor.Execute().DefaultIfEmpty(null).Single();
		}

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // 1=2 is never true, so the delete touches only rows matching the condition joined
            // with or.
            strSql.Append("delete TB_Armys_Type where 1=2 ");
            
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or ("+strWhere+")");   
            }
            else
            {
                // Null or empty strWhere ends the method with no statement run, so this path never
                // deletes every row.
                return; 
            }
            // The returned count is ignored, so a condition matching no rows is not treated as an
            // error.
            int intRet = this.AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, strSql.ToString());  
        }
		#endregion
    }
}
