/*
 * Lists, loads, inserts, updates and deletes T_HeroAttribute rows through Spring's AdoTemplate.
 * Selects expose Version as the stored value plus one, and Update compares against that value, so
 * Update needs a model obtained from a read, from Add or from an earlier Update. Add and Update
 * send HAName and HADes as NVarChar, HADefine as NChar, and HARecritMin and HARecritMax as Int,
 * each only when it is not null. Add returns the model with its new HAId and Version filled in.
 * Update refreshes Version, or throws when the row was changed or is gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using System.Data.Common;
using System.Data;
using Spring.Data.Core;
using Spring.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using SeldaLio.T1.Exception;
namespace SeldaLio.T1.DAL
{
	public partial class T_HeroAttributeDAL : AdoDaoSupport, IT_HeroAttributeDAL
	{
		
		/// <summary>
		/// One Database instance serves every T_HeroAttributeDAL object. The getter builds it
		/// lazily, and assigning DatabaseModel swaps it for all of them.
		/// </summary>
		static Database _DatabaseModel;
		/// <summary>
		/// 企业库数据库访问模式
		/// </summary>
		public Database DatabaseModel
		{
			get {
				if(_DatabaseModel==null){
					_DatabaseModel=DBHelper.CreateDataBase("");
				}
				return _DatabaseModel;
			}
			set { _DatabaseModel = value; }
		}
		/// <summary>
		/// 获取实体集合
		/// </summary>
        public IList<T_HeroAttribute> GetList(string strLockStr, string strWhere) 
        { 
			StringBuilder strSql=new StringBuilder();
			// strLockStr lands between the table name and the where clause. Version is shifted up
			// by one here to match the check in Update.
			strSql.Append(" select HAId,HAName,HADes,HADefine,HARecritMin,HARecritMax,Version+1 as Version from T_HeroAttribute "+strLockStr);
			if(!string.IsNullOrEmpty(strWhere))
			{
			    strSql.Append(" where "+strWhere);
			}
			DataAccessor<T_HeroAttribute> dataAccessor=GetDataAccessor(strSql);
			List<T_HeroAttribute> list=dataAccessor.Execute().ToList();
			return list;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public T_HeroAttribute Add(T_HeroAttribute model)
		{
		    string strcolumn="";
		    string strvalue="";
		    IDbParameters parameters = AdoTemplate.CreateDbParameters();
		    // Only null is skipped, so an empty HAName is still written, while a null one leaves
		    // the column to the table's default.
		    if(model.HAName!=null)
            {
		        strcolumn=DBHelper.BuildInsertColumnSql(strcolumn,"HAName");
		        strvalue=AppendInsertParameter(strvalue,"@HAName");
		        parameters.Add("HAName", SqlDbType.NVarChar).Value = model.HAName;
             }
		    if(model.HADes!=null)
            {
		        strcolumn=DBHelper.BuildInsertColumnSql(strcolumn,"HADes");
		        strvalue=AppendInsertParameter(strvalue,"@HADes");
		        parameters.Add("HADes", SqlDbType.NVarChar).Value = model.HADes;
             }
		    if(model.HADefine!=null)
            {
		        strcolumn=DBHelper.BuildInsertColumnSql(strcolumn,"HADefine");
		        strvalue=AppendInsertParameter(strvalue,"@HADefine");
		        parameters.Add("HADefine", SqlDbType.NChar).Value = model.HADefine;
             }
		    if(model.HARecritMin!=null)
            {
		        strcolumn=DBHelper.BuildInsertColumnSql(strcolumn,"HARecritMin");
		        strvalue=AppendInsertParameter(strvalue,"@HARecritMin");
		        parameters.Add("HARecritMin", SqlDbType.Int).Value = model.HARecritMin;
             }
		    if(model.HARecritMax!=null)
            {
		        strcolumn=DBHelper.BuildInsertColumnSql(strcolumn,"HARecritMax");
		        strvalue=AppendInsertParameter(strvalue,"@HARecritMax");
		        parameters.Add("HARecritMax", SqlDbType.Int).Value = model.HARecritMax;
             }
		    StringBuilder strSql=new StringBuilder();
			strSql.Append(" insert into T_HeroAttribute (");	
			strSql.Append(strcolumn);
			strSql.Append(" )");
			strSql.Append(" values ("+strvalue+") ");
			// The string built below always selects the new identity as ID and Version+1 from the
			// inserted HAId row, so the insert and the read-back share one command.
			string strSqlGet ="";
			   if(string.IsNullOrEmpty(strSqlGet))
            {
                strSqlGet += " select @@Identity as ID ";
            }
            
            if(string.IsNullOrEmpty(strSqlGet))
            {
                strSqlGet += " select Version+1 as Version";
            }
            else
            {
                strSqlGet += " ,  Version+1 as Version ";
            }
            if (!string.IsNullOrEmpty(strSqlGet.Trim())) strSqlGet += " from T_HeroAttribute where HAId=(select @@Identity)";
            strSql.Append(strSqlGet);
                    DBHelper.RebuildParameter(parameters);
                    DataTable dt=AdoTemplate.DataSetCreate(CommandType.Text,strSql.ToString(),parameters).Tables[0];
		            if(dt==null){
		               throw  new BusinessException("x0000007");
		            }else{		            
		               // ID and Version come from the first row of the first table the batch
		               // returns.
		               model.HAId= Convert.ToInt32(dt.Rows[0]["ID"]);
		               model.Version= Convert.ToInt32(dt.Rows[0]["Version"]);
		            }
		            return model;
		}
		/// <summary>
		/// 更新模型 HAId,HAName,HADes,HADefine,HARecritMin,HARecritMax,Version from T_HeroAttribute
		/// </summary>
		public T_HeroAttribute Update(T_HeroAttribute model)
		{
		        IDbParameters parameters = AdoTemplate.CreateDbParameters();
		        string strcolu= "";                      
		        string strset="Update T_HeroAttribute set ";
		        // As in Add, null means untouched here: a property left null keeps the column's
		        // current value.
		        if(model.HAName!=null)
		        {
		             strcolu=DBHelper.BuildUpdateSql(strcolu,"HAName = @HAName");
		             parameters.Add("HAName", SqlDbType.NVarChar).Value = model.HAName;
		         
		        }
		        if(model.HADes!=null)
		        {
		             strcolu=DBHelper.BuildUpdateSql(strcolu,"HADes = @HADes");
		             parameters.Add("HADes", SqlDbType.NVarChar).Value = model.HADes;
		         
		        }
		        if(model.HADefine!=null)
		        {
		             strcolu=DBHelper.BuildUpdateSql(strcolu,"HADefine = @HADefine");
		             parameters.Add("HADefine", SqlDbType.NChar).Value = model.HADefine;
		         
		        }
		        if(model.HARecritMin!=null)
		        {
		             strcolu=DBHelper.BuildUpdateSql(strcolu,"HARecritMin = @HARecritMin");
		             parameters.Add("HARecritMin", SqlDbType.Int).Value = model.HARecritMin;
		         
		        }
		        if(model.HARecritMax!=null)
		        {
		             strcolu=DBHelper.BuildUpdateSql(strcolu,"HARecritMax = @HARecritMax");
		             parameters.Add("HARecritMax", SqlDbType.Int).Value = model.HARecritMax;
		         
		        }
		        strcolu=strset+strcolu;
                // model.Version must equal the stored Version plus one. For example, a model
                // loaded at stored Version 7 carries 8 and updates only a row still at 7.
                strcolu += " where HAId=@HAId    and Version+1= " + model.Version + "";
                // When the where clause matched nothing, @@ROWCOUNT is 0 and no result comes back.
                // ExecuteScalar then gives null, which raises x0000007.
                strcolu += " if @@ROWCOUNT > 0 select Version+1 as Version from T_HeroAttribute where HAId=@HAId";
                parameters.Add("HAId", SqlDbType.Int).Value = model.HAId;
                 DBHelper.RebuildParameter(parameters);
                object Versionobject=AdoTemplate.ExecuteScalar(CommandType.Text, strcolu.ToString(),parameters);
                 if(Versionobject==null){
                    throw  new BusinessException("x0000007");
                    }else
                    {
                      model.Version=Convert.ToInt32(Versionobject);
                    }
		        return model;
		}
		/// <summary>
		/// 根据ID删除
		/// </summary>
		public  void DeleteById(long id)
		{
		    StringBuilder strSql=new StringBuilder();
			strSql.Append("delete T_HeroAttribute where HAId=@id ");
		    IDbParameters parameters =AdoTemplate.CreateDbParameters();
			parameters.Add("id", SqlDbType.Int).Value = id;
		    DBHelper.RebuildParameter(parameters);
			int rows=AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(),parameters);
            // Throws x0000006 when no row with this HAId existed.
            if(rows==0)
            {
               throw  new BusinessException("x0000006");
            }
		}
		/// <summary>
		/// Returns null when HAId is not found, through DefaultIfEmpty; more than one matching row
		/// makes Single throw.
		/// </summary>
		public  T_HeroAttribute GetModel(long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" select HAId,HAName,HADes,HADefine,HARecritMin,HARecritMax,Version+1 as Version from T_HeroAttribute where HAId= " + id + "" );
			Database database = DBHelper.CreateDataBase("");
			DataAccessor<T_HeroAttribute> dataAccessor = GetDataAccessor(strSql);
			var model = dataAccessor.Execute().DefaultIfEmpty(null).Single();
			return model;
		}
		/// <summary>
		/// 根据条件删除
		/// </summary>
		public  void DeleteByWhere(string strWhere)
		{
		    StringBuilder strSql=new StringBuilder();
			// The false 1=2 makes the delete hinge on the or'ed condition alone. A null or empty
			// strWhere returns without running any statement.
			strSql.Append("delete T_HeroAttribute where 1=2 ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                 strSql.Append(" or ("+strWhere+")");
			}else{
			    return;
			}
           int rows=AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
		}
		private static string AppendInsertParameter(string strvalue, string parameterName)
		{
		    return string.IsNullOrEmpty(strvalue) ? parameterName : strvalue + "," + parameterName;
		}
       
	}
}
