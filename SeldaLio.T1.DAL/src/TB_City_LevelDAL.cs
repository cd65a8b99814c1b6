/*
 * Reads, inserts, updates and deletes TB_City_Level rows through Spring's AdoTemplate and maps
 * them to TB_City_Level models. Reads return the stored Version plus one, and Update matches that
 * value against Version+1, so a model must be read (or added) before it is updated. Add and Update
 * write the refreshed columns back into the model they receive and return that same instance. When
 * a row is missing or cannot be changed, a BusinessException with a code is thrown.
 */
namespace SeldaLio.T1.DAL
{	
		using System;
		using System.Data;
		using System.Text;
		using Spring.Data.Core;
		using Spring.Data.Common;
		using SeldaLio.T1.Model;
		using SeldaLio.T1.IDAL;
		using System.Collections.Generic;
		using Microsoft.Practices.EnterpriseLibrary.Data;
		using System.Data.Common;
		using System.Linq;	

	/// <summary>
	/// 数据访问类:TB_City_Level
	/// </summary>
	public partial class TB_City_LevelDAL : AdoDaoSupport,ITB_City_LevelDAL
	{		
		#region  创建数据库对象实例
		/// <summary>
		/// Static, so one Database is shared by every instance of this class; DBHelper creates it
		/// on the first get, and a set replaces it for all instances.
		/// </summary>
		private static Database _DatabaseModel;
		public Database DatabaseModel
		{
			get
			{
				if (_DatabaseModel == null)
				{	
					_DatabaseModel = DBHelper.CreateDataBase();	
				}
				return _DatabaseModel;
			}
			set
			{
				_DatabaseModel = value;
			}
        }
		#endregion
        #region  BasicMethod


		#region  ExtensionMethod
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<TB_City_Level> GetList(string strLockStr,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// strLockStr goes right after the table name, before any WHERE, so it must be empty or
			// text that is valid in that spot.
			strSql.Append(" select OLId,CityTypeID,CityLevel,OPId,OPValue,Version+1 as Version,ClassName from TB_City_Level "+ strLockStr);
			if(!string.IsNullOrEmpty(strWhere))
			{
				// A null or empty strWhere leaves the query unfiltered.
				strSql.Append(" where "+strWhere);
			}
			var dataAccessor=GetDataAccessor(strSql);
			var list= dataAccessor.Execute().ToList();
			return list;
		}
		#endregion  ExtensionMethod


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public TB_City_Level Add(TB_City_Level model)
		{
			string strColumn="";//列名
			string strValue="";//值
			// Only non-null fields become columns, so the rest take their database defaults;
			// values go in as text through BuildInsertValueSql, and no parameters are bound.
			if(model.CityTypeID != null)
			{ 
				strColumn=DBHelper.BuildInsertColumnSql(strColumn,"CityTypeID");
				strValue=DBHelper.BuildInsertValueSql(strValue,model.CityTypeID.ToString());
			}
			if(model.CityLevel != null)
			{
				strColumn=DBHelper.BuildInsertColumnSql(strColumn,"CityLevel");
				strValue=DBHelper.BuildInsertValueSql(strValue,model.CityLevel.ToString());
			}
			if(model.OPId != null)
			{
				strColumn=DBHelper.BuildInsertColumnSql(strColumn,"OPId");
				strValue=DBHelper.BuildInsertValueSql(strValue,model.OPId.ToString());
			}
			if(model.OPValue != null)
			{
				strColumn=DBHelper.BuildInsertColumnSql(strColumn,"OPValue");
				strValue=DBHelper.BuildInsertValueSql(strValue,model.OPValue.ToString());
			}
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" insert into TB_City_Level (");
			strSql.Append(strColumn);
			strSql.Append(" )"); 
			strSql.Append(" values ("+strValue+") ");

