/*
 * Reads and writes TB_Build_Action rows, building each SQL statement as text and running it
 * through the AdoTemplate inherited from AdoDaoSupport. Add and Update only include model
 * properties that are non-null, and they pass the values as typed parameters. GetList and GetModel
 * hand their SQL to GetDataAccessor and turn what it yields into models. Add writes the identity
 * the database assigns back onto the model. Add, Update and DeleteById raise a BusinessException
 * with a code when no row comes back or none is affected.
 */
namespace SeldaLio.T1.DAL
{ 
	using System;
	using System.Data;
	using System.Text;
	using System.Data.SqlClient;
	using System.Linq;   
	using System.Collections.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using SeldaLio.T1.Model;
	using SeldaLio.T1.IDAL;
	using SeldaLio.T1.Exception;
	using System.Data.Common;
    /// <summary>
    /// TB_Build_ActionDAL
    /// </summary>
	public partial class TB_Build_ActionDAL:Spring.Data.Core.AdoDaoSupport, ITB_Build_ActionDAL
	{  
		#region Connection and transcation
		/// <summary>
		/// Static, so one Database is shared by every instance of this class, and the setter
		/// replaces it for all of them.
		/// </summary>
		private static Database _DatabaseModel;
		public Database DatabaseModel
		{
			get
			{
				// Created on the first get that finds the field null; later gets return that same
				// object until the setter assigns another.
				if (_DatabaseModel == null)
				{
					_DatabaseModel = DBHelper.CreateDataBase("");
				}
	
				return _DatabaseModel;
			}
			set { _DatabaseModel = value; }
		}
#endregion
		#region ITB_Build_ActionDAL members

		/// <summary>
		/// find list
		/// </summary>
		/// <param name="strWhere">find condition</param>
		/// <returns>found list object</returns>
		public IList<SeldaLio.T1.Model.TB_Build_Action> GetList(string strLockStr,string strWhere)
		{			
			 
			StringBuilder strSql=new StringBuilder();
			// strLockStr goes directly after the table name and ahead of any where clause, so it
			// must be text that is valid in that position.
			strSql.Append(" select BAID,BAName,BuildTypeID,BADes,ClassName from TB_Build_Action "+strLockStr);
			// A null or empty strWhere adds no filter, and every row is returned.
			if(!string.IsNullOrEmpty(strWhere))
			{
			strSql.Append(" where "+strWhere);
			}
			var model = GetDataAccessor(strSql);   
			var listModels = model.Execute().ToList(); 
			return listModels; 

		}
		
        /// <summary>
        /// add
        /// </summary>
		public SeldaLio.T1.Model.TB_Build_Action Add(SeldaLio.T1.Model.TB_Build_Action model)
        {
			string fieldSql = string.Empty;
			string valueSql = string.Empty;
			var iDbParameters = AdoTemplate.CreateDbParameters();
			// Each non-null property adds its column to fieldSql and a matching @ placeholder to
			// valueSql in the same order, so the two lists line up. A null property is left out of
			// the insert.
			if (model.BAName!= null)
			{		
				fieldSql = DBHelper.BuildInsertColumnSql(fieldSql, "BAName");
				valueSql += (valueSql.Length == 0 ? "" : ",") + "@BAName";
				iDbParameters.Add("BAName",SqlDbType.NVarChar).Value = model.BAName;
			}
	
			if (model.BuildTypeID!= null)
			{		
				fieldSql = DBHelper.BuildInsertColumnSql(fieldSql, "BuildTypeID");
				valueSql += (valueSql.Length == 0 ? "" : ",") + "@BuildTypeID";
				iDbParameters.Add("BuildTypeID",SqlDbType.BigInt).Value = model.BuildTypeID;
			}
	
			if (model.BADes!= null)
			{		
				fieldSql = DBHelper.BuildInsertColumnSql(fieldSql, "BADes");
				valueSql += (valueSql.Length == 0 ? "" : ",") + "@BADes";
				iDbParameters.Add("BADes",SqlDbType.NText).Value = model.BADes;
			}
	

	
			StringBuilder strSql = new StringBuilder();
			strSql.Append(" insert into TB_Build_Action (");
			strSql.Append(fieldSql);
			strSql.Append(" )");
			strSql.Append(" values (" + valueSql + ") ");
			// The select runs in the same batch as the insert, so ExecuteScalar gets the new
			// identity as the first column of the first row.
			strSql.Append(" select @@Identity ");
            DBHelper.RebuildParameter(iDbParameters);
			var result=AdoTemplate.ExecuteScalar(CommandType.Text,strSql.ToString(),iDbParameters); 
			if (result == null)
			{
				throw new BusinessException("x0000007");
			}
			// The scalar is converted to Int64 and becomes the model's BAID, so the returned model
			// identifies the inserted row.
			model.BAID = Convert.ToInt64(result);

			return model;
        }
        
