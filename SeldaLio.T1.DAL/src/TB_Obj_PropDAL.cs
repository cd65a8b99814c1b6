/*
 * Reads, inserts, updates and deletes TB_Obj_Prop rows through Spring's AdoTemplate, and maps
 * result rows to TB_Obj_Prop models. Every select returns the stored Version plus one under the
 * name Version. Update only touches a row whose stored Version plus one equals the model's
 * Version, so a model passed to Update should carry a Version read through GetList, GetModel, Add
 * or an earlier Update. Add and Update put only the non-null model properties into their SQL, with
 * one parameter per column, and write generated values back into the same model they return.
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
	/// 数据访问类:TB_Obj_PropDAL
	/// </summary>
	public partial class TB_Obj_PropDAL : AdoDaoSupport, ITB_Obj_PropDAL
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
        public IList<SeldaLio.T1.Model.TB_Obj_Prop> GetList(string strLockStr, string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
            // strLockStr lands right after the table name and strWhere is appended as raw SQL, so
            // both must already be valid fragments. The Version+1 alias gives each model the value
            // that Update compares against.
            strSql.Append(" select OPId,OPName,OPDesc,SortId,ObjId,InstTableName,Version+1 as Version,InstColName from TB_Obj_Prop " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            DataAccessor<SeldaLio.T1.Model.TB_Obj_Prop> da = this.GetDataAccessor(strSql);
            List<SeldaLio.T1.Model.TB_Obj_Prop> list = da.Execute().ToList();
            return list;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public SeldaLio.T1.Model.TB_Obj_Prop Add(SeldaLio.T1.Model.TB_Obj_Prop model)
		{
            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            string colsName = "";
            string colsValue = "";
            // A null property leaves its column out of the insert instead of writing NULL into it.
            if (model.OPName != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "OPName");
                colsValue = AppendInsertParameter(colsValue, "OPName");
                parameters.Add("OPName", SqlDbType.NVarChar).Value = model.OPName;
            }
            if (model.OPDesc != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "OPDesc");
                colsValue = AppendInsertParameter(colsValue, "OPDesc");
                parameters.Add("OPDesc", SqlDbType.NText).Value = model.OPDesc;
            }
            if (model.SortId != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "SortId");
                colsValue = AppendInsertParameter(colsValue, "SortId");
                parameters.Add("SortId", SqlDbType.Int).Value = model.SortId;
            }
            if (model.ObjId != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "ObjId");
                colsValue = AppendInsertParameter(colsValue, "ObjId");
                parameters.Add("ObjId", SqlDbType.Int).Value = model.ObjId;
            }
            if (model.InstTableName != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "InstTableName");
                colsValue = AppendInsertParameter(colsValue, "InstTableName");
                parameters.Add("InstTableName", SqlDbType.NVarChar).Value = model.InstTableName;
            }
            if (model.InstColName != null)
            {
                colsName = DBHelper.BuildInsertColumnSql(colsName, "InstColName");
                colsValue = AppendInsertParameter(colsValue, "InstColName");
                parameters.Add("InstColName", SqlDbType.NVarChar).Value = model.InstColName;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Obj_Prop (");
            strSql.Append(colsName);
            strSql.Append(" )");
            strSql.Append(" values ("+colsValue +") ");


            string query = "";
			// query starts empty, so this branch always runs and the next one takes its else path.
			// The result is " select @@Identity as ID  ,  Version+1 as Version  from TB_Obj_Prop
			// where OPId=(select @@Identity)", which runs in the same batch right after the
			// insert.
			if (string.IsNullOrEmpty(query)) {
				query += " select @@Identity as ID ";
			} 
			if (string.IsNullOrEmpty(query)) { 	
				 query += " select Version+1 as Version";
			} else { 	
				 query += " ,  Version+1 as Version ";	
			}
			if( !string.IsNullOrEmpty(query.Trim())) query += " from TB_Obj_Prop where OPId=(select @@Identity)";
			strSql.Append(query);
			
			DBHelper.RebuildParameter(parameters);
			DataTable dt = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), parameters).Tables[0];
			if(dt == null){
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
			}
			// Row 0 of the first result table carries the new key and version, which are copied
			// back into the model that was passed in.
			int resultId=Convert.ToInt32(dt.Rows[0]["ID"]);
			//根据自己相应的属性设定，以便赋值到出参model中
			{
				model.OPId = resultId;
			}
			{
				int resultVersion=Convert.ToInt32(dt.Rows[0]["Version"]);
				//根据自己相应的属性设定，以便赋值到出参model中
				{
					model.Version = resultVersion;
				}
			}
			return model;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public SeldaLio.T1.Model.TB_Obj_Prop Update(SeldaLio.T1.Model.TB_Obj_Prop model)
		{
			IDbParameters parameters = AdoTemplate.CreateDbParameters();
	        
			string query = "";
			string keyQuery = "Update TB_Obj_Prop set ";
			// Only non-null properties become SET assignments, so a null property keeps its stored
			// value.
			if (model.OPName != null)
			{
				query = DBHelper.BuildUpdateSql(query,"OPName = @OPName");
				parameters.Add("OPName", SqlDbType.NVarChar).Value = model.OPName;
			}
			if (model.OPDesc != null)
			{
				query = DBHelper.BuildUpdateSql(query,"OPDesc = @OPDesc");
				parameters.Add("OPDesc", SqlDbType.NText).Value = model.OPDesc;
			}
			if (model.SortId != null)
			{
				query = DBHelper.BuildUpdateSql(query,"SortId = @SortId");
				parameters.Add("SortId", SqlDbType.Int).Value = model.SortId;
			}
			if (model.ObjId != null)
			{
				query = DBHelper.BuildUpdateSql(query,"ObjId = @ObjId");
				parameters.Add("ObjId", SqlDbType.Int).Value = model.ObjId;
			}
			if (model.InstTableName != null)
			{
				query = DBHelper.BuildUpdateSql(query,"InstTableName = @InstTableName");
				parameters.Add("InstTableName", SqlDbType.NVarChar).Value = model.InstTableName;
			}
			if (model.InstColName != null)
			{
				query = DBHelper.BuildUpdateSql(query,"InstColName = @InstColName");
				parameters.Add("InstColName", SqlDbType.NVarChar).Value = model.InstColName;
			}

			query = keyQuery + query;
			// With model.Version 5, only a row whose stored Version is 4 matches. If the row
			// changed in the meantime, nothing is updated, @@ROWCOUNT is 0 and the select is
			// skipped, so ExecuteScalar returns null and a BusinessException is thrown.
			query += " where OPId=@OPId    and Version+1= " + model.Version;
			query += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Obj_Prop where OPId=@OPId";
			parameters.Add("OPId", SqlDbType.Int).Value = model.OPId;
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
			strSql.Append("delete TB_Obj_Prop where OPId=@id ");
			IDbParameters parameters = AdoTemplate.CreateDbParameters();
			parameters.Add("id", SqlDbType.Int).Value = id;
			DBHelper.RebuildParameter(parameters);
			int rows= AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), parameters);
			// Zero affected rows means no row had that OPId, which raises a BusinessException
			// instead of returning silently.
			if(rows == 0){
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public SeldaLio.T1.Model.TB_Obj_Prop GetModel(long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" select OPId,OPName,OPDesc,SortId,ObjId,InstTableName,Version+1 as Version,InstColName from TB_Obj_Prop where OPId= " + id);
        	Database db = DBHelper.CreateDataBase();
            DataAccessor<SeldaLio.T1.Model.TB_Obj_Prop> da = this.GetDataAccessor(strSql);
            // DefaultIfEmpty(null) makes Single return null when no row has the id. Single still
            // throws InvalidOperationException if more than one row comes back.
            SeldaLio.T1.Model.TB_Obj_Prop model = da.Execute().DefaultIfEmpty(null).Single();
            return model;
		}


		/// <summary>
		/// 删除一批数据
		/// </summary>
		public void DeleteByWhere(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// 1=2 is never true, so exactly the rows matching strWhere are removed. A null or
			// empty condition returns before any SQL runs and deletes nothing.
			strSql.Append("delete TB_Obj_Prop where 1=2 ");
			if(!string.IsNullOrEmpty(strWhere)){
				strSql.Append(" or (" + strWhere + ")"); 
			}else{
				return;
			}
			// The deleted-row count is not checked, so matching no row is not an error here,
			// unlike DeleteById.
			int rows= AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
		}

		#endregion  基本方法
	}
}
