/*
 * Reads and writes TB_Build_Level rows with SQL built as text and run through the inherited
 * AdoTemplate. Every read exposes the stored Version plus one under the name Version. Update
 * applies only when the model still carries that value, so the model should come from GetList,
 * GetModel, Add or an earlier Update. Add reads back the new OLId, Version and ClassName in one
 * round trip, and Update reads back the new Version. DatabaseModel holds one Database in a static
 * field shared by all instances.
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
    /// TB_Build_LevelDAL
    /// </summary>
	public partial class TB_Build_LevelDAL:Spring.Data.Core.AdoDaoSupport, ITB_Build_LevelDAL
	{  
		#region Connection and transcation
		/// <summary>
		/// Static and created lazily on the first get that finds it null; the setter swaps it for
		/// every instance.
		/// </summary>
		private static Database _DatabaseModel;
		public Database DatabaseModel
		{
			get
			{
				if (_DatabaseModel == null)
				{
					_DatabaseModel = DBHelper.CreateDataBase("");
				}
	
				return _DatabaseModel;
			}
			set { _DatabaseModel = value; }
		}
#endregion
		#region ITB_Build_LevelDAL members

		/// <summary>
		/// find list
		/// </summary>
		/// <param name="strWhere">find condition</param>
		/// <returns>found list object</returns>
		public IList<SeldaLio.T1.Model.TB_Build_Level> GetList(string strLockStr,string strWhere)
		{			
			 
			StringBuilder strSql=new StringBuilder();
			// Version+1 as Version is the value Update later compares in its where clause, so the
			// two expressions must stay in step.
			strSql.Append(" select OLId,BuildTypeID,ObjLevel,OPId,OPValue,Version+1 as Version,ClassName from TB_Build_Level "+strLockStr);
			if(!string.IsNullOrEmpty(strWhere))
			{
			// strLockStr sits between the table name and this where clause; an empty strWhere
			// returns all rows.
			strSql.Append(" where "+strWhere);
			}
			var model = GetDataAccessor(strSql);   
			var listModels = model.Execute().ToList(); 
			return listModels; 

		}
		
        /// <summary>
        /// add
        /// </summary>
		public SeldaLio.T1.Model.TB_Build_Level Add(SeldaLio.T1.Model.TB_Build_Level model)
        {
			string fieldSql = string.Empty;
			string valueSql = string.Empty;
			var iDbParameters = AdoTemplate.CreateDbParameters();
			// BuildTypeID is written only when non-null. ObjLevel, OPId and OPValue are always
			// written, so the column list is never empty.
			if (model.BuildTypeID!= null)
			{		
				fieldSql = DBHelper.BuildInsertColumnSql(fieldSql, "BuildTypeID");
				valueSql += (valueSql.Length == 0 ? "" : ",") + "@BuildTypeID";
				iDbParameters.Add("BuildTypeID",SqlDbType.BigInt).Value = model.BuildTypeID;
			}
	
			
				fieldSql = DBHelper.BuildInsertColumnSql(fieldSql, "ObjLevel");
				valueSql += (valueSql.Length == 0 ? "" : ",") + "@ObjLevel";
				iDbParameters.Add("ObjLevel",SqlDbType.Int).Value = model.ObjLevel;
	
			
				fieldSql = DBHelper.BuildInsertColumnSql(fieldSql, "OPId");
				valueSql += (valueSql.Length == 0 ? "" : ",") + "@OPId";
				iDbParameters.Add("OPId",SqlDbType.Int).Value = model.OPId;
	
			
				fieldSql = DBHelper.BuildInsertColumnSql(fieldSql, "OPValue");
				valueSql += (valueSql.Length == 0 ? "" : ",") + "@OPValue";
				iDbParameters.Add("OPValue",SqlDbType.Float).Value = model.OPValue;
	

	
			StringBuilder strSql = new StringBuilder();
			strSql.Append(" insert into TB_Build_Level (");
			strSql.Append(fieldSql);
			strSql.Append(" )");
			strSql.Append(" values (" + valueSql + ") ");
			// queryValue starts empty, so the first branch always runs and the next two always
			// take their else parts. The result selects @@Identity as ID, Version+1 as Version and
			// ClassName from the row whose OLId equals @@Identity.
			string queryValue="";
			if(string.IsNullOrEmpty(queryValue)){
			queryValue+=" select @@Identity as ID ";
			}
			if(string.IsNullOrEmpty(queryValue)){
			queryValue+=" select Version+1 as Version";
			}
			else{
				queryValue+=" ,  Version+1 as Version ";
			}
			if(string.IsNullOrEmpty(queryValue)){
			queryValue+=" select ClassName as ClassName";
			}
			else{
				queryValue+=" , ClassName as ClassName";
			}
			 if(!string.IsNullOrEmpty(queryValue.Trim())) queryValue += " from TB_Build_Level where OLId=(select @@Identity)";
							strSql.Append(queryValue);

            DBHelper.RebuildParameter(iDbParameters);
			// The insert yields no result set, so Tables[0] holds the follow-up select. Rows[0]
			// throws if that select found no row.
			var ds = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), iDbParameters);
			var dt = ds.Tables[0];
			if (dt == null)
			{
				throw new BusinessException("x0000007");
			}
	
		
		    // ID is converted to Int32 for OLId. Version and ClassName are read from the stored
		    // row rather than taken from the model.
		    var _OLId= Convert.ToInt32(dt.Rows[0]["ID"]);
            model.OLId=_OLId;


					
		    var _Version= Convert.ToInt32(dt.Rows[0]["Version"]);
            model.Version=_Version;

		    var _ClassName= Convert.ToString(dt.Rows[0]["ClassName"]);
            model.ClassName=_ClassName;

			return model;
        }
        
        /// <summary>
        /// update
        /// </summary>
		public SeldaLio.T1.Model.TB_Build_Level Update(SeldaLio.T1.Model.TB_Build_Level model)
        {
			var iDbParameters = AdoTemplate.CreateDbParameters();
            string commonStrSql = string.Empty;
            string strSql = @"Update TB_Build_Level set ";
			// Only BuildTypeID is optional. The other three columns are always set to the model's
			// values, so an update overwrites them even when they are unchanged.
			if (model.BuildTypeID!= null)
			{		
				commonStrSql = DBHelper.BuildUpdateSql(commonStrSql, "BuildTypeID = @BuildTypeID");
				iDbParameters.Add("BuildTypeID",SqlDbType.BigInt).Value = model.BuildTypeID;	
			}
	
			
				commonStrSql = DBHelper.BuildUpdateSql(commonStrSql, "ObjLevel = @ObjLevel");
				iDbParameters.Add("ObjLevel",SqlDbType.Int).Value = model.ObjLevel;
	
			
				commonStrSql = DBHelper.BuildUpdateSql(commonStrSql, "OPId = @OPId");
				iDbParameters.Add("OPId",SqlDbType.Int).Value = model.OPId;
	
			
				commonStrSql = DBHelper.BuildUpdateSql(commonStrSql, "OPValue = @OPValue");
				iDbParameters.Add("OPValue",SqlDbType.Float).Value = model.OPValue;
	

            commonStrSql = strSql + commonStrSql;
			// model.Version is concatenated as a number and checked against the stored Version
			// plus one. A row stored with Version 4 is read as 5, so an update carrying 5 matches
			// it. A model whose value no longer matches updates nothing.
			commonStrSql+=" where OLId=@OLId    and Version+1= "+ model.Version;
		    // @@ROWCOUNT gates the follow-up select. A missed update produces no result, while a
		    // hit returns the current Version+1 for the model.
		    commonStrSql += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Build_Level where OLId=@OLId";

			iDbParameters.Add("OLId",SqlDbType.Int).Value = model.OLId ;
            DBHelper.RebuildParameter(iDbParameters);
			var o = AdoTemplate.ExecuteScalar(CommandType.Text, commonStrSql.ToString(), iDbParameters);
			// Null means either the OLId is absent or the version check failed; both are reported
			// as x0000007.
			if (o == null)
			{
				throw new BusinessException("x0000007");
			}
		    var _Version=Convert.ToInt32(o);
            model.Version=_Version;

			return model;
        }
        
        /// <summary>
        /// delete by id
        /// </summary>
        /// <param name="id">id</param>
		public void DeleteById(long id)
		{     	
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete TB_Build_Level where OLId=@id ");

		    var iDbParameters = AdoTemplate.CreateDbParameters();
			iDbParameters.Add("id",SqlDbType.Int).Value = id;
            DBHelper.RebuildParameter(iDbParameters);
			int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), iDbParameters);
		    // Zero deleted rows is raised as x0000006 instead of being ignored.
		    if (result == 0)
		    {
		        throw new BusinessException("x0000006");
		    }
		}
		
		/// <summary>
        ///  find model by id
        /// </summary>
		public SeldaLio.T1.Model.TB_Build_Level GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The long id is concatenated as digits, so id 7 gives where OLId= 7; Version is
			// offset here as in GetList.
			strSql.Append(" select OLId,BuildTypeID,ObjLevel,OPId,OPValue,Version+1 as Version,ClassName from TB_Build_Level where OLId= "+ id);
						
			var model = GetDataAccessor(strSql);
			// No match yields null through DefaultIfEmpty. More than one matching row makes Single
			// throw.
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
			// 1=2 is always false, so only rows matching the appended condition are deleted. A
			// null or empty strWhere returns without running any SQL.
			strSql.Append("delete TB_Build_Level where 1=2 ");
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
#endregion  ITB_Build_LevelDAL

	}
}
