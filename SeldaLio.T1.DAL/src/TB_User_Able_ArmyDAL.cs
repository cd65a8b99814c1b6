/*
 * Reads and writes TB_User_Able_Army rows, each holding a CityId and an ArmyId, through Spring's
 * AdoTemplate. Add inserts only the non-null ids and copies the new UAAId, Version and ClassName
 * into the given model. Update writes the non-null ids under an optimistic version check and
 * refreshes Version. Version is always exposed as the stored value plus one, which is the value
 * Update expects to receive.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Linq;
using SeldaLio.T1.Model;
using SeldaLio.T1.Exception;
namespace SeldaLio.T1.DAL {
	/// <summary>
	/// 数据访问类:GeneralizedTable
	/// </summary>
	public partial class TB_User_Able_ArmyDAL : Spring.Data.Core.AdoDaoSupport,SeldaLio.T1.IDAL.ITB_User_Able_ArmyDAL {
		/// <summary>
		/// DatabaseModel
		/// </summary>
		private static Database _DatabaseModel;
		/// <summary>
		/// Created on first read and kept in a static field shared by every instance of this class.
		/// </summary>
		public Database DatabaseModel {
			get {
				if(_DatabaseModel == null) {
					_DatabaseModel = DBHelper.CreateDataBase("");
				}
				return _DatabaseModel;
			}
			set { _DatabaseModel = value; }
		}
		#region   成员方法
		/// <summary>
		/// 获取表数据列表
		/// </summary> 
		public IList<SeldaLio.T1.Model.TB_User_Able_Army> GetList(string strLockStr,string strWhere) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append(" select  UAAId,CityId,ArmyId,Version+1 as Version,ClassName " );
			// The lock text sits between the table name and the where clause; an empty filter
			// returns every row.
			strSql.Append(" from TB_User_Able_Army "+strLockStr);
			if(!string.IsNullOrEmpty(strWhere)) {
				strSql.Append(" where " + strWhere);
			}
			DataAccessor<SeldaLio.T1.Model.TB_User_Able_Army>  querry = GetDataAccessor(strSql);
			List<SeldaLio.T1.Model.TB_User_Able_Army> modelList = querry.Execute().ToList();
			return modelList;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public SeldaLio.T1.Model.TB_User_Able_Army Add(SeldaLio.T1.Model.TB_User_Able_Army model) {
			Spring.Data.Common.IDbParameters dbParameter = AdoTemplate.CreateDbParameters();
			string strColumn = "";
			string strValues = "";
			#region 字段&参数
			// Only non-null ids are inserted. Column names, placeholders and values are added in
			// the same branch so their positions line up.
			if(model.CityId != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"CityId");
				strValues = AppendInsertParameter(strValues,"CityId");
				dbParameter.Add("CityId",SqlDbType.BigInt).Value = model.CityId;
			}
			if(model.ArmyId != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"ArmyId");
				strValues = AppendInsertParameter(strValues,"ArmyId");
				dbParameter.Add("ArmyId",SqlDbType.BigInt).Value = model.ArmyId;
			}
			#endregion
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into TB_User_Able_Army(");
			strSql.Append(strColumn + " )");
			strSql.Append(" values (" + strValues + ") ");
			string selectCol = "";
			// selectCol starts empty, so the batch always ends with "select @@Identity as ID ,
			// Version+1 as Version , ClassName as ClassName from TB_User_Able_Army where
			// UAAId=(select @@Identity)".
			if(string.IsNullOrEmpty(selectCol)) {
				selectCol += " select @@Identity as ID ";
			}
			if(string.IsNullOrEmpty(selectCol)) {
				selectCol += " select Version+1 as Version";
			} else {
				selectCol += " ,  Version+1 as Version ";
			}
			if(string.IsNullOrEmpty(selectCol)) {
				selectCol += " select ClassName as ClassName";
			} else {
				selectCol += " , ClassName as ClassName";
			}
			if(!string.IsNullOrEmpty(selectCol.Trim())) selectCol += " from TB_User_Able_Army where UAAId=(select @@Identity)";
			strSql.Append(selectCol);
			DBHelper.RebuildParameter(dbParameter);
			DataTable table = AdoTemplate.DataSetCreate(CommandType.Text,strSql.ToString(),dbParameter).Tables[0];
			if(table == null) {
				throw new BusinessException("x0000007");
			}
			int id = Convert.ToInt32(table.Rows[0]["ID"]);
			model.UAAId = id;
			int Version = Convert.ToInt32(table.Rows[0]["Version"]);
			model.Version = Version;
			// ClassName is never written by this insert, so the model receives whatever the stored
			// row holds once the insert is done.
			string ClassName = Convert.ToString(table.Rows[0]["ClassName"]);
			model.ClassName = ClassName;
			return model;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public SeldaLio.T1.Model.TB_User_Able_Army Update(SeldaLio.T1.Model.TB_User_Able_Army model) {
			Spring.Data.Common.IDbParameters dbParameter = AdoTemplate.CreateDbParameters();
			string strColValue = "";
			StringBuilder strSql1 = new StringBuilder();
			strSql1.Append("Update TB_User_Able_Army set ");
			if(model.CityId != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"CityId = @CityId");
				dbParameter.Add("CityId",SqlDbType.BigInt).Value = model.CityId;
			}
			if(model.ArmyId != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"ArmyId = @ArmyId");
				dbParameter.Add("ArmyId",SqlDbType.BigInt).Value = model.ArmyId;
			}
			strSql1.Append(strColValue);
			// The update applies only if the stored Version plus one equals model.Version. For a
			// stored value of 2, only a model carrying 3 is updated.
			strSql1.Append(@" where UAAId=@UAAId    and Version+1= " + model.Version);
			// If nothing matched, no select runs, ExecuteScalar returns null and the check below
			// throws. Otherwise the fresh Version plus one is stored on the model.
			strSql1.Append(" if @@ROWCOUNT > 0 select Version+1 as Version from TB_User_Able_Army where UAAId=@UAAId");
			dbParameter.Add("UAAId",SqlDbType.BigInt).Value = model.UAAId;
			DBHelper.RebuildParameter(dbParameter);
			object result = AdoTemplate.ExecuteScalar(CommandType.Text,strSql1.ToString(),dbParameter);
			if(result == null) {
				throw new BusinessException("x0000007");
			}
			int Version = Convert.ToInt32(result);
			model.Version = Version;
			return model;
		}
		/// <summary>
		/// 根据UAAId删除一条数据
		/// </summary>
		public void DeleteById(long id) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete TB_User_Able_Army where UAAId=@id ");
			Spring.Data.Common.IDbParameters dbParameter = AdoTemplate.CreateDbParameters();
			dbParameter.Add("id",SqlDbType.BigInt).Value = id;
			DBHelper.RebuildParameter(dbParameter);
			int rows = AdoTemplate.ExecuteNonQuery(CommandType.Text,strSql.ToString(),dbParameter);
			// Deleting an id that does not exist throws a BusinessException.
			if(rows == 0) {
				throw new BusinessException("x0000006");
			}
		}
		/// <summary>
		/// 根据UAAId得到一个对象实体
		/// </summary>
		public SeldaLio.T1.Model.TB_User_Able_Army GetModel(long id) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append(@" select  UAAId,CityId,ArmyId,Version+1 as Version,ClassName from TB_User_Able_Army where UAAId= " + id);
			Database database = DBHelper.CreateDataBase("");
			DataAccessor<SeldaLio.T1.Model.TB_User_Able_Army>  querry = GetDataAccessor(strSql);
			// Null when no row has this id; more than one row makes Single throw.
			SeldaLio.T1.Model.TB_User_Able_Army model = querry.Execute().DefaultIfEmpty(defaultValue: null).Single();
			return model;
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public void DeleteByWhere(string strWhere) {
			StringBuilder strSql = new StringBuilder();
			// The always-false 1=2 leaves the caller's filter as the only condition. An empty
			// filter deletes nothing and returns early, and the deleted count is not checked.
			strSql.Append("delete TB_User_Able_Army where 1=2 ");
			if(!string.IsNullOrEmpty(strWhere)) {
				strSql.Append(" or (" + strWhere + ")");
			} else {
				return;
			}
			int rows = AdoTemplate.ExecuteNonQuery(CommandType.Text,strSql.ToString());
		}
		private static string AppendInsertParameter(string strValues,string name) {
			return string.IsNullOrEmpty(strValues) ? "@" + name : strValues + ",@" + name;
		}
		#endregion  成员方法
	}
}
