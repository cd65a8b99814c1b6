/*
 * Reads and writes rows of the TB_User_Obj_Prop table as TB_User_Obj_Prop models. Add and Update
 * build their SQL one column at a time, including only model properties that are not null and
 * binding each one as a typed parameter. The parameter set then goes through
 * DBHelper.RebuildParameter before AdoTemplate runs the command. Reads hand the built SQL to
 * GetDataAccessor and materialise its result. Update and DeleteById raise a coded
 * BusinessException when no row is affected. The Enterprise Library database object lives in a
 * static field shared by every instance.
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
	/// 用户属性
	/// </summary>
	public partial class TB_User_Obj_PropDAL:AdoDaoSupport,ITB_User_Obj_PropDAL
	{

		#region 数据库访问属性
		/// <summary>
		/// Static, so one value is shared by all DAL instances; a value assigned through the setter
		/// replaces it for all of them.
		/// </summary>
		private static Microsoft.Practices.EnterpriseLibrary.Data.Database _DatabaseModel;

		public Microsoft.Practices.EnterpriseLibrary.Data.Database DatabaseModel
		{
			get
			{
				// Lazily created on first read with an empty name passed to
				// DBHelper.CreateDataBase, and reused afterwards.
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
        public IList<TB_User_Obj_Prop> GetList(string strLockStr , string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select UOPId,InstID,UserId,SortId,ObjId,OPId,OPValue from TB_User_Obj_Prop " + strLockStr);
            // A null or empty condition returns every row.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }

            DataAccessor<TB_User_Obj_Prop> dataAccessor = GetDataAccessor(strSql);
            List<TB_User_Obj_Prop> list = dataAccessor.Execute().ToList();
            return list;
        }
		#endregion

		#region  Add
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public TB_User_Obj_Prop Add(TB_User_Obj_Prop model)
		{
		    // The column list and the value list must grow in the same order, so each branch below
		    // appends to both and adds the matching parameter.
		    string strPartOfColumnSql = "";
            string strPartOfValueSql = "";
            IDbParameters param = AdoTemplate.CreateDbParameters();

			// Null properties are left out of the insert, so the table's defaults apply to those
			// columns.
			if (model.InstID != null)
            {
			    strPartOfColumnSql = DBHelper.BuildInsertColumnSql(strPartOfColumnSql, "InstID");
                strPartOfValueSql = AppendInsertParameter(strPartOfValueSql, "InstID");
                param.Add("InstID", SqlDbType.BigInt).Value = model.InstID;
			}
			if (model.UserId != null)
            {
			    strPartOfColumnSql = DBHelper.BuildInsertColumnSql(strPartOfColumnSql, "UserId");
                strPartOfValueSql = AppendInsertParameter(strPartOfValueSql, "UserId");
                param.Add("UserId", SqlDbType.Int).Value = model.UserId;
			}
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
                param.Add("OPValue", SqlDbType.NVarChar).Value = model.OPValue;
			}
			
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_User_Obj_Prop (");
            strSql.Append(strPartOfColumnSql);
            strSql.Append(" )");

            // The identity query is appended to the same batch so the new key comes back in the
            // same round trip.
            strSql.Append(" values (" + strPartOfValueSql + ") ");

            string getIdentityStr = "";
            if (string.IsNullOrEmpty(getIdentityStr))
            {
                // Because the string starts empty, this branch is always taken.
                getIdentityStr += " select @@Identity as ID ";
            }


            // The final query selects @@Identity as ID from the row whose UOPId equals that
            // identity, so it returns one row only if the insert produced that key.
            if (!string.IsNullOrEmpty(getIdentityStr.Trim()))
                getIdentityStr += " from TB_User_Obj_Prop where UOPId=(select @@Identity)";

            strSql.Append(getIdentityStr);
            // Runs after every parameter has been added, so it sees the complete set.
            DBHelper.RebuildParameter(param);
            DataTable dataTable = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), param).Tables[0];
            if (dataTable == null)
            {
                throw new BusinessException("x0000007");
            }
            // The first row's ID is written back into the model, and the same instance is returned
            // to the caller.
            int Id = Convert.ToInt32(dataTable.Rows[0]["ID"]);
            model.UOPId = Id;

			return model;
		}
		#endregion

		#region  Update
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_User_Obj_Prop Update(TB_User_Obj_Prop model)
        {
            IDbParameters param = AdoTemplate.CreateDbParameters();
            // Accumulates "col = @col" pieces via DBHelper.BuildUpdateSql; only properties that
            // are not null are updated, so null values cannot be written this way.
            string strPartOfSql = "";

            string strMasterSql = "Update TB_User_Obj_Prop set ";

			if (model.InstID != null)
            {
			    strPartOfSql = DBHelper.BuildUpdateSql(strPartOfSql, "InstID = @InstID");
			    param.Add("InstID", SqlDbType.BigInt).Value = model.InstID; // InstID 
			    
			}
			if (model.UserId != null)
            {
			    strPartOfSql = DBHelper.BuildUpdateSql(strPartOfSql, "UserId = @UserId");
			    param.Add("UserId", SqlDbType.Int).Value = model.UserId; // 用户ID 
			    
			}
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
			if (model.OPId != null)
            {
			    strPartOfSql = DBHelper.BuildUpdateSql(strPartOfSql, "OPId = @OPId");
			    param.Add("OPId", SqlDbType.Int).Value = model.OPId; // OPId 
			    
			}
			if (model.OPValue != null)
            {
			    strPartOfSql = DBHelper.BuildUpdateSql(strPartOfSql, "OPValue = @OPValue");
			    param.Add("OPValue", SqlDbType.NVarChar).Value = model.OPValue; // 当前值 
			    
			}
			
			// The SET prefix is attached only after all the pieces are collected.
			strPartOfSql = strMasterSql + strPartOfSql;
			
			// UOPId is the key and is always bound, whatever the other properties hold.
			strPartOfSql += " where UOPId=@UOPId  ";
				    param.Add("UOPId", SqlDbType.Int).Value = model.UOPId; // 自动编号 
			    
			
			DBHelper.RebuildParameter(param);
			
			int rev=AdoTemplate.ExecuteNonQuery(CommandType.Text, strPartOfSql, param);
			// Zero rows means no record has that UOPId, reported as code x0000006.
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
            // Matches the single row keyed by UOPId.
            strSql.Append("delete TB_User_Obj_Prop where UOPId=@id ");

            IDbParameters param = AdoTemplate.CreateDbParameters();
	                param.Add("id", SqlDbType.Int).Value = id;
			
			DBHelper.RebuildParameter(param);
			
			int rev=AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), param);
			// Raises the same x0000006 code as Update when nothing was deleted.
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
        public TB_User_Obj_Prop GetModel(long id)
		{
			
			StringBuilder strSql = new StringBuilder();
			strSql.Append(" select UOPId,InstID,UserId,SortId,ObjId,OPId,OPValue from TB_User_Obj_Prop where UOPId= "+id);
			

			Database database = DBHelper.CreateDataBase("");
            DataAccessor<TB_User_Obj_Prop> dataAccessor = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) makes a missing row return null instead of throwing, while
            // Single still throws if more than one row matches.
            TB_User_Obj_Prop model = dataAccessor.Execute().DefaultIfEmpty(null).Single();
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
			// "1=2" is always false, so a row is deleted only when the appended condition matches
			// it.
			strSql.Append("delete TB_User_Obj_Prop where 1=2 ");
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" or ("+strWhere+")");
			}else{
				// An empty or null condition deletes nothing and returns without touching the
				// database.
				return;
			}
			
			int rev=AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
		}
		#endregion
		
		#endregion
	}
}
