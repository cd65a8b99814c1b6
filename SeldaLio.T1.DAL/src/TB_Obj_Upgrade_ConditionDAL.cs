/*
 * Reads and writes rows of the TB_Obj_Upgrade_Condition table through Spring.NET's AdoTemplate. It
 * lists rows, fetches one row, inserts, updates, and deletes either by id or by a condition the
 * caller supplies. Inserts and updates write only the model properties that are non-null, pairing
 * each column with a typed parameter of the same name. Every read returns the Vesion column as its
 * stored value plus one. Add and Update return the same model instance they were given, and Add
 * fills in the generated AUCId. Update and DeleteById throw BusinessException when no row is
 * affected.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Spring.Data.Core;
using Spring.Data.Common;
using System.Text;
using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using SeldaLio.T1.Exception;

namespace SeldaLio.T1.DAL
{
	/// <summary>
	/// 升级模块的策略判断条件表
	/// </summary>
	public partial class TB_Obj_Upgrade_ConditionDAL:AdoDaoSupport,ITB_Obj_Upgrade_ConditionDAL
	{

		#region 数据库访问属性
		private static Microsoft.Practices.EnterpriseLibrary.Data.Database _DatabaseModel;

		/// <summary>
		/// Creates the database object lazily on first read through DBHelper.CreateDataBase and
		/// caches it in a static field. All instances of this class therefore share it, and
		/// assigning it replaces it for every instance.
		/// </summary>
		public Microsoft.Practices.EnterpriseLibrary.Data.Database DatabaseModel
		{
			get
			{
				if (_DatabaseModel == null)
				{
					_DatabaseModel = DBHelper.CreateDataBase("");
				}
				return _DatabaseModel;
			}
			set
			{
				_DatabaseModel = value;
			}
		}

		private static string AppendInsertParameter(string valueSql, string parameterName)
		{
			return string.IsNullOrEmpty(valueSql) ? "@" + parameterName : valueSql + ",@" + parameterName;
		}
		#endregion

		#region 基本方法

		#region  GetList
		/// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<TB_Obj_Upgrade_Condition> GetList(string strLockStr , string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // strLockStr is placed right after the table name and ahead of any where clause.
            // Vesion comes back as the stored value plus one, under the same column name.
            strSql.Append(" select AUCId,SortId,ObjId,ObjLevel,JudgeSortId,JudgeObjId,JudgeType,ObjOrAtt,OPId,OPValue,Vesion+1 as Vesion from TB_Obj_Upgrade_Condition " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is appended as raw SQL text; a null or empty value leaves the query
                // without a where clause, so every row is returned.
                strSql.Append(" where " + strWhere);
            }

            DataAccessor<TB_Obj_Upgrade_Condition> dataAccessor = GetDataAccessor(strSql);
            List<TB_Obj_Upgrade_Condition> list = dataAccessor.Execute().ToList();
            return list;
        }
		#endregion

		#region  Add
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public TB_Obj_Upgrade_Condition Add(TB_Obj_Upgrade_Condition model)
		{
		    string strPartOfColumnSql = "";
            string strPartOfValueSql = "";
            // Each non-null property adds its column, its @parameter and a typed parameter, in
            // that order, so the column and value lists stay aligned. For example, SortId=3, ObjId
            // null and ObjLevel=2 gives the value list "@SortId,@ObjLevel" and leaves ObjId out of
            // the insert.
            IDbParameters param = AdoTemplate.CreateDbParameters();

			if (model.SortId != null)
            {
			    strPartOfColumnSql = DBHelper.BuildInsertColumnSql(strPartOfColumnSql, "SortId");
                strPartOfValueSql = AppendInsertParameter(strPartOfValueSql, "SortId");
                param.Add("SortId", SqlDbType.Int).Value = model.SortId;
			}
			if (model.ObjId != null)
            {
			    strPartOfColumnSql = DBHelper.BuildInsertColumnSql(strPartOfColumnSql, "ObjId");
                strPartOfValueSql = AppendInsertParameter(strPartOfValueSql, "ObjId");
                param.Add("ObjId", SqlDbType.Int).Value = model.ObjId;
			}
			if (model.ObjLevel != null)
            {
			    strPartOfColumnSql = DBHelper.BuildInsertColumnSql(strPartOfColumnSql, "ObjLevel");
                strPartOfValueSql = AppendInsertParameter(strPartOfValueSql, "ObjLevel");
                param.Add("ObjLevel", SqlDbType.Int).Value = model.ObjLevel;
			}
			if (model.JudgeSortId != null)
            {
			    strPartOfColumnSql = DBHelper.BuildInsertColumnSql(strPartOfColumnSql, "JudgeSortId");
                strPartOfValueSql = AppendInsertParameter(strPartOfValueSql, "JudgeSortId");
                param.Add("JudgeSortId", SqlDbType.Int).Value = model.JudgeSortId;
			}
			if (model.JudgeObjId != null)
            {
			    strPartOfColumnSql = DBHelper.BuildInsertColumnSql(strPartOfColumnSql, "JudgeObjId");
                strPartOfValueSql = AppendInsertParameter(strPartOfValueSql, "JudgeObjId");
                param.Add("JudgeObjId", SqlDbType.Int).Value = model.JudgeObjId;
			}
			if (model.JudgeType != null)
            {
			    strPartOfColumnSql = DBHelper.BuildInsertColumnSql(strPartOfColumnSql, "JudgeType");
                strPartOfValueSql = AppendInsertParameter(strPartOfValueSql, "JudgeType");
                // JudgeType and ObjOrAtt are bound as NChar, while every other insert field here
                // is bound as Int.
                param.Add("JudgeType", SqlDbType.NChar).Value = model.JudgeType;
			}
			if (model.ObjOrAtt != null)
            {
			    strPartOfColumnSql = DBHelper.BuildInsertColumnSql(strPartOfColumnSql, "ObjOrAtt");
                strPartOfValueSql = AppendInsertParameter(strPartOfValueSql, "ObjOrAtt");
                param.Add("ObjOrAtt", SqlDbType.NChar).Value = model.ObjOrAtt;
			}
			if (model.OPId != null)
            {
			    strPartOfColumnSql = DBHelper.BuildInsertColumnSql(strPartOfColumnSql, "OPId");
                strPartOfValueSql = AppendInsertParameter(strPartOfValueSql, "OPId");
                param.Add("OPId", SqlDbType.Int).Value = model.OPId;
			}
			if (model.OPValue != null)
            {
			    strPartOfColumnSql = DBHelper.BuildInsertColumnSql(strPartOfColumnSql, "OPValue");
                strPartOfValueSql = AppendInsertParameter(strPartOfValueSql, "OPValue");
                param.Add("OPValue", SqlDbType.Int).Value = model.OPValue;
			}
			
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Obj_Upgrade_Condition (");
            strSql.Append(strPartOfColumnSql);
            strSql.Append(" )");

            strSql.Append(" values (" + strPartOfValueSql + ") ");

            // getIdentityStr starts empty, so this branch always runs. Together with the next
            // step, the batch ends in "select @@Identity as ID from TB_Obj_Upgrade_Condition where
            // AUCId=(select @@Identity)", which returns the new key in column ID.
            string getIdentityStr = "";
            if (string.IsNullOrEmpty(getIdentityStr))
            {
                getIdentityStr += " select @@Identity as ID ";
            }


            if (!string.IsNullOrEmpty(getIdentityStr.Trim()))
                getIdentityStr += " from TB_Obj_Upgrade_Condition where AUCId=(select @@Identity)";

            strSql.Append(getIdentityStr);
            DBHelper.RebuildParameter(param);
            // The insert and the identity select run as a single batch, and the first table of the
            // returned DataSet holds the ID row.
            DataTable dataTable = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), param).Tables[0];
            if (dataTable == null)
            {
                throw new BusinessException("x0000007");
            }
            // The generated key is read from the first row and written back into the passed-in
            // model, which is also the return value.
            int Id = Convert.ToInt32(dataTable.Rows[0]["ID"]);
            model.AUCId = Id;

			return model;
		}
		#endregion

		#region  Update
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_Obj_Upgrade_Condition Update(TB_Obj_Upgrade_Condition model)
        {
            IDbParameters param = AdoTemplate.CreateDbParameters();
            string strPartOfSql = "";

            string strMasterSql = "Update TB_Obj_Upgrade_Condition set ";

			// Only non-null properties join the SET list, so a null property keeps its stored
			// value instead of being cleared.
			if (model.SortId != null)
            {
			    strPartOfSql = DBHelper.BuildUpdateSql(strPartOfSql, "SortId = @SortId");
			    param.Add("SortId", SqlDbType.Int).Value = model.SortId; // SortId 
			    
			}
			if (model.ObjId != null)
            {
			    strPartOfSql = DBHelper.BuildUpdateSql(strPartOfSql, "ObjId = @ObjId");
			    param.Add("ObjId", SqlDbType.Int).Value = model.ObjId; // ObjId 
			    
			}
			if (model.ObjLevel != null)
            {
			    strPartOfSql = DBHelper.BuildUpdateSql(strPartOfSql, "ObjLevel = @ObjLevel");
			    param.Add("ObjLevel", SqlDbType.Int).Value = model.ObjLevel; // ObjLevel 
			    
			}
			if (model.JudgeSortId != null)
            {
			    strPartOfSql = DBHelper.BuildUpdateSql(strPartOfSql, "JudgeSortId = @JudgeSortId");
			    param.Add("JudgeSortId", SqlDbType.Int).Value = model.JudgeSortId; // JudgeSortId 
			    
			}
			if (model.JudgeObjId != null)
            {
			    strPartOfSql = DBHelper.BuildUpdateSql(strPartOfSql, "JudgeObjId = @JudgeObjId");
			    param.Add("JudgeObjId", SqlDbType.Int).Value = model.JudgeObjId; // JudgeObjId 
			    
			}
			if (model.JudgeType != null)
            {
			    strPartOfSql = DBHelper.BuildUpdateSql(strPartOfSql, "JudgeType = @JudgeType");
			    param.Add("JudgeType", SqlDbType.NChar).Value = model.JudgeType; // JudgeType 
			    
			}
			if (model.ObjOrAtt != null)
            {
			    strPartOfSql = DBHelper.BuildUpdateSql(strPartOfSql, "ObjOrAtt = @ObjOrAtt");
			    param.Add("ObjOrAtt", SqlDbType.NChar).Value = model.ObjOrAtt; // 对象或属性 
			    
			}
			if (model.OPId != null)
            {
			    strPartOfSql = DBHelper.BuildUpdateSql(strPartOfSql, "OPId = @OPId");
			    param.Add("OPId", SqlDbType.Int).Value = model.OPId; // OPId 
			    
			}
			if (model.OPValue != null)
            {
			    strPartOfSql = DBHelper.BuildUpdateSql(strPartOfSql, "OPValue = @OPValue");
			    param.Add("OPValue", SqlDbType.Int).Value = model.OPValue; // OPValue 
			    
			}
			if (model.Vesion != null)
            {
			    param.Add("Vesion", SqlDbType.Timestamp).Value = model.Vesion; // 版本号 
			    
			}
			
			strPartOfSql = strMasterSql + strPartOfSql;
			
			// AUCId picks the row and is bound every time, although it never appears in the SET
			// list.
			strPartOfSql += " where AUCId=@AUCId  ";
				    param.Add("AUCId", SqlDbType.Int).Value = model.AUCId; // AUCId 
			    
			
			DBHelper.RebuildParameter(param);
			
			// ExecuteNonQuery returns the affected row count; zero means no row has this AUCId,
			// and that case is raised as BusinessException.
			int rev=AdoTemplate.ExecuteNonQuery(CommandType.Text, strPartOfSql, param);
			if (rev == 0)
            {
			    
				throw new BusinessException("x0000006");
			    
			}
			return model;
					 
        }

		#endregion

		#region  DeleteById
		/// <summary>
		/// 删除指定数据
		/// </summary>
		public void DeleteById(long id)
		{
			StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_Obj_Upgrade_Condition where AUCId=@id ");

            IDbParameters param = AdoTemplate.CreateDbParameters();
	                // The long id is bound as an Int parameter, and a count of zero deleted rows
	                // raises the same BusinessException as Update.
	                param.Add("id", SqlDbType.Int).Value = id;
			
			DBHelper.RebuildParameter(param);
			
			int rev=AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), param);
			if (rev == 0)
            {
				throw new BusinessException("x0000006");
			}
		}
		#endregion

		#region  GetModel
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public TB_Obj_Upgrade_Condition GetModel(long id)
		{
			
			StringBuilder strSql = new StringBuilder();
			strSql.Append(" select AUCId,SortId,ObjId,ObjLevel,JudgeSortId,JudgeObjId,JudgeType,ObjOrAtt,OPId,OPValue,Vesion+1 as Vesion from TB_Obj_Upgrade_Condition where AUCId= "+id);
			

			Database database = DBHelper.CreateDataBase("");
            DataAccessor<TB_Obj_Upgrade_Condition> dataAccessor = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) turns an empty result into null. Single still throws
            // InvalidOperationException if more than one row comes back.
            TB_Obj_Upgrade_Condition model = dataAccessor.Execute().DefaultIfEmpty(null).Single();
			return model;
		}
		#endregion
		
		#region DeleteByWhere
		/// <summary>
		/// 指定条件删除
		/// </summary>
		public void DeleteByWhere(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// 1=2 is never true, so only the caller's condition in the OR clause selects rows.
			// With a null or empty strWhere the method returns before any SQL runs, so nothing is
			// deleted rather than the whole table.
			strSql.Append("delete TB_Obj_Upgrade_Condition where 1=2 ");
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" or ("+strWhere+")");
			}else{
				return;
			}
			
			// Unlike DeleteById, this method does not check the affected row count, so deleting
			// zero rows is not an error.
			int rev=AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
		}
		#endregion
		
		#endregion
	}
}
