/*
 * Reads and writes TB_Build_Queue rows, building SQL as text and executing it through the
 * inherited AdoTemplate. Reads report the stored Version plus one. Update only changes a row whose
 * stored Version plus one equals the model's Version, then reads that value back onto the model.
 * Add inserts only non-null properties and, in the same batch, reads back the new QueueID, Version
 * and ClassName. DatabaseModel holds a single Database in a static field that all instances share.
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
    /// TB_Build_QueueDAL
    /// </summary>
	public partial class TB_Build_QueueDAL:Spring.Data.Core.AdoDaoSupport, ITB_Build_QueueDAL
	{  
		#region Connection and transcation
		/// <summary>
		/// Shared by all instances because it is static; the first get that finds it null creates
		/// it, and the setter replaces it everywhere.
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
		#region ITB_Build_QueueDAL members

		/// <summary>
		/// find list
		/// </summary>
		/// <param name="strWhere">find condition</param>
		/// <returns>found list object</returns>
		public IList<SeldaLio.T1.Model.TB_Build_Queue> GetList(string strLockStr,string strWhere)
		{			
			 
			StringBuilder strSql=new StringBuilder();
			// Version+1 as Version produces the value Update later matches. strLockStr follows the
			// table name directly, before any where clause.
			strSql.Append(" select QueueID,BuildInstID,QueueType,LastUsedTime,Version+1 as Version,ClassName from TB_Build_Queue "+strLockStr);
			if(!string.IsNullOrEmpty(strWhere))
			{
			// With a null or empty strWhere, the query has no filter and lists every queue row.
			strSql.Append(" where "+strWhere);
			}
			var model = GetDataAccessor(strSql);   
			var listModels = model.Execute().ToList(); 
			return listModels; 

		}
		
        /// <summary>
        /// add
        /// </summary>
		public SeldaLio.T1.Model.TB_Build_Queue Add(SeldaLio.T1.Model.TB_Build_Queue model)
        {
			string fieldSql = string.Empty;
			string valueSql = string.Empty;
			var iDbParameters = AdoTemplate.CreateDbParameters();
			// BuildInstID, QueueType and LastUsedTime each join the insert only when non-null. The
			// column and placeholder lists grow in the same order.
			if (model.BuildInstID!= null)
			{		
				fieldSql = DBHelper.BuildInsertColumnSql(fieldSql, "BuildInstID");
				valueSql += (valueSql.Length == 0 ? "" : ",") + "@BuildInstID";
				iDbParameters.Add("BuildInstID",SqlDbType.BigInt).Value = model.BuildInstID;
			}
	
			if (model.QueueType!= null)
			{		
				fieldSql = DBHelper.BuildInsertColumnSql(fieldSql, "QueueType");
				valueSql += (valueSql.Length == 0 ? "" : ",") + "@QueueType";
				iDbParameters.Add("QueueType",SqlDbType.NChar).Value = model.QueueType;
			}
	
			if (model.LastUsedTime!= null)
			{		
				fieldSql = DBHelper.BuildInsertColumnSql(fieldSql, "LastUsedTime");
				valueSql += (valueSql.Length == 0 ? "" : ",") + "@LastUsedTime";
				iDbParameters.Add("LastUsedTime",SqlDbType.DateTime).Value = model.LastUsedTime;
			}
	

	
			StringBuilder strSql = new StringBuilder();
			strSql.Append(" insert into TB_Build_Queue (");
			strSql.Append(fieldSql);
			strSql.Append(" )");
			strSql.Append(" values (" + valueSql + ") ");
			// queryValue is empty at first, so the first branch always applies and the others
			// always take their else parts. This yields one select of @@Identity as ID, Version+1
			// as Version and ClassName, filtered to the row whose QueueID equals @@Identity.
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
			 if(!string.IsNullOrEmpty(queryValue.Trim())) queryValue += " from TB_Build_Queue where QueueID=(select @@Identity)";
							strSql.Append(queryValue);

            DBHelper.RebuildParameter(iDbParameters);
			// The insert returns no result set, so Tables[0] is the follow-up select, and Rows[0]
			// throws if it found nothing.
			var ds = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), iDbParameters);
			var dt = ds.Tables[0];
			if (dt == null)
			{
				throw new BusinessException("x0000007");
			}
	
		
		    // The identity is converted to Int32 and stored in QueueID. Version and ClassName are
		    // taken from the inserted row as the database holds it.
		    var _QueueID= Convert.ToInt32(dt.Rows[0]["ID"]);
            model.QueueID=_QueueID;


					
		    var _Version= Convert.ToInt32(dt.Rows[0]["Version"]);
            model.Version=_Version;

		    var _ClassName= Convert.ToString(dt.Rows[0]["ClassName"]);
            model.ClassName=_ClassName;

			return model;
        }
        
        /// <summary>
        /// update
        /// </summary>
		public SeldaLio.T1.Model.TB_Build_Queue Update(SeldaLio.T1.Model.TB_Build_Queue model)
        {
			var iDbParameters = AdoTemplate.CreateDbParameters();
            string commonStrSql = string.Empty;
            string strSql = @"Update TB_Build_Queue set ";
			// Each of the three columns is set only when its property is non-null, so a null
			// property leaves the stored value as it was.
			if (model.BuildInstID!= null)
			{		
				commonStrSql = DBHelper.BuildUpdateSql(commonStrSql, "BuildInstID = @BuildInstID");
				iDbParameters.Add("BuildInstID",SqlDbType.BigInt).Value = model.BuildInstID;	
			}
	
			if (model.QueueType!= null)
			{		
				commonStrSql = DBHelper.BuildUpdateSql(commonStrSql, "QueueType = @QueueType");
				iDbParameters.Add("QueueType",SqlDbType.NChar).Value = model.QueueType;	
			}
	
			if (model.LastUsedTime!= null)
			{		
				commonStrSql = DBHelper.BuildUpdateSql(commonStrSql, "LastUsedTime = @LastUsedTime");
				iDbParameters.Add("LastUsedTime",SqlDbType.DateTime).Value = model.LastUsedTime;	
			}

            commonStrSql = strSql + commonStrSql;
			// model.Version is concatenated as a number and must equal the stored Version plus
			// one. For example, stored 9 was read as 10, so an update carrying 10 matches, while
			// one carrying 9 matches nothing.
			commonStrSql+=" where QueueID=@QueueID    and Version+1= "+ model.Version;
		    // @@ROWCOUNT makes the trailing select run only if the update touched a row, so
		    // ExecuteScalar gets either the fresh Version+1 or no result at all.
		    commonStrSql += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Build_Queue where QueueID=@QueueID";

			iDbParameters.Add("QueueID",SqlDbType.BigInt).Value = model.QueueID ;
            DBHelper.RebuildParameter(iDbParameters);
			var o = AdoTemplate.ExecuteScalar(CommandType.Text, commonStrSql.ToString(), iDbParameters);
			// A null result covers both a missing QueueID and a version mismatch, and is raised as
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
			strSql.Append("delete TB_Build_Queue where QueueID=@id ");

		    var iDbParameters = AdoTemplate.CreateDbParameters();
			iDbParameters.Add("id",SqlDbType.BigInt).Value = id;
            DBHelper.RebuildParameter(iDbParameters);
			int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), iDbParameters);
		    if (result == 0)
		    {
		        // A delete that affected no row is reported as x0000006.
		        throw new BusinessException("x0000006");
		    }
		}
		
		/// <summary>
        ///  find model by id
        /// </summary>
		public SeldaLio.T1.Model.TB_Build_Queue GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// id is a long concatenated as digits, for example where QueueID= 15. The selected
			// columns match GetList, including the Version offset.
			strSql.Append(" select QueueID,BuildInstID,QueueType,LastUsedTime,Version+1 as Version,ClassName from TB_Build_Queue where QueueID= "+ id);
						
			var model = GetDataAccessor(strSql);
			// DefaultIfEmpty(null) makes a missing row come back as null. Single throws if more
			// than one row matches.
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
			// Because 1=2 is false, the statement deletes only rows matching the appended
			// condition. A null or empty strWhere returns before any SQL is sent.
			strSql.Append("delete TB_Build_Queue where 1=2 ");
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
#endregion  ITB_Build_QueueDAL

	}
}
