/*
 * Reads, inserts, updates and deletes rows of TB_Build_Upgrade_Condition through Spring's
 * AdoTemplate, building the SQL text at run time. Insert and update write only the columns whose
 * model value is set, except JudgeSortId and JudgeObjId, which are always written. Each written
 * column gets a typed parameter whose name matches its @placeholder. Both reads return the stored
 * Vesion plus one, and Add returns the model with the new AUCId and ClassName read back in the
 * same batch. Update and DeleteById raise BusinessException "x0000006" when no row is affected.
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
	public partial class TB_Build_Upgrade_ConditionDAL : Spring.Data.Core.AdoDaoSupport,SeldaLio.T1.IDAL.ITB_Build_Upgrade_ConditionDAL {
		/// <summary>
		/// DatabaseModel
		/// </summary>
		private static Database _DatabaseModel;
		/// <summary>
		/// The backing field is static, so one Database is shared by every instance of this class.
		/// The getter creates it lazily through DBHelper.CreateDataBase on first read, and the
		/// setter replaces it for all instances.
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
		public IList<SeldaLio.T1.Model.TB_Build_Upgrade_Condition> GetList(string strLockStr,string strWhere) {
			StringBuilder strSql = new StringBuilder();
			// Vesion is returned incremented, so a model read here carries the stored value plus
			// one.
			strSql.Append(" select  AUCId,BuildActionId,BuildTypeID,BuildLevel,JudgeSortId,JudgeObjId,JudgeType,ObjOrAtt,OPId,OPValue,Vesion+1 as Vesion,ClassName " );
			// strLockStr is placed straight after the table name and before any where clause, so
			// it must be text that is valid in that position, or empty.
			strSql.Append(" from TB_Build_Upgrade_Condition "+strLockStr);
			// A null or empty strWhere adds no filter, so every row is returned.
			if(!string.IsNullOrEmpty(strWhere)) {
				strSql.Append(" where " + strWhere);
			}
			DataAccessor<SeldaLio.T1.Model.TB_Build_Upgrade_Condition>  querry = GetDataAccessor(strSql);
			// ToList runs the query and materialises the rows, giving an empty list when nothing
			// matches.
			List<SeldaLio.T1.Model.TB_Build_Upgrade_Condition> modelList = querry.Execute().ToList();
			return modelList;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public SeldaLio.T1.Model.TB_Build_Upgrade_Condition Add(SeldaLio.T1.Model.TB_Build_Upgrade_Condition model) {
			Spring.Data.Common.IDbParameters dbParameter = AdoTemplate.CreateDbParameters();
			string strColumn = "";
			string strValues = "";
			#region 字段&参数
			// strColumn and strValues grow in step, so the nth column lines up with the nth
			// @placeholder. A null field is left out, so that column gets its default or NULL in
			// the database.
			if(model.BuildActionId != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"BuildActionId");
				strValues = AppendInsertParameter(strValues,"BuildActionId");
				dbParameter.Add("BuildActionId",SqlDbType.BigInt).Value = model.BuildActionId;
			}
			if(model.BuildTypeID != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"BuildTypeID");
				strValues = AppendInsertParameter(strValues,"BuildTypeID");
				dbParameter.Add("BuildTypeID",SqlDbType.BigInt).Value = model.BuildTypeID;
			}
			if(model.BuildLevel != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"BuildLevel");
				strValues = AppendInsertParameter(strValues,"BuildLevel");
				dbParameter.Add("BuildLevel",SqlDbType.Int).Value = model.BuildLevel;
			}
			// The condition is always true, so JudgeSortId is written even when it is null.
			// JudgeObjId below behaves the same way.
			if(true || model.JudgeSortId != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"JudgeSortId");
				strValues = AppendInsertParameter(strValues,"JudgeSortId");
				dbParameter.Add("JudgeSortId",SqlDbType.Int).Value = model.JudgeSortId;
			}
			if(true || model.JudgeObjId != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"JudgeObjId");
				strValues = AppendInsertParameter(strValues,"JudgeObjId");
				dbParameter.Add("JudgeObjId",SqlDbType.Int).Value = model.JudgeObjId;
			}
			if(model.JudgeType != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"JudgeType");
				strValues = AppendInsertParameter(strValues,"JudgeType");
				dbParameter.Add("JudgeType",SqlDbType.NChar).Value = model.JudgeType;
			}
			if(model.ObjOrAtt != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"ObjOrAtt");
				strValues = AppendInsertParameter(strValues,"ObjOrAtt");
				dbParameter.Add("ObjOrAtt",SqlDbType.NChar).Value = model.ObjOrAtt;
			}
			if(model.OPId != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"OPId");
				strValues = AppendInsertParameter(strValues,"OPId");
				dbParameter.Add("OPId",SqlDbType.Int).Value = model.OPId;
			}
			if(model.OPValue != null) {
				strColumn = DBHelper.BuildInsertColumnSql(strColumn,"OPValue");
				strValues = AppendInsertParameter(strValues,"OPValue");
				dbParameter.Add("OPValue",SqlDbType.Int).Value = model.OPValue;
			}
			#endregion
			// With only BuildActionId and BuildLevel set, strValues here is
			// "@BuildActionId,@BuildLevel,@JudgeSortId,@JudgeObjId".
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into TB_Build_Upgrade_Condition(");
			strSql.Append(strColumn + " )");
			strSql.Append(" values (" + strValues + ") ");
			// selectCol starts empty, so the first branch sets " select @@Identity as ID " and the
			// else branch then adds " , ClassName as ClassName". The from clause is appended last,
			// producing one select that runs in the same batch as the insert and reads back the
			// new row.
			string selectCol = "";
			if(string.IsNullOrEmpty(selectCol)) {
				selectCol += " select @@Identity as ID ";
			}
			if(string.IsNullOrEmpty(selectCol)) {
				selectCol += " select ClassName as ClassName";
			} else {
				selectCol += " , ClassName as ClassName";
			}
			if(!string.IsNullOrEmpty(selectCol.Trim())) selectCol += " from TB_Build_Upgrade_Condition where AUCId=(select @@Identity)";
			strSql.Append(selectCol);
			DBHelper.RebuildParameter(dbParameter);
			// Insert and select go as one text command, and the select's result is the first table
			// of the returned DataSet.
			DataTable table = AdoTemplate.DataSetCreate(CommandType.Text,strSql.ToString(),dbParameter).Tables[0];
			if(table == null) {
				throw new BusinessException("x0000007");
			}
			// The identity is converted to int and written into the caller's model, which is
			// updated in place and returned. ClassName is read back as well, because the insert
			// never sets it.
			int id = Convert.ToInt32(table.Rows[0]["ID"]);
			model.AUCId = id;
			string ClassName = Convert.ToString(table.Rows[0]["ClassName"]);
			model.ClassName = ClassName;
			return model;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public SeldaLio.T1.Model.TB_Build_Upgrade_Condition Update(SeldaLio.T1.Model.TB_Build_Upgrade_Condition model) {
			Spring.Data.Common.IDbParameters dbParameter = AdoTemplate.CreateDbParameters();
			string strColValue = "";
			StringBuilder strSql1 = new StringBuilder();
			// The SET list is built from non-null fields plus the two always-written columns.
			// Those two assignments are therefore always present, and the statement never has an
			// empty SET.
			strSql1.Append("Update TB_Build_Upgrade_Condition set ");
			if(model.BuildActionId != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"BuildActionId = @BuildActionId");
				dbParameter.Add("BuildActionId",SqlDbType.BigInt).Value = model.BuildActionId;
			}
			if(model.BuildTypeID != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"BuildTypeID = @BuildTypeID");
				dbParameter.Add("BuildTypeID",SqlDbType.BigInt).Value = model.BuildTypeID;
			}
			if(model.BuildLevel != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"BuildLevel = @BuildLevel");
				dbParameter.Add("BuildLevel",SqlDbType.Int).Value = model.BuildLevel;
			}
			if(true || model.JudgeSortId != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"JudgeSortId = @JudgeSortId");
				dbParameter.Add("JudgeSortId",SqlDbType.Int).Value = model.JudgeSortId;
			}
			if(true || model.JudgeObjId != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"JudgeObjId = @JudgeObjId");
				dbParameter.Add("JudgeObjId",SqlDbType.Int).Value = model.JudgeObjId;
			}
			if(model.JudgeType != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"JudgeType = @JudgeType");
				dbParameter.Add("JudgeType",SqlDbType.NChar).Value = model.JudgeType;
			}
			if(model.ObjOrAtt != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"ObjOrAtt = @ObjOrAtt");
				dbParameter.Add("ObjOrAtt",SqlDbType.NChar).Value = model.ObjOrAtt;
			}
			if(model.OPId != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"OPId = @OPId");
				dbParameter.Add("OPId",SqlDbType.Int).Value = model.OPId;
			}
			if(model.OPValue != null) {
				strColValue = DBHelper.BuildUpdateSql(strColValue,"OPValue = @OPValue");
				dbParameter.Add("OPValue",SqlDbType.Int).Value = model.OPValue;
			}
			strSql1.Append(strColValue);
			strSql1.Append(" where AUCId=@AUCId  ");
			// AUCId is added after all SET parameters and only selects the row to change. It is
			// never itself updated.
			dbParameter.Add("AUCId",SqlDbType.Int).Value = model.AUCId;
			DBHelper.RebuildParameter(dbParameter);
			int rows = AdoTemplate.ExecuteNonQuery(CommandType.Text,strSql1.ToString(),dbParameter);
			// Zero affected rows means no row has this AUCId, which is raised as "x0000006" rather
			// than returned silently.
			if(rows == 0) {
				throw new BusinessException("x0000006");
			}
			return model;
		}
		/// <summary>
		/// 根据AUCId删除一条数据
		/// </summary>
		public void DeleteById(long id) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete TB_Build_Upgrade_Condition where AUCId=@id ");
			Spring.Data.Common.IDbParameters dbParameter = AdoTemplate.CreateDbParameters();
			// The parameter is declared as Int although the method takes a long.
			dbParameter.Add("id",SqlDbType.Int).Value = id;
			DBHelper.RebuildParameter(dbParameter);
			int rows = AdoTemplate.ExecuteNonQuery(CommandType.Text,strSql.ToString(),dbParameter);
			if(rows == 0) {
				throw new BusinessException("x0000006");
			}
		}
		/// <summary>
		/// 根据AUCId得到一个对象实体
		/// </summary>
		public SeldaLio.T1.Model.TB_Build_Upgrade_Condition GetModel(long id) {
			StringBuilder strSql = new StringBuilder();
			// id is a long, so concatenating it yields only digits and an optional minus sign.
			strSql.Append(@" select  AUCId,BuildActionId,BuildTypeID,BuildLevel,JudgeSortId,JudgeObjId,JudgeType,ObjOrAtt,OPId,OPValue,Vesion+1 as Vesion,ClassName from TB_Build_Upgrade_Condition where AUCId= " + id);
			Database database = DBHelper.CreateDataBase("");
			DataAccessor<SeldaLio.T1.Model.TB_Build_Upgrade_Condition>  querry = GetDataAccessor(strSql);
			// DefaultIfEmpty(null) turns an empty result into a single null. Single then returns
			// null for a missing AUCId and still throws if more than one row matches.
			SeldaLio.T1.Model.TB_Build_Upgrade_Condition model = querry.Execute().DefaultIfEmpty(defaultValue: null).Single();
			return model;
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public void DeleteByWhere(string strWhere) {
			StringBuilder strSql = new StringBuilder();
			// 1=2 is always false, so only rows matching strWhere are deleted. A null or empty
			// strWhere returns before anything runs, so no rows are deleted.
			strSql.Append("delete TB_Build_Upgrade_Condition where 1=2 ");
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