			DataTable dataTable;
			string strReturn="";
			// strReturn starts empty, so this branch always runs and the two later checks always
			// take their else branches, giving " select @@Identity as ID , Version+1 as Version ,
			// ClassName as ClassName from TB_City_Level where OLId=(select @@Identity)".
			if(string.IsNullOrEmpty(strReturn)){
				strReturn +=" select @@Identity as ID ";
			}
			if(string.IsNullOrEmpty(strReturn)){
				strReturn += " select Version+1 as Version";
			}else{
				strReturn += " ,  Version+1 as Version ";
			}
			if(string.IsNullOrEmpty(strReturn)){
				strReturn += " select ClassName as ClassName";
			}else{
				strReturn += " , ClassName as ClassName";
			}
			if(!string.IsNullOrEmpty(strReturn.Trim())) strReturn += " from TB_City_Level where OLId=(select @@Identity)"; 
			strSql.Append(strReturn);
            // The insert and the select run as one batch; the insert returns no result set, so
            // Tables[0] holds the select's row.
            dataTable=AdoTemplate.DataSetCreate(CommandType.Text,strSql.ToString()).Tables[0];
			if(dataTable==null){
				throw new SeldaLio.T1.Exception.BusinessException("x0000007");
			}
			int OLId= Convert.ToInt32( dataTable.Rows[0]["ID"] );
			model.OLId=OLId;
			int Version= Convert.ToInt32( dataTable.Rows[0]["Version"] );
			model.Version=Version;
			string ClassName= Convert.ToString( dataTable.Rows[0]["ClassName"] );
			model.ClassName=ClassName;
			return model; 
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public TB_City_Level Update(TB_City_Level model)
		{
			IDbParameters parameters=AdoTemplate.CreateDbParameters();
			string strSql="";
			string colomnsSql="";
			if(model.CityTypeID != null)
			{
				colomnsSql=DBHelper.BuildUpdateSql(colomnsSql,"CityTypeID = @CityTypeID");
				parameters.Add("CityTypeID",SqlDbType.BigInt).Value=model.CityTypeID;
			}
			if(model.CityLevel != null)
			{
				colomnsSql=DBHelper.BuildUpdateSql(colomnsSql,"CityLevel = @CityLevel");
				parameters.Add("CityLevel",SqlDbType.Int).Value=model.CityLevel;
			}
			if(model.OPId != null)
			{
				colomnsSql=DBHelper.BuildUpdateSql(colomnsSql,"OPId = @OPId");
				parameters.Add("OPId",SqlDbType.Int).Value=model.OPId;
			}
			if(model.OPValue != null)
			{
				colomnsSql=DBHelper.BuildUpdateSql(colomnsSql,"OPValue = @OPValue");
				parameters.Add("OPValue",SqlDbType.Float).Value=model.OPValue;
			}
			
			strSql="Update TB_City_Level set "+colomnsSql;
			strSql+=" where OLId=@OLId ";
			// Optimistic check: a stored Version of 4 is read as 5, and the row changes only while
			// Version+1 still equals 5.
			strSql+="   and Version+1= "+model.Version;
			// If nothing matched, because the id is gone or the version is stale, the select is
			// skipped, ExecuteScalar returns null and x0000007 is thrown.
			string strReturn=" if @@ROWCOUNT>0 select Version+1 as Version from TB_City_Level where OLId=@OLId";
			strSql+=strReturn;
			parameters.Add("OLId",SqlDbType.Int).Value=model.OLId;
			DBHelper.RebuildParameter(parameters);
            object obj=AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(),parameters);
			if(obj==null){
				throw new SeldaLio.T1.Exception.BusinessException("x0000007");
			}
			int Version= Convert.ToInt32(obj);
			model.Version=Version;
			return model;
            
		}


		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void DeleteById(long id)
		{
			
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete TB_City_Level where OLId=@id ");
			IDbParameters parameters=AdoTemplate.CreateDbParameters();
			parameters.Add("id", SqlDbType.Int).Value=id;
			
			DBHelper.RebuildParameter(parameters);
            int rows=AdoTemplate.ExecuteNonQuery(CommandType.Text,strSql.ToString(),parameters) ;
			// Deleting an unknown id affects no rows and raises x0000006.
			if (rows == 0)
			{
				throw new SeldaLio.T1.Exception.BusinessException("x0000006");
			}
			
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TB_City_Level GetModel(long id)
		{
			
			Database db = DBHelper.CreateDataBase();
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" select OLId,CityTypeID,CityLevel,OPId,OPValue,Version+1 as Version,ClassName from TB_City_Level where OLId= "+ id+"" );
			var dataAccessor=GetDataAccessor(strSql);
			// DefaultIfEmpty(null) turns a missing row into null; Single still throws if more than
			// one row comes back.
			var Model= (from model in dataAccessor.Execute()
                                         select model).DefaultIfEmpty(null).Single();

			return Model;

		}

		/// <summary>
		/// 批量删除数据
		/// </summary>
		public void DeleteByWhere(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// 1=2 is always false, so only rows that match strWhere are deleted; an empty strWhere
			// returns before any statement runs.
			strSql.Append("delete TB_City_Level where 1=2 ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" or ("+strWhere+")");
			}else{
				return;
			}
            int rows=AdoTemplate.ExecuteNonQuery(CommandType.Text,strSql.ToString());
		}
 
        #endregion  BasicMethod
		
	}
}
