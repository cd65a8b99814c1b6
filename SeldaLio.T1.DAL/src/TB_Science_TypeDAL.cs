/*
 * Reads and writes rows of the TB_Science_Type table for the TB_Science_Type model through
 * Spring.NET's AdoTemplate, with an Enterprise Library Database kept in a static, lazily created
 * property. Inserts and updates build their column lists only from model properties that are not
 * null, and pass each value as a typed parameter. Both fill values back into the same model object
 * they return. Reads go through a data accessor that maps the selected columns, with Vesion
 * returned one higher than stored. Deletes and updates that touch no row raise a
 * BusinessException, while DeleteByWhere runs only when given a non-empty condition.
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
	public partial class TB_Science_TypeDAL : AdoDaoSupport, ITB_Science_TypeDAL
	{
		
		/// <summary>
		/// Static, so one Database instance is shared by every TB_Science_TypeDAL, and the setter
		/// replaces it for all of them.
		/// </summary>
		static Database _DatabaseModel;
		/// <summary>
		/// 企业库数据库访问模式
		/// </summary>
		public Database DatabaseModel
		{
			get {
				// Created only on the first read; later reads return the same object until the
				// setter swaps it.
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
        public IList<TB_Science_Type> GetList(string strLockStr, string strWhere) 
        { 
			StringBuilder strSql=new StringBuilder();
			// strLockStr goes straight after the table name, before any where clause; Vesion+1
			// means callers see a value one above the stored column.
			strSql.Append(" select ScienceTypeID,SortID,Science_Name,Science_Desc,ScienceMaxLevel,Vesion+1 as Vesion,ClassName from TB_Science_Type "+strLockStr);
			if(!string.IsNullOrEmpty(strWhere))
			{
			    strSql.Append(" where "+strWhere);
			}
			DataAccessor<TB_Science_Type> dataAccessor=GetDataAccessor(strSql);
			// ToList materialises the results, so the query has already run when the list is
			// returned.
			List<TB_Science_Type> list=dataAccessor.Execute().ToList();
			return list;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public TB_Science_Type Add(TB_Science_Type model)
		{
		    string strcolumn="";
		    string strvalue="";
		    // Each non-null property below adds a column name, a matching @ placeholder and a
		    // typed parameter together, so the three stay in the same order; null properties are
		    // left out of the insert entirely.
		    IDbParameters parameters = AdoTemplate.CreateDbParameters();
		    if(model.SortID!=null)
            {
		        strcolumn=DBHelper.BuildInsertColumnSql(strcolumn,"SortID");
		        strvalue=AppendInsertParameter(strvalue,"@SortID");
		        parameters.Add("SortID", SqlDbType.NVarChar).Value = model.SortID;
             }
		    if(model.Science_Name!=null)
            {
		        strcolumn=DBHelper.BuildInsertColumnSql(strcolumn,"Science_Name");
		        strvalue=AppendInsertParameter(strvalue,"@Science_Name");
		        parameters.Add("Science_Name", SqlDbType.NVarChar).Value = model.Science_Name;
             }
		    if(model.Science_Desc!=null)
            {
		        strcolumn=DBHelper.BuildInsertColumnSql(strcolumn,"Science_Desc");
		        strvalue=AppendInsertParameter(strvalue,"@Science_Desc");
		        parameters.Add("Science_Desc", SqlDbType.NVarChar).Value = model.Science_Desc;
             }
		    if(model.ScienceMaxLevel!=null)
            {
		        strcolumn=DBHelper.BuildInsertColumnSql(strcolumn,"ScienceMaxLevel");
		        strvalue=AppendInsertParameter(strvalue,"@ScienceMaxLevel");
		        parameters.Add("ScienceMaxLevel", SqlDbType.Int).Value = model.ScienceMaxLevel;
             }
		    StringBuilder strSql=new StringBuilder();
			strSql.Append(" insert into TB_Science_Type (");	
			strSql.Append(strcolumn);
			strSql.Append(" )");
			strSql.Append(" values ("+strvalue+") ");
			// The text appended after the insert reads back the new row. strSqlGet is empty here,
			// so the first branch adds the identity select and the second check takes the else
			// branch, giving " select @@Identity as ID  , ClassName as ClassName from
			// TB_Science_Type where ScienceTypeID=(select @@Identity)".
			string strSqlGet ="";
			   if(string.IsNullOrEmpty(strSqlGet))
            {
                strSqlGet += " select @@Identity as ID ";
            }
            
            if(string.IsNullOrEmpty(strSqlGet))
            {
                strSqlGet += " select ClassName as ClassName";
            }
            else
            {
                strSqlGet += " , ClassName as ClassName";
            }
            if (!string.IsNullOrEmpty(strSqlGet.Trim())) strSqlGet += " from TB_Science_Type where ScienceTypeID=(select @@Identity)";
            strSql.Append(strSqlGet);
                    DBHelper.RebuildParameter(parameters);
                    // Insert and select run as one batch, so @@Identity refers to the insert just
                    // made; the single result row carries the new ID and the stored ClassName,
                    // which the insert itself never sets.
                    DataTable dt=AdoTemplate.DataSetCreate(CommandType.Text,strSql.ToString(),parameters).Tables[0];
		            if(dt==null){
		               throw  new BusinessException("x0000007");
		            }else{		            
		               // The passed-in model is filled in and returned, not a new object.
		               model.ScienceTypeID= Convert.ToInt32(dt.Rows[0]["ID"]);
		               model.ClassName= Convert.ToString(dt.Rows[0]["ClassName"]);
		            }
		            return model;
		}
		/// <summary>
		/// 更新模型 ScienceTypeID,SortID,Science_Name,Science_Desc,ScienceMaxLevel,Vesion,ClassName from TB_Science_Type
		/// </summary>
		public TB_Science_Type Update(TB_Science_Type model)
		{
		        IDbParameters parameters = AdoTemplate.CreateDbParameters();
		        string strcolu= "";                      
		        string strset="Update TB_Science_Type set ";
		        // Only non-null properties become SET clauses, so a null property leaves its
		        // column unchanged rather than clearing it.
		        if(model.SortID!=null)
		        {
		             strcolu=DBHelper.BuildUpdateSql(strcolu,"SortID = @SortID");
		             parameters.Add("SortID", SqlDbType.NVarChar).Value = model.SortID;
		         
		        }
		        if(model.Science_Name!=null)
		        {
		             strcolu=DBHelper.BuildUpdateSql(strcolu,"Science_Name = @Science_Name");
		             parameters.Add("Science_Name", SqlDbType.NVarChar).Value = model.Science_Name;
		         
		        }
		        if(model.Science_Desc!=null)
		        {
		             strcolu=DBHelper.BuildUpdateSql(strcolu,"Science_Desc = @Science_Desc");
		             parameters.Add("Science_Desc", SqlDbType.NVarChar).Value = model.Science_Desc;
		         
		        }
		        if(model.ScienceMaxLevel!=null)
		        {
		             strcolu=DBHelper.BuildUpdateSql(strcolu,"ScienceMaxLevel = @ScienceMaxLevel");
		             parameters.Add("ScienceMaxLevel", SqlDbType.Int).Value = model.ScienceMaxLevel;
		         
		        }
		        strcolu=strset+strcolu;
                strcolu +=" where ScienceTypeID=@ScienceTypeID  ";
                
                // The key parameter is added last and is sent whatever else was set.
                parameters.Add("ScienceTypeID", SqlDbType.Int).Value = model.ScienceTypeID;
                 DBHelper.RebuildParameter(parameters);
		        int rows = AdoTemplate.ExecuteNonQuery(CommandType.Text, strcolu.ToString(),parameters);
                   // Zero affected rows means no record has this ScienceTypeID.
                   if(rows==0)
                    {
                        throw  new BusinessException("x0000006");
                    }
		        return model;
		}
		/// <summary>
		/// 根据ID删除
		/// </summary>
		public  void DeleteById(long id)
		{
		    StringBuilder strSql=new StringBuilder();
			strSql.Append("delete TB_Science_Type where ScienceTypeID=@id ");
		    IDbParameters parameters =AdoTemplate.CreateDbParameters();
			// The long id is bound as a SQL int parameter.
			parameters.Add("id", SqlDbType.Int).Value = id;
		    DBHelper.RebuildParameter(parameters);
			int rows=AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(),parameters);
            // Deleting an id that does not exist is reported as an error, not ignored.
            if(rows==0)
            {
               throw  new BusinessException("x0000006");
            }
		}
		public  TB_Science_Type GetModel(long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" select ScienceTypeID,SortID,Science_Name,Science_Desc,ScienceMaxLevel,Vesion+1 as Vesion,ClassName from TB_Science_Type where ScienceTypeID= " + id + "" );
			Database database = DBHelper.CreateDataBase("");
			DataAccessor<TB_Science_Type> dataAccessor = GetDataAccessor(strSql);
			// DefaultIfEmpty(null) makes a missing row return null instead of throwing; Single
			// still throws if more than one row comes back.
			var model = dataAccessor.Execute().DefaultIfEmpty(null).Single();
			return model;
		}
		/// <summary>
		/// 根据条件删除
		/// </summary>
		public  void DeleteByWhere(string strWhere)
		{
		    StringBuilder strSql=new StringBuilder();
			// The base condition 1=2 matches nothing, so only rows matching the appended condition
			// are deleted.
			strSql.Append("delete TB_Science_Type where 1=2 ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                 strSql.Append(" or ("+strWhere+")");
			}else{
			    // A null or empty condition deletes nothing and sends no command.
			    return;
			}
           int rows=AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
		}
		private static string AppendInsertParameter(string strvalue, string parameterName)
		{
		    // Joins placeholders with commas: "" becomes "@SortID", then "@SortID,@Science_Name".
		    return string.IsNullOrEmpty(strvalue) ? parameterName : strvalue + "," + parameterName;
		}
       
	}
}
