/*
 * Reads, inserts, updates and deletes TB_War_Pass_Record rows through Spring's AdoTemplate, and
 * maps result rows to TB_War_Pass_Record models. Selects return the stored Version plus one as
 * Version, and Update matches only when that value equals the model's Version. AttVal and TargetID
 * are written only when not null, but PIId is written on every Add and Update. Add reads the
 * generated WPDId, the Version and ClassName back into the model it returns.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Linq;
using System.Data;
using Spring.Data.Core;
using Spring.Data.Common;
using System.Collections.Generic;
using System.Text;
using Spring.Data;
using SeldaLio.T1.IDAL;
using System.Data.SqlClient;
using SeldaLio.T1.Model;
using SeldaLio.T1.Exception;
using System.Data.OleDb;

namespace SeldaLio.T1.DAL
{
	/// <summary>
	/// 数据访问类:TB_War_Pass_RecordDAL
	/// </summary>
	public partial class TB_War_Pass_RecordDAL : AdoDaoSupport, ITB_War_Pass_RecordDAL
	{
		/// <summary>
		/// database对象
		/// </summary>
		private static Database _DatabaseModel = null;
		/// <summary>
		/// 数据库Database对象
		/// </summary>
		public Database DatabaseModel  
		{
			set { _DatabaseModel = value; }
			get
			{
				if (_DatabaseModel == null)
				{//给Database赋初始值        
					_DatabaseModel =DBHelper.CreateDataBase();
				}
				return _DatabaseModel;
			}
		}

		private static string AppendInsertParameter(string colsValue, string paramName)
		{
			return string.IsNullOrEmpty(colsValue) ? "@" + paramName : colsValue + ",@" + paramName;
		}

		#region  基本方法

		/// <summary>
		/// 列表查询
		/// </summary>
        public IList<SeldaLio.T1.Model.TB_War_Pass_Record> GetList(string strLockStr, string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
            // strLockStr follows the table name and strWhere is appended verbatim as SQL. The
            // Version+1 alias supplies the value Update checks.
            strSql.Append(" select WPDId,AttVal,PIId,TargetID,Version+1 as Version,ClassName from TB_War_Pass_Record " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            DataAccessor<SeldaLio.T1.Model.TB_War_Pass_Record> da = this.GetDataAccessor(strSql);
            List<SeldaLio.T1.Model.TB_War_Pass_Record> list = da.Execute().ToList();
            return list;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public SeldaLio.T1.Model.TB_War_Pass_Record Add(SeldaLio.T1.Model.TB_War_Pass_Record model)
		{
            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            string colsName = "";
            string colsValue = "";
            if (model.AttVal != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "AttVal");
                colsValue = AppendInsertParameter(colsValue, "AttVal");
                parameters.Add("AttVal", SqlDbType.Int).Value = model.AttVal;
            }
                // PIId has no null check, so it is always part of the insert, and its parameter
                // carries whatever model.PIId holds.
                colsName = DBHelper.BuildInsertColumnSql(colsName, "PIId");
                colsValue = AppendInsertParameter(colsValue, "PIId");
                parameters.Add("PIId", SqlDbType.BigInt).Value = model.PIId;
            if (model.TargetID != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "TargetID");
                colsValue = AppendInsertParameter(colsValue, "TargetID");
                parameters.Add("TargetID", SqlDbType.BigInt).Value = model.TargetID;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_War_Pass_Record (");
            strSql.Append(colsName);
            strSql.Append(" )");
            strSql.Append(" values ("+colsValue +") ");


            string query = "";
			// Because query starts empty, this branch always runs and the two checks below take
			// their else paths. This yields " select @@Identity as ID  ,  Version+1 as Version  ,
			// ClassName as ClassName from TB_War_Pass_Record where WPDId=(select @@Identity)" in
			// the same batch as the insert.
			if (string.IsNullOrEmpty(query)) {
				query += " select @@Identity as ID ";
			} 
			if (string.IsNullOrEmpty(query)) { 	
				 query += " select Version+1 as Version";
			} else { 	
				 query += " ,  Version+1 as Version ";	
			}
			if (string.IsNullOrEmpty(query)) { 	
				 query += " select ClassName as ClassName";
			} else { 	
				 query += " , ClassName as ClassName";	
			}
			if( !string.IsNullOrEmpty(query.Trim())) query += " from TB_War_Pass_Record where WPDId=(select @@Identity)";
			strSql.Append(query);
			
			DBHelper.RebuildParameter(parameters);
			DataTable dt = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), parameters).Tables[0];
			if(dt == null){
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
			}
			// Row 0 must exist. The identity becomes WPDId through Convert.ToInt32.
			int resultId=Convert.ToInt32(dt.Rows[0]["ID"]);
			//根据自己相应的属性设定，以便赋值到出参model中
			{
				model.WPDId = resultId;
			}
			{
				int resultVersion=Convert.ToInt32(dt.Rows[0]["Version"]);
				//根据自己相应的属性设定，以便赋值到出参model中
				{
					model.Version = resultVersion;
				}
			}
			{
				// ClassName is never inserted by this class. A DBNull value becomes an empty
				// string through Convert.ToString.
				string resultClassName=Convert.ToString(dt.Rows[0]["ClassName"]);
				//根据自己相应的属性设定，以便赋值到出参model中
				{
					model.ClassName = resultClassName;
				}
			}
			return model;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public SeldaLio.T1.Model.TB_War_Pass_Record Update(SeldaLio.T1.Model.TB_War_Pass_Record model)
		{
			IDbParameters parameters = AdoTemplate.CreateDbParameters();
	        
			string query = "";
			string keyQuery = "Update TB_War_Pass_Record set ";
			if (model.AttVal != null)
			{
				query = DBHelper.BuildUpdateSql(query,"AttVal = @AttVal");
				parameters.Add("AttVal", SqlDbType.Int).Value = model.AttVal;
			}
            // PIId is always assigned, so an Update writes the model's PIId even when only AttVal
            // or TargetID was meant to change.
            query = DBHelper.BuildUpdateSql(query, "PIId = @PIId");
            parameters.Add("PIId", SqlDbType.BigInt).Value = model.PIId;
			if (model.TargetID != null)
			{
                query = DBHelper.BuildUpdateSql(query, "TargetID = @TargetID");
				parameters.Add("TargetID", SqlDbType.BigInt).Value = model.TargetID;
			}

			query = keyQuery + query;
			// With model.Version 3, only a row whose stored Version is 2 matches. Otherwise
			// @@ROWCOUNT is 0, the select is skipped, ExecuteScalar returns null and a
			// BusinessException is thrown.
			query += " where WPDId=@WPDId    and Version+1= " + model.Version;
			query += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_War_Pass_Record where WPDId=@WPDId";
			parameters.Add("WPDId", SqlDbType.BigInt).Value = model.WPDId;
			DBHelper.RebuildParameter(parameters);
			object ob=AdoTemplate.ExecuteScalar(CommandType.Text,query.ToString(),parameters);
			if(ob == null){
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
			}
			//根据自己相应的属性设定，以便赋值到出参model中
			{
				int resultVersion=Convert.ToInt32(ob);
				//根据自己相应的属性设定，以便赋值到出参model中
				{
					model.Version = resultVersion;
				}
			}
			return model;
		}


		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void DeleteById(long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete TB_War_Pass_Record where WPDId=@id ");
			IDbParameters parameters = AdoTemplate.CreateDbParameters();
			parameters.Add("id", SqlDbType.BigInt).Value = id;
			DBHelper.RebuildParameter(parameters);
			int rows= AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), parameters);
			// No deleted row means no record had that WPDId, and that raises a BusinessException.
			if(rows == 0){
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public SeldaLio.T1.Model.TB_War_Pass_Record GetModel(long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" select WPDId,AttVal,PIId,TargetID,Version+1 as Version,ClassName from TB_War_Pass_Record where WPDId= " + id);
        	Database db = DBHelper.CreateDataBase();
            DataAccessor<SeldaLio.T1.Model.TB_War_Pass_Record> da = this.GetDataAccessor(strSql);
            // Returns null when no row has the id, and Single throws if more than one row matches.
            SeldaLio.T1.Model.TB_War_Pass_Record model = da.Execute().DefaultIfEmpty(null).Single();
            return model;
		}


		/// <summary>
		/// 删除一批数据
		/// </summary>
		public void DeleteByWhere(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// 1=2 is false, so only strWhere decides which rows go. An empty or null condition
			// returns without deleting anything.
			strSql.Append("delete TB_War_Pass_Record where 1=2 ");
			if(!string.IsNullOrEmpty(strWhere)){
				strSql.Append(" or (" + strWhere + ")"); 
			}else{
				return;
			}
			// The deleted-row count is ignored, so matching no row is silent.
			int rows= AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
		}

		#endregion  基本方法
	}
}