        /// <summary>
        /// update
        /// </summary>
		public SeldaLio.T1.Model.TB_Build_Action Update(SeldaLio.T1.Model.TB_Build_Action model)
        {
			// Only non-null properties enter the set list. BAID is always added as the where
			// parameter, and no version check is made.
			var iDbParameters = AdoTemplate.CreateDbParameters();
            string commonStrSql = string.Empty;
            string strSql = @"Update TB_Build_Action set ";
			if (model.BAName!= null)
			{		
				commonStrSql = DBHelper.BuildUpdateSql(commonStrSql, "BAName = @BAName");
				iDbParameters.Add("BAName",SqlDbType.NVarChar).Value = model.BAName;	
			}
	
			if (model.BuildTypeID!= null)
			{		
				commonStrSql = DBHelper.BuildUpdateSql(commonStrSql, "BuildTypeID = @BuildTypeID");
				iDbParameters.Add("BuildTypeID",SqlDbType.BigInt).Value = model.BuildTypeID;	
			}
	
			if (model.BADes!= null)
			{		
				commonStrSql = DBHelper.BuildUpdateSql(commonStrSql, "BADes = @BADes");
				iDbParameters.Add("BADes",SqlDbType.NText).Value = model.BADes;	
			}

            commonStrSql = strSql + commonStrSql;
			commonStrSql+=" where BAID=@BAID  ";

			iDbParameters.Add("BAID",SqlDbType.BigInt).Value = model.BAID ;
            DBHelper.RebuildParameter(iDbParameters);
			var result = AdoTemplate.ExecuteNonQuery(CommandType.Text, commonStrSql.ToString(), iDbParameters);
			// Zero affected rows means no row has that BAID, which is reported as x0000006.
			if (result == 0)
			{
				throw new BusinessException("x0000006");
			}

			return model;
        }
        
        /// <summary>
        /// delete by id
        /// </summary>
        /// <param name="id">id</param>
		public void DeleteById(long id)
		{     	
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete TB_Build_Action where BAID=@id ");

		    var iDbParameters = AdoTemplate.CreateDbParameters();
			iDbParameters.Add("id",SqlDbType.BigInt).Value = id;
            DBHelper.RebuildParameter(iDbParameters);
			int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), iDbParameters);
		    // If nothing was deleted, the caller gets x0000006 rather than a silent success.
		    if (result == 0)
		    {
		        throw new BusinessException("x0000006");
		    }
		}
		
		/// <summary>
        ///  find model by id
        /// </summary>
		public SeldaLio.T1.Model.TB_Build_Action GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The id is a long, so it is concatenated as digits: for id 42, the filter reads where
			// BAID= 42.
			strSql.Append(" select BAID,BAName,BuildTypeID,BADes,ClassName from TB_Build_Action where BAID= "+ id);
						
			var model = GetDataAccessor(strSql);
			// DefaultIfEmpty(null) turns no match into a null result. Single still throws if more
			// than one row shares the BAID.
			var t =  model.Execute().DefaultIfEmpty(null).Single();
			
			return t;
		}
		/// <summary>
		/// delete by where
		/// </summary>
		/// <param name="strWhere">where cond</param>
		public void DeleteByWhere(string strWhere)
		{     	
			StringBuilder strSql=new StringBuilder();
			// 1=2 is always false, so once " or (cond)" is appended only rows matching cond are
			// deleted. A null or empty strWhere returns before anything runs, so the whole table
			// is never cleared here.
			strSql.Append("delete TB_Build_Action where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                return;
            }

			int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
	
		}
#endregion  ITB_Build_ActionDAL

	}
}
