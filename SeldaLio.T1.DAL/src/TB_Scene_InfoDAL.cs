/*
 * Reads, inserts, updates and deletes TB_Scene_Info rows through Spring's AdoTemplate, and maps
 * result rows to TB_Scene_Info models. Selects expose the stored Version plus one as Version, and
 * Update matches a row only when that value equals the model's Version, which works as an
 * optimistic concurrency check. Add and Update include only the model properties that are not
 * null, with one typed parameter per column. After an insert, the same command reads back the
 * generated SIId, the Version and the ClassName column into the model it returns. ClassName is
 * never written by this class; it is only read.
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
	/// 数据访问类:TB_Scene_InfoDAL
	/// </summary>
	public partial class TB_Scene_InfoDAL : AdoDaoSupport, ITB_Scene_InfoDAL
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
        public IList<SeldaLio.T1.Model.TB_Scene_Info> GetList(string strLockStr, string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
            // strLockStr is placed directly after the table name, and strWhere is appended as raw
            // SQL after " where ", so callers must pass valid SQL text. Aliasing Version+1 as
            // Version means each returned model already holds the value Update expects.
            strSql.Append(" select SIId,NpcdId,Type,StartSay,Template,SayType,TaskID,VidioUrl,PicUrl,Remark,coutent,Des,KeyV,Version+1 as Version,ClassName from TB_Scene_Info " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            DataAccessor<SeldaLio.T1.Model.TB_Scene_Info> da = this.GetDataAccessor(strSql);
            // ToList runs the mapped query at once, so no rows gives an empty list rather than
            // null.
            List<SeldaLio.T1.Model.TB_Scene_Info> list = da.Execute().ToList();
            return list;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public SeldaLio.T1.Model.TB_Scene_Info Add(SeldaLio.T1.Model.TB_Scene_Info model)
		{
            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            string colsName = "";
            string colsValue = "";
            // A null property leaves its column out of the insert entirely, so that column takes
            // whatever the table assigns instead of an explicit NULL.
            if (model.NpcdId != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "NpcdId");
                colsValue = AppendInsertParameter(colsValue, "NpcdId");
                parameters.Add("NpcdId", SqlDbType.Int).Value = model.NpcdId;
            }
            if (model.Type != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "Type");
                colsValue = AppendInsertParameter(colsValue, "Type");
                // Type, StartSay, Template and SayType are sent as NChar. Remark, the URLs,
                // coutent and Des are sent as NVarChar, and KeyV is sent as VarChar. Changing a
                // property's type here changes how the value reaches the server.
                parameters.Add("Type", SqlDbType.NChar).Value = model.Type;
            }
            if (model.StartSay != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "StartSay");
                colsValue = AppendInsertParameter(colsValue, "StartSay");
                parameters.Add("StartSay", SqlDbType.NChar).Value = model.StartSay;
            }
            if (model.Template != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "Template");
                colsValue = AppendInsertParameter(colsValue, "Template");
                parameters.Add("Template", SqlDbType.NChar).Value = model.Template;
            }
            if (model.SayType != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "SayType");
                colsValue = AppendInsertParameter(colsValue, "SayType");
                parameters.Add("SayType", SqlDbType.NChar).Value = model.SayType;
            }
            if (model.TaskID != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "TaskID");
                colsValue = AppendInsertParameter(colsValue, "TaskID");
                // TaskID is bound as BigInt, while NpcdId above is bound as Int.
                parameters.Add("TaskID", SqlDbType.BigInt).Value = model.TaskID;
            }
            if (model.VidioUrl != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "VidioUrl");
                colsValue = AppendInsertParameter(colsValue, "VidioUrl");
                parameters.Add("VidioUrl", SqlDbType.NVarChar).Value = model.VidioUrl;
            }
            if (model.PicUrl != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "PicUrl");
                colsValue = AppendInsertParameter(colsValue, "PicUrl");
                parameters.Add("PicUrl", SqlDbType.NVarChar).Value = model.PicUrl;
            }
            if (model.Remark != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "Remark");
                colsValue = AppendInsertParameter(colsValue, "Remark");
                parameters.Add("Remark", SqlDbType.NVarChar).Value = model.Remark;
            }
            if (model.coutent != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "coutent");
                colsValue = AppendInsertParameter(colsValue, "coutent");
                parameters.Add("coutent", SqlDbType.NVarChar).Value = model.coutent;
            }
            if (model.Des != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "Des");
                colsValue = AppendInsertParameter(colsValue, "Des");
                parameters.Add("Des", SqlDbType.NVarChar).Value = model.Des;
            }
            if (model.KeyV != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "KeyV");
                colsValue = AppendInsertParameter(colsValue, "KeyV");
                parameters.Add("KeyV", SqlDbType.VarChar).Value = model.KeyV;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Scene_Info (");
            strSql.Append(colsName);
            strSql.Append(" )");
            // With only NpcdId and Type set, this gives " insert into TB_Scene_Info (" plus the
            // column list plus " ) values (@NpcdId,@Type) ".
            strSql.Append(" values ("+colsValue +") ");


            string query = "";
			// query starts empty, so this branch always runs, and both following checks take their
			// else paths. The appended select is " select @@Identity as ID  ,  Version+1 as
			// Version  , ClassName as ClassName from TB_Scene_Info where SIId=(select
			// @@Identity)", run in the same batch right after the insert.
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
			if( !string.IsNullOrEmpty(query.Trim())) query += " from TB_Scene_Info where SIId=(select @@Identity)";
			strSql.Append(query);
			
			DBHelper.RebuildParameter(parameters);
			DataTable dt = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), parameters).Tables[0];
			if(dt == null){
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
			}
			// Reads row 0 of the first result table. The new identity is converted to int and
			// stored as the model's SIId.
			int resultId=Convert.ToInt32(dt.Rows[0]["ID"]);
			//根据自己相应的属性设定，以便赋值到出参model中
			{
				model.SIId = resultId;
			}
			{
				int resultVersion=Convert.ToInt32(dt.Rows[0]["Version"]);
				//根据自己相应的属性设定，以便赋值到出参model中
				{
					model.Version = resultVersion;
				}
			}
			{
				// ClassName is not part of the insert, so this picks up whatever the new row
				// holds. Convert.ToString turns a DBNull into an empty string rather than null.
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
		public SeldaLio.T1.Model.TB_Scene_Info Update(SeldaLio.T1.Model.TB_Scene_Info model)
		{
			IDbParameters parameters = AdoTemplate.CreateDbParameters();
	        
			string query = "";
			string keyQuery = "Update TB_Scene_Info set ";
			// Each non-null property adds one "Column = @Column" assignment, and null properties
			// keep their stored values.
			if (model.NpcdId != null)
			{
				query = DBHelper.BuildUpdateSql(query,"NpcdId = @NpcdId");
				parameters.Add("NpcdId", SqlDbType.Int).Value = model.NpcdId;
			}
			if (model.Type != null)
			{
				query = DBHelper.BuildUpdateSql(query,"Type = @Type");
				parameters.Add("Type", SqlDbType.NChar).Value = model.Type;
			}
			if (model.StartSay != null)
			{
				query = DBHelper.BuildUpdateSql(query,"StartSay = @StartSay");
				parameters.Add("StartSay", SqlDbType.NChar).Value = model.StartSay;
			}
			if (model.Template != null)
			{
				query = DBHelper.BuildUpdateSql(query,"Template = @Template");
				parameters.Add("Template", SqlDbType.NChar).Value = model.Template;
			}
			if (model.SayType != null)
			{
				query = DBHelper.BuildUpdateSql(query,"SayType = @SayType");
				parameters.Add("SayType", SqlDbType.NChar).Value = model.SayType;
			}
			if (model.TaskID != null)
			{
				query = DBHelper.BuildUpdateSql(query,"TaskID = @TaskID");
				parameters.Add("TaskID", SqlDbType.BigInt).Value = model.TaskID;
			}
			if (model.VidioUrl != null)
			{
				query = DBHelper.BuildUpdateSql(query,"VidioUrl = @VidioUrl");
				parameters.Add("VidioUrl", SqlDbType.NVarChar).Value = model.VidioUrl;
			}
			if (model.PicUrl != null)
			{
				query = DBHelper.BuildUpdateSql(query,"PicUrl = @PicUrl");
				parameters.Add("PicUrl", SqlDbType.NVarChar).Value = model.PicUrl;
			}
			if (model.Remark != null)
			{
				query = DBHelper.BuildUpdateSql(query,"Remark = @Remark");
				parameters.Add("Remark", SqlDbType.NVarChar).Value = model.Remark;
			}
			if (model.coutent != null)
			{
				query = DBHelper.BuildUpdateSql(query,"coutent = @coutent");
				parameters.Add("coutent", SqlDbType.NVarChar).Value = model.coutent;
			}
			if (model.Des != null)
			{
				query = DBHelper.BuildUpdateSql(query,"Des = @Des");
				parameters.Add("Des", SqlDbType.NVarChar).Value = model.Des;
			}
			if (model.KeyV != null)
			{
				query = DBHelper.BuildUpdateSql(query,"KeyV = @KeyV");
				parameters.Add("KeyV", SqlDbType.VarChar).Value = model.KeyV;
			}

			query = keyQuery + query;
			// model.Version is inserted as text. For example, with Version 8, only a row whose
			// stored Version is 7 matches.
			query += " where SIId=@SIId    and Version+1= " + model.Version;
			// If the update matched nothing, the select does not run, ExecuteScalar gets no row
			// and returns null, and a BusinessException follows. Otherwise the refreshed Version+1
			// becomes the model's new Version.
			query += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Scene_Info where SIId=@SIId";
			// The key parameter is added after the SET parameters but is named, so @SIId binds in
			// both the where clause and the trailing select.
			parameters.Add("SIId", SqlDbType.BigInt).Value = model.SIId;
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
			strSql.Append("delete TB_Scene_Info where SIId=@id ");
			IDbParameters parameters = AdoTemplate.CreateDbParameters();
			parameters.Add("id", SqlDbType.BigInt).Value = id;
			DBHelper.RebuildParameter(parameters);
			int rows= AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), parameters);
			// Zero affected rows means no row had that SIId, which raises a BusinessException.
			if(rows == 0){
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public SeldaLio.T1.Model.TB_Scene_Info GetModel(long id)
		{
			StringBuilder strSql=new StringBuilder();
			// id is a long, so only its numeric text enters the SQL.
			strSql.Append(" select SIId,NpcdId,Type,StartSay,Template,SayType,TaskID,VidioUrl,PicUrl,Remark,coutent,Des,KeyV,Version+1 as Version,ClassName from TB_Scene_Info where SIId= " + id);
        	Database db = DBHelper.CreateDataBase();
            DataAccessor<SeldaLio.T1.Model.TB_Scene_Info> da = this.GetDataAccessor(strSql);
            // DefaultIfEmpty(null) lets Single return null when no row has the id. More than one
            // matching row makes Single throw InvalidOperationException.
            SeldaLio.T1.Model.TB_Scene_Info model = da.Execute().DefaultIfEmpty(null).Single();
            return model;
		}


		/// <summary>
		/// 删除一批数据
		/// </summary>
		public void DeleteByWhere(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// 1=2 is always false, so the rows deleted are exactly those matching strWhere.
			strSql.Append("delete TB_Scene_Info where 1=2 ");
			if(!string.IsNullOrEmpty(strWhere)){
				strSql.Append(" or (" + strWhere + ")"); 
			}else{
				// A null or empty strWhere ends the call before any SQL runs, so nothing is
				// deleted.
				return;
			}
			// The affected-row count is not checked, so deleting nothing is not reported.
			int rows= AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
		}

		#endregion  基本方法
	}
}
