/*
 * Reads, inserts, updates and deletes TB_Hero_Inst_Skill rows through Spring's AdoTemplate and
 * maps them to TB_Hero_Inst_Skill models. Every select returns the stored Version plus one, and
 * Update only succeeds when the model carries that same value, so a model must come from GetList,
 * GetModel, Add or an earlier Update before it is updated. Add and Update write only the
 * properties that are not null, building the SQL text and its parameters side by side. Both then
 * refresh the model's key or Version from the row the statement touched. DeleteById reports a
 * missing row, and DeleteByWhere does nothing on an empty condition.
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
	public partial class TB_Hero_Inst_SkillDAL : AdoDaoSupport, ITB_Hero_Inst_SkillDAL
	{
		
		/// <summary>
		/// Shared by every instance of the class. The DatabaseModel getter creates it on first read
		/// by passing an empty name to DBHelper.CreateDataBase, and the setter replaces it for all
		/// instances.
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
        public IList<TB_Hero_Inst_Skill> GetList(string strLockStr, string strWhere) 
        { 
			StringBuilder strSql=new StringBuilder();
			// strLockStr is pasted right after the table name and before any where clause, so it
			// must be empty or text that is valid SQL at that spot. Version comes back as the
			// stored value plus one, the form Update expects.
			strSql.Append(" select HISId,HIId,HSId,HISMustAmmo,HISNeetTIme,HISWaitTime,HISLastUseTime,HISUsedCount,Version+1 as Version from TB_Hero_Inst_Skill "+strLockStr);
			// With a null or empty strWhere, every row is returned.
			if(!string.IsNullOrEmpty(strWhere))
			{
			    strSql.Append(" where "+strWhere);
			}
			DataAccessor<TB_Hero_Inst_Skill> dataAccessor=GetDataAccessor(strSql);
			List<TB_Hero_Inst_Skill> list=dataAccessor.Execute().ToList();
			return list;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public TB_Hero_Inst_Skill Add(TB_Hero_Inst_Skill model)
		{
		    string strcolumn="";
		    string strvalue="";
		    IDbParameters parameters = AdoTemplate.CreateDbParameters();
		    // Each non-null property adds its column name, its @ placeholder and its typed
		    // parameter in the same branch, so the columns and values stay in step. Null
		    // properties are left out, and their columns get whatever the table supplies.
		    if(model.HIId!=null)
            {
		        strcolumn=DBHelper.BuildInsertColumnSql(strcolumn,"HIId");
		        strvalue=AppendInsertParameter(strvalue,"@HIId");
		        parameters.Add("HIId", SqlDbType.Int).Value = model.HIId;
             }
		    if(model.HSId!=null)
            {
		        strcolumn=DBHelper.BuildInsertColumnSql(strcolumn,"HSId");
		        strvalue=AppendInsertParameter(strvalue,"@HSId");
		        parameters.Add("HSId", SqlDbType.Int).Value = model.HSId;
             }
		    if(model.HISMustAmmo!=null)
            {
		        strcolumn=DBHelper.BuildInsertColumnSql(strcolumn,"HISMustAmmo");
		        strvalue=AppendInsertParameter(strvalue,"@HISMustAmmo");
		        parameters.Add("HISMustAmmo", SqlDbType.Int).Value = model.HISMustAmmo;
             }
		    if(model.HISNeetTIme!=null)
            {
		        strcolumn=DBHelper.BuildInsertColumnSql(strcolumn,"HISNeetTIme");
		        strvalue=AppendInsertParameter(strvalue,"@HISNeetTIme");
		        parameters.Add("HISNeetTIme", SqlDbType.Int).Value = model.HISNeetTIme;
             }
		    if(model.HISWaitTime!=null)
            {
		        strcolumn=DBHelper.BuildInsertColumnSql(strcolumn,"HISWaitTime");
		        strvalue=AppendInsertParameter(strvalue,"@HISWaitTime");
		        parameters.Add("HISWaitTime", SqlDbType.BigInt).Value = model.HISWaitTime;
             }
		    if(model.HISLastUseTime!=null)
            {
		        strcolumn=DBHelper.BuildInsertColumnSql(strcolumn,"HISLastUseTime");
		        strvalue=AppendInsertParameter(strvalue,"@HISLastUseTime");
		        parameters.Add("HISLastUseTime", SqlDbType.DateTime).Value = model.HISLastUseTime;
             }
		    if(model.HISUsedCount!=null)
            {
		        strcolumn=DBHelper.BuildInsertColumnSql(strcolumn,"HISUsedCount");
		        strvalue=AppendInsertParameter(strvalue,"@HISUsedCount");
		        parameters.Add("HISUsedCount", SqlDbType.Int).Value = model.HISUsedCount;
             }
		    StringBuilder strSql=new StringBuilder();
			strSql.Append(" insert into TB_Hero_Inst_Skill (");	
			strSql.Append(strcolumn);
			strSql.Append(" )");
			strSql.Append(" values ("+strvalue+") ");
			// The steps below always produce " select @@Identity as ID ,  Version+1 as Version
			// from TB_Hero_Inst_Skill where HISId=(select @@Identity)". It is appended to the
			// insert so that one round trip returns both the new key and the Version.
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
            if (!string.IsNullOrEmpty(strSqlGet.Trim())) strSqlGet += " from TB_Hero_Inst_Skill where HISId=(select @@Identity)";
            strSql.Append(strSqlGet);
                    DBHelper.RebuildParameter(parameters);
                    DataTable dt=AdoTemplate.DataSetCreate(CommandType.Text,strSql.ToString(),parameters).Tables[0];
		            if(dt==null){
		               throw  new BusinessException("x0000007");
		            }else{		            
		               // Row 0 carries the new key as ID and the stored Version plus one; for
		               // example, a stored Version of 0 gives model.Version 1.
		               model.HISId= Convert.ToInt32(dt.Rows[0]["ID"]);
		               model.Version= Convert.ToInt32(dt.Rows[0]["Version"]);
		            }
		            return model;
		}
		/// <summary>
		/// 更新模型 HISId,HIId,HSId,HISMustAmmo,HISNeetTIme,HISWaitTime,HISLastUseTime,HISUsedCount,Version from TB_Hero_Inst_Skill
		/// </summary>
		public TB_Hero_Inst_Skill Update(TB_Hero_Inst_Skill model)
		{
		        IDbParameters parameters = AdoTemplate.CreateDbParameters();
		        string strcolu= "";                      
		        string strset="Update TB_Hero_Inst_Skill set ";
		        // Only non-null properties enter the SET list, so a null property leaves its
		        // column unchanged rather than clearing it.
		        if(model.HIId!=null)
		        {
		             strcolu=DBHelper.BuildUpdateSql(strcolu,"HIId = @HIId");
		             parameters.Add("HIId", SqlDbType.Int).Value = model.HIId;
		         
		        }
		        if(model.HSId!=null)
		        {
		             strcolu=DBHelper.BuildUpdateSql(strcolu,"HSId = @HSId");
		             parameters.Add("HSId", SqlDbType.Int).Value = model.HSId;
		         
		        }
		        if(model.HISMustAmmo!=null)
		        {
		             strcolu=DBHelper.BuildUpdateSql(strcolu,"HISMustAmmo = @HISMustAmmo");
		             parameters.Add("HISMustAmmo", SqlDbType.Int).Value = model.HISMustAmmo;
		         
		        }
		        if(model.HISNeetTIme!=null)
		        {
		             strcolu=DBHelper.BuildUpdateSql(strcolu,"HISNeetTIme = @HISNeetTIme");
		             parameters.Add("HISNeetTIme", SqlDbType.Int).Value = model.HISNeetTIme;
		         
		        }
		        if(model.HISWaitTime!=null)
		        {
		             strcolu=DBHelper.BuildUpdateSql(strcolu,"HISWaitTime = @HISWaitTime");
		             parameters.Add("HISWaitTime", SqlDbType.BigInt).Value = model.HISWaitTime;
		         
		        }
		        if(model.HISLastUseTime!=null)
		        {
		             strcolu=DBHelper.BuildUpdateSql(strcolu,"HISLastUseTime = @HISLastUseTime");
		             parameters.Add("HISLastUseTime", SqlDbType.DateTime).Value = model.HISLastUseTime;
		         
		        }
		        if(model.HISUsedCount!=null)
		        {
		             strcolu=DBHelper.BuildUpdateSql(strcolu,"HISUsedCount = @HISUsedCount");
		             parameters.Add("HISUsedCount", SqlDbType.Int).Value = model.HISUsedCount;
		         
		        }
		        strcolu=strset+strcolu;
                // This is an optimistic check: model.Version holds the stored Version plus one. A
                // model read when Version was 4 carries 5 and matches only while the row still
                // holds 4, so no row matches once Version has changed.
                strcolu += " where HISId=@HISId    and Version+1= " + model.Version + "";
                // The select runs only when a row was updated. A stale Version or a missing HISId
                // makes ExecuteScalar return null, and the exception below is thrown. On success,
                // the model gets the row's Version plus one.
                strcolu += " if @@ROWCOUNT>0 select Version+1 as Version from TB_Hero_Inst_Skill where HISId=@HISId";
                parameters.Add("HISId", SqlDbType.Int).Value = model.HISId;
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
			strSql.Append("delete TB_Hero_Inst_Skill where HISId=@id ");
		    IDbParameters parameters =AdoTemplate.CreateDbParameters();
			parameters.Add("id", SqlDbType.Int).Value = id;
		    DBHelper.RebuildParameter(parameters);
			int rows=AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(),parameters);
            // Zero rows affected means no row had this HISId.
            if(rows==0)
            {
               throw  new BusinessException("x0000006");
            }
		}
		/// <summary>
		/// Returns null when no row has this HISId, through DefaultIfEmpty, and Single throws if
		/// more than one row matches.
		/// </summary>
		public  TB_Hero_Inst_Skill GetModel(long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" select HISId,HIId,HSId,HISMustAmmo,HISNeetTIme,HISWaitTime,HISLastUseTime,HISUsedCount,Version+1 as Version from TB_Hero_Inst_Skill where HISId= " + id + "" );
			Database database = DBHelper.CreateDataBase("");
			DataAccessor<TB_Hero_Inst_Skill> dataAccessor = GetDataAccessor(strSql);
			var model = dataAccessor.Execute().DefaultIfEmpty(null).Single();
			return model;
		}
		/// <summary>
		/// 根据条件删除
		/// </summary>
		public  void DeleteByWhere(string strWhere)
		{
		    StringBuilder strSql=new StringBuilder();
			// 1=2 is always false, so only the caller's condition in the or clause selects rows.
			// An empty condition returns before any statement runs, so this method never deletes
			// every row.
			strSql.Append("delete TB_Hero_Inst_Skill where 1=2 ");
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
