/*
 * Reads and writes TB_Hero_Skill rows through Spring's AdoTemplate and maps result rows into
 * models. Add and Update build their column and parameter lists from only the model's non-null
 * properties, then copy server-generated values back into the same model. Every read exposes the
 * stored Version plus one, and Update expects that same value back. A model should therefore come
 * from GetList, GetModel, Add or an earlier Update before it is updated.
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
	public partial class TB_Hero_SkillDAL : Spring.Data.Core.AdoDaoSupport,SeldaLio.T1.IDAL.ITB_Hero_SkillDAL {
		/// <summary>
		/// DatabaseModel
		/// </summary>
		private static Database _DatabaseModel;
		/// <summary>
		/// Created on first read and kept in a static field, so every instance shares it and the
		/// setter replaces it for all of them.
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
		public IList<SeldaLio.T1.Model.TB_Hero_Skill> GetList(string strLockStr,string strWhere) {
			StringBuilder strSql = new StringBuilder();
			// Version is returned as the stored value plus one; Update compares against this same
			// expression, so callers must pass it back unchanged.
			strSql.Append(" select  HSId,HSName,HSMustAmmo,HSNeetTIme,HSWaitTime,HSUseType,HSTimeOut,Version+1 as Version,HSAttackType,HSAttackPlan " );
			// strLockStr goes right after the table name and before any where clause. With a null
			// or empty filter, every row is returned.
			strSql.Append(" from TB_Hero_Skill "+strLockStr);
			if(!string.IsNullOrEmpty(strWhere)) {
				strSql.Append(" where " + strWhere);
			}
			DataAccessor<SeldaLio.T1.Model.TB_Hero_Skill>  querry = GetDataAccessor(strSql);
			List<SeldaLio.T1.Model.TB_Hero_Skill> modelList = querry.Execute().ToList();
			return modelList;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public SeldaLio.T1.Model.TB_Hero_Skill Add(SeldaLio.T1.Model.TB_Hero_Skill model) {
			Spring.Data.Common.IDbParameters dbParameter = AdoTemplate.CreateDbParameters();
			string strColumn = "";
			string strValues = "";
			#region 字段&参数
			// Each non-null property adds its column, its @ placeholder and its value in the same
			// branch, so the column and value lists stay aligned. Null properties are left out of
			// the insert, and HSId is never inserted; it is read back below.
			if(model.HSName != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"HSName");
				strValues = AppendInsertParameter(strValues,"HSName");
				dbParameter.Add("HSName",SqlDbType.NVarChar).Value = model.HSName;
			}
			if(model.HSMustAmmo != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"HSMustAmmo");
				strValues = AppendInsertParameter(strValues,"HSMustAmmo");
				dbParameter.Add("HSMustAmmo",SqlDbType.Int).Value = model.HSMustAmmo;
			}
			if(model.HSNeetTIme != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"HSNeetTIme");
				strValues = AppendInsertParameter(strValues,"HSNeetTIme");
				dbParameter.Add("HSNeetTIme",SqlDbType.BigInt).Value = model.HSNeetTIme;
			}
			if(model.HSWaitTime != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"HSWaitTime");
				strValues = AppendInsertParameter(strValues,"HSWaitTime");
				dbParameter.Add("HSWaitTime",SqlDbType.BigInt).Value = model.HSWaitTime;
			}
			if(model.HSUseType != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"HSUseType");
				strValues = AppendInsertParameter(strValues,"HSUseType");
				dbParameter.Add("HSUseType",SqlDbType.NChar).Value = model.HSUseType;
			}
			if(model.HSTimeOut != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"HSTimeOut");
				strValues = AppendInsertParameter(strValues,"HSTimeOut");
				dbParameter.Add("HSTimeOut",SqlDbType.BigInt).Value = model.HSTimeOut;
			}
			if(model.HSAttackType != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"HSAttackType");
				strValues = AppendInsertParameter(strValues,"HSAttackType");
				dbParameter.Add("HSAttackType",SqlDbType.Int).Value = model.HSAttackType;
			}
			if(model.HSAttackPlan != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"HSAttackPlan");
				strValues = AppendInsertParameter(strValues,"HSAttackPlan");
				dbParameter.Add("HSAttackPlan",SqlDbType.Int).Value = model.HSAttackPlan;
			}
			#endregion
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into TB_Hero_Skill(");
			strSql.Append(strColumn + " )");
			strSql.Append(" values (" + strValues + ") ");
			string selectCol = "";
			// selectCol is always empty here, so the identity select is always added and the
			// Version term takes the else branch. The result is "select @@Identity as ID ,
			// Version+1 as Version from TB_Hero_Skill where HSId=(select @@Identity)".
			if(string.IsNullOrEmpty(selectCol)) {
				selectCol += " select @@Identity as ID ";
			}
			if(string.IsNullOrEmpty(selectCol)) {
				selectCol += " select Version+1 as Version";
			} else {
				selectCol += " ,  Version+1 as Version ";
			}
			if(!string.IsNullOrEmpty(selectCol.Trim())) selectCol += " from TB_Hero_Skill where HSId=(select @@Identity)";
			strSql.Append(selectCol);
			DBHelper.RebuildParameter(dbParameter);
			// The insert and the follow-up select run as one batch, so Tables[0] holds the new
			// row's id and version.
			DataTable table = AdoTemplate.DataSetCreate(CommandType.Text,strSql.ToString(),dbParameter).Tables[0];
			if(table == null) {
				throw new BusinessException("x0000007");
			}
			// The first row's ID becomes HSId and its Version (stored plus one) becomes
			// model.Version, so the returned model can go straight into Update.
			int id = Convert.ToInt32(table.Rows[0]["ID"]);
			model.HSId = id;
			int Version = Convert.ToInt32(table.Rows[0]["Version"]);
			model.Version = Version;
			return model;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public SeldaLio.T1.Model.TB_Hero_Skill Update(SeldaLio.T1.Model.TB_Hero_Skill model) {
			Spring.Data.Common.IDbParameters dbParameter = AdoTemplate.CreateDbParameters();
			string strColValue = "";
			StringBuilder strSql1 = new StringBuilder();
			strSql1.Append("Update TB_Hero_Skill set ");
			// Only non-null properties produce SET assignments; null properties keep their stored
			// values.
			if(model.HSName != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"HSName = @HSName");
				dbParameter.Add("HSName",SqlDbType.NVarChar).Value = model.HSName;
			}
			if(model.HSMustAmmo != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"HSMustAmmo = @HSMustAmmo");
				dbParameter.Add("HSMustAmmo",SqlDbType.Int).Value = model.HSMustAmmo;
			}
			if(model.HSNeetTIme != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"HSNeetTIme = @HSNeetTIme");
				dbParameter.Add("HSNeetTIme",SqlDbType.BigInt).Value = model.HSNeetTIme;
			}
			if(model.HSWaitTime != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"HSWaitTime = @HSWaitTime");
				dbParameter.Add("HSWaitTime",SqlDbType.BigInt).Value = model.HSWaitTime;
			}
			if(model.HSUseType != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"HSUseType = @HSUseType");
				dbParameter.Add("HSUseType",SqlDbType.NChar).Value = model.HSUseType;
			}
			if(model.HSTimeOut != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"HSTimeOut = @HSTimeOut");
				dbParameter.Add("HSTimeOut",SqlDbType.BigInt).Value = model.HSTimeOut;
			}
			if(model.HSAttackType != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"HSAttackType = @HSAttackType");
				dbParameter.Add("HSAttackType",SqlDbType.Int).Value = model.HSAttackType;
			}
			if(model.HSAttackPlan != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"HSAttackPlan = @HSAttackPlan");
				dbParameter.Add("HSAttackPlan",SqlDbType.Int).Value = model.HSAttackPlan;
			}
			strSql1.Append(strColValue);
			// The row changes only if its stored Version plus one still equals the version the
			// caller read. For example, with a stored Version of 5, GetList gives 6; a model
			// holding 6 matches, while any other number changes nothing.
			strSql1.Append(@" where HSId=@HSId    and Version+1= " + model.Version);
			// When no row matched, the select does not run, ExecuteScalar yields no value and the
			// null check below throws. On success, the re-read Version plus one becomes the
			// model's new version.
			strSql1.Append(" if @@ROWCOUNT > 0 select Version+1 as Version from TB_Hero_Skill where HSId=@HSId");
			dbParameter.Add("HSId",SqlDbType.Int).Value = model.HSId;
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
		/// 根据HSId删除一条数据
		/// </summary>
		public void DeleteById(long id) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete TB_Hero_Skill where HSId=@id ");
			Spring.Data.Common.IDbParameters dbParameter = AdoTemplate.CreateDbParameters();
			dbParameter.Add("id",SqlDbType.Int).Value = id;
			DBHelper.RebuildParameter(dbParameter);
			// A row count of zero means no row had this id, and this is raised as a
			// BusinessException.
			int rows = AdoTemplate.ExecuteNonQuery(CommandType.Text,strSql.ToString(),dbParameter);
			if(rows == 0) {
				throw new BusinessException("x0000006");
			}
		}
		/// <summary>
		/// 根据HSId得到一个对象实体
		/// </summary>
		public SeldaLio.T1.Model.TB_Hero_Skill GetModel(long id) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append(@" select  HSId,HSName,HSMustAmmo,HSNeetTIme,HSWaitTime,HSUseType,HSTimeOut,Version+1 as Version,HSAttackType,HSAttackPlan from TB_Hero_Skill where HSId= " + id);
			Database database = DBHelper.CreateDataBase("");
			DataAccessor<SeldaLio.T1.Model.TB_Hero_Skill>  querry = GetDataAccessor(strSql);
			// Returns null when no row matches, and Single throws if more than one row comes back.
			SeldaLio.T1.Model.TB_Hero_Skill model = querry.Execute().DefaultIfEmpty(defaultValue: null).Single();
			return model;
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public void DeleteByWhere(string strWhere) {
			StringBuilder strSql = new StringBuilder();
			// 1=2 is always false, so only rows matching the caller's filter are deleted. An empty
			// filter returns before anything runs, and the deleted count is not checked.
			strSql.Append("delete TB_Hero_Skill where 1=2 ");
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
