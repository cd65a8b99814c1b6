/*
 * Reads and writes TB_City_Prop rows through SQL built as text and run by the inherited
 * AdoTemplate. Every read reports the stored Version plus one. Update applies only when the model
 * carries that same value, then reloads it onto the model, so models should come from GetList,
 * GetModel, Add or a prior Update. Add inserts the non-null properties and, in the same batch,
 * reads back the new OPId, Version and ClassName. DatabaseModel keeps one Database in a static
 * field shared by all instances of the class.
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
    /// TB_City_PropDAL
    /// </summary>
	public partial class TB_City_PropDAL:Spring.Data.Core.AdoDaoSupport, ITB_City_PropDAL
	{  
		#region Connection and transcation
		/// <summary>
		/// Static, so every instance uses the same Database. It is created on the first get that
		/// finds it null, and the setter replaces it for all instances.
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
		#region ITB_City_PropDAL members

		/// <summary>
		/// find list
		/// </summary>
		/// <param name="strWhere">find condition</param>
		/// <returns>found list object</returns>
		public IList<SeldaLio.T1.Model.TB_City_Prop> GetList(string strLockStr,string strWhere)
		{			
			 
			StringBuilder strSql=new StringBuilder();
			// Version+1 as Version is what Update compares against. CityTypeID comes last in the
			// column list, after ClassName.
			strSql.Append(" select OPId,OPName,OPDesc,InstTableName,InstColName,Version+1 as Version,ClassName,CityTypeID from TB_City_Prop "+strLockStr);
			if(!string.IsNullOrEmpty(strWhere))
			{
			// strLockStr precedes this where clause directly. A null or empty strWhere returns the
			// whole table.
			strSql.Append(" where "+strWhere);
			}
			var model = GetDataAccessor(strSql);   
			var listModels = model.Execute().ToList(); 
			return listModels; 

		}
		
        /// <summary>
        /// add
        /// </summary>
		public SeldaLio.T1.Model.TB_City_Prop Add(SeldaLio.T1.Model.TB_City_Prop model)
        {
			string fieldSql = string.Empty;
			string valueSql = string.Empty;
			var iDbParameters = AdoTemplate.CreateDbParameters();
			// All five columns are optional. Each non-null property adds its column to fieldSql
			// and its @ placeholder to valueSql in the same order, so the two lists stay aligned.
			if (model.OPName!= null)
			{		
				fieldSql = DBHelper.BuildInsertColumnSql(fieldSql, "OPName");
				valueSql += (valueSql.Length == 0 ? "" : ",") + "@OPName";
				iDbParameters.Add("OPName",SqlDbType.NVarChar).Value = model.OPName;
			}
	
			if (model.OPDesc!= null)
			{		
				fieldSql = DBHelper.BuildInsertColumnSql(fieldSql, "OPDesc");
				valueSql += (valueSql.Length == 0 ? "" : ",") + "@OPDesc";
				iDbParameters.Add("OPDesc",SqlDbType.NText).Value = model.OPDesc;
			}
	
			if (model.InstTableName!= null)
			{		
				fieldSql = DBHelper.BuildInsertColumnSql(fieldSql, "InstTableName");
				valueSql += (valueSql.Length == 0 ? "" : ",") + "@InstTableName";
				iDbParameters.Add("InstTableName",SqlDbType.NVarChar).Value = model.InstTableName;
			}
	
			if (model.InstColName!= null)
			{		
				fieldSql = DBHelper.BuildInsertColumnSql(fieldSql, "InstColName");
				valueSql += (valueSql.Length == 0 ? "" : ",") + "@InstColName";
				iDbParameters.Add("InstColName",SqlDbType.NVarChar).Value = model.InstColName;
			}
	
			if (model.CityTypeID!= null)
			{		
				fieldSql = DBHelper.BuildInsertColumnSql(fieldSql, "CityTypeID");
				valueSql += (valueSql.Length == 0 ? "" : ",") + "@CityTypeID";
				iDbParameters.Add("CityTypeID",SqlDbType.BigInt).Value = model.CityTypeID;
			}
	
	
			StringBuilder strSql = new StringBuilder();
			strSql.Append(" insert into TB_City_Prop (");
			strSql.Append(fieldSql);
			strSql.Append(" )");
			strSql.Append(" values (" + valueSql + ") ");
			// queryValue starts empty, so the first branch always runs and the next two always
			// take their else parts. The result is one select of @@Identity as ID, Version+1 as
			// Version and ClassName from the row whose OPId equals @@Identity.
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
			 if(!string.IsNullOrEmpty(queryValue.Trim())) queryValue += " from TB_City_Prop where OPId=(select @@Identity)";
							strSql.Append(queryValue);

            DBHelper.RebuildParameter(iDbParameters);
			// The insert yields no result set, so Tables[0] is the follow-up select. Rows[0]
			// throws if that select matched no row.
			var ds = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), iDbParameters);
			var dt = ds.Tables[0];
			if (dt == null)
			{
				throw new BusinessException("x0000007");
			}
	
		
		    // The identity is converted to Int32 for OPId. Version and ClassName are read from the
		    // stored row, not from the model passed in.
		    var _OPId= Convert.ToInt32(dt.Rows[0]["ID"]);
            model.OPId=_OPId;


					
		    var _Version= Convert.ToInt32(dt.Rows[0]["Version"]);
            model.Version=_Version;

		    var _ClassName= Convert.ToString(dt.Rows[0]["ClassName"]);
            model.ClassName=_ClassName;

			return model;
        }
        
        /// <summary>
        /// update
        /// </summary>
		public SeldaLio.T1.Model.TB_City_Prop Update(SeldaLio.T1.Model.TB_City_Prop model)
        {
			var iDbParameters = AdoTemplate.CreateDbParameters();
            string commonStrSql = string.Empty;
            string strSql = @"Update TB_City_Prop set ";
			// Only non-null properties are set, so leaving a property null keeps its stored value.
			// Null cannot be used to clear a column through this method.
			if (model.OPName!= null)
			{		
				commonStrSql = DBHelper.BuildUpdateSql(commonStrSql, "OPName = @OPName");
				iDbParameters.Add("OPName",SqlDbType.NVarChar).Value = model.OPName;	
			}
	
			if (model.OPDesc!= null)
			{		
				commonStrSql = DBHelper.BuildUpdateSql(commonStrSql, "OPDesc = @OPDesc");
				iDbParameters.Add("OPDesc",SqlDbType.NText).Value = model.OPDesc;	
			}
	
			if (model.InstTableName!= null)
			{		
				commonStrSql = DBHelper.BuildUpdateSql(commonStrSql, "InstTableName = @InstTableName");
				iDbParameters.Add("InstTableName",SqlDbType.NVarChar).Value = model.InstTableName;	
			}
	
			if (model.InstColName!= null)
			{		
				commonStrSql = DBHelper.BuildUpdateSql(commonStrSql, "InstColName = @InstColName");
				iDbParameters.Add("InstColName",SqlDbType.NVarChar).Value = model.InstColName;	
			}
	
			if (model.CityTypeID!= null)
			{		
				commonStrSql = DBHelper.BuildUpdateSql(commonStrSql, "CityTypeID = @CityTypeID");
				iDbParameters.Add("CityTypeID",SqlDbType.BigInt).Value = model.CityTypeID;	
			}

            commonStrSql = strSql + commonStrSql;
			// model.Version is concatenated as a number and checked against the stored Version
			// plus one. A row stored with Version 2 is read as 3, so only an update carrying 3
			// changes it.
			commonStrSql+=" where OPId=@OPId    and Version+1= "+ model.Version;
		    // The select runs only when @@ROWCOUNT shows the update hit a row, so a miss leaves
		    // ExecuteScalar with no result.
		    commonStrSql += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_City_Prop where OPId=@OPId";

			// OPId is added last but is bound by name, so its position after the set parameters
			// does not matter.
			iDbParameters.Add("OPId",SqlDbType.Int).Value = model.OPId ;
            DBHelper.RebuildParameter(iDbParameters);
			var o = AdoTemplate.ExecuteScalar(CommandType.Text, commonStrSql.ToString(), iDbParameters);
			// Null means the OPId is absent or the version did not match; either case raises
			// x0000007.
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
			strSql.Append("delete TB_City_Prop where OPId=@id ");

		    var iDbParameters = AdoTemplate.CreateDbParameters();
			iDbParameters.Add("id",SqlDbType.Int).Value = id;
            DBHelper.RebuildParameter(iDbParameters);
			int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), iDbParameters);
		    if (result == 0)
		    {
		        // No deleted row means no row had that OPId, which is raised as x0000006.
		        throw new BusinessException("x0000006");
		    }
		}
		
		/// <summary>
        ///  find model by id
        /// </summary>
		public SeldaLio.T1.Model.TB_City_Prop GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The long id is concatenated as digits, so id 3 gives where OPId= 3. The same Version
			// offset applies as in GetList.
			strSql.Append(" select OPId,OPName,OPDesc,InstTableName,InstColName,Version+1 as Version,ClassName,CityTypeID from TB_City_Prop where OPId= "+ id);
						
			var model = GetDataAccessor(strSql);
			// A missing row becomes null through DefaultIfEmpty. Single throws if more than one
			// row matches.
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
			// 1=2 is always false, so only rows matching the appended condition are removed. A
			// null or empty strWhere returns before executing, so no call here empties the table.
			strSql.Append("delete TB_City_Prop where 1=2 ");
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
#endregion  ITB_City_PropDAL

	}
}
