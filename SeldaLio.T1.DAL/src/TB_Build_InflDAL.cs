/*
 * Maps TB_Build_Infl rows, keyed by OIId, to and from TB_Build_Infl models using SQL Server text
 * commands executed through the inherited AdoTemplate. GetList and GetModel read rows with Version
 * shifted up by one. Add inserts only the non-null properties and reads back the new key, Version
 * and ClassName in the same batch. Update rewrites the non-null properties only while the caller's
 * Version still matches, and returns the model with the Version read afterwards. DeleteById
 * removes a row by key, and DeleteByWhere by a raw SQL condition.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Text;
using System.Data;
using Spring.Data.Common;
using Spring.Data.Core;
using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using SeldaLio.T1.Exception;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace SeldaLio.T1.DAL
{
    /// <summary>
    /// TB_Build_Infl
    /// </summary>
    public partial class TB_Build_InflDAL :  AdoDaoSupport, ITB_Build_InflDAL
    {
          /// <summary>
          /// A static cache shared by every TB_Build_InflDAL instance, separate from the field of
          /// the same name in other DAL classes. It is filled lazily through
          /// DBHelper.CreateDataBase on first read, and assigning it swaps the Database for all
          /// instances.
          /// </summary>
          private static Database _DatabaseModel;
          public  Database DatabaseModel
          {
              get
              {
                  if(_DatabaseModel == null)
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
          	#region BasicMethod
             /// <summary>
             /// 获取 列表
             /// </summary>
             /// <param name="strLockStr">锁表锁行字符串</param>
             /// <param name="strWhere">条件</param>
             /// <returns></returns>
	        public IList<TB_Build_Infl> GetList(string strLockStr, string strWhere)
	        {
	            StringBuilder strSql = new StringBuilder();
	            // The lock text follows the table name directly, ahead of the WHERE clause;
	            // Version is selected as Version+1, the form Update later compares against.
	            strSql.Append(" select OIId,BuildTypeID,ObjLevel,InflSortId,InflObjId,InflOPId,InflOPValue,InflOPMode,InflOPExp,Version+1 as Version,ClassName from TB_Build_Infl " + strLockStr);
	            if (!string.IsNullOrEmpty(strWhere))
	            {
	                    // The condition is raw SQL appended after WHERE; with none given, the
	                    // whole table is returned.
	                    strSql.Append(" where " + strWhere);
	                }
	                // The built query runs through GetDataAccessor, and the results are gathered
	                // into a list before returning, so the caller gets a materialised collection.
	                DataAccessor<TB_Build_Infl> dataAccssor = GetDataAccessor(strSql);
	                var listTB_Build_Infl = dataAccssor.Execute().ToList();
	                return listTB_Build_Infl;
	        }

	        /// <summary>
            /// 增加一条数据
            /// </summary>
	        public TB_Build_Infl Add(TB_Build_Infl model)
	        {
	            string tableColumns = "";
	            string tableValue = "";
	            // Each non-null property adds its column name and its ToString text as a quoted
	            // literal, keeping both lists in the same order. For example, BuildTypeID 7 and
	            // ObjLevel 2 give "( BuildTypeID ,ObjLevel )" and "( '7' ,'2')".
	            if(model.BuildTypeID != null)
	            {
	                tableColumns = DBHelper.BuildInsertColumnSql(tableColumns, "BuildTypeID");
	                tableValue = DBHelper.BuildInsertValueSql(tableValue, model.BuildTypeID.ToString());
	            }
	            if(model.ObjLevel != null)
	            {
	                tableColumns = DBHelper.BuildInsertColumnSql(tableColumns, "ObjLevel");
	                tableValue = DBHelper.BuildInsertValueSql(tableValue, model.ObjLevel.ToString());
	            }
	            if(model.InflSortId != null)
	            {
	                tableColumns = DBHelper.BuildInsertColumnSql(tableColumns, "InflSortId");
	                tableValue = DBHelper.BuildInsertValueSql(tableValue, model.InflSortId.ToString());
	            }
	            if(model.InflObjId != null)
	            {
	                tableColumns = DBHelper.BuildInsertColumnSql(tableColumns, "InflObjId");
	                tableValue = DBHelper.BuildInsertValueSql(tableValue, model.InflObjId.ToString());
	            }
	            if(model.InflOPId != null)
	            {
	                tableColumns = DBHelper.BuildInsertColumnSql(tableColumns, "InflOPId");
	                tableValue = DBHelper.BuildInsertValueSql(tableValue, model.InflOPId.ToString());
	            }
	            if(model.InflOPValue != null)
	            {
	                tableColumns = DBHelper.BuildInsertColumnSql(tableColumns, "InflOPValue");
	                tableValue = DBHelper.BuildInsertValueSql(tableValue, model.InflOPValue.ToString());
	            }
	            if(model.InflOPMode != null)
	            {
	                tableColumns = DBHelper.BuildInsertColumnSql(tableColumns, "InflOPMode");
	                tableValue = DBHelper.BuildInsertValueSql(tableValue, model.InflOPMode.ToString());
	            }
	            if(model.InflOPExp != null)
	            {
	                tableColumns = DBHelper.BuildInsertColumnSql(tableColumns, "InflOPExp");
	                tableValue = DBHelper.BuildInsertValueSql(tableValue, model.InflOPExp.ToString());
	            }

	            StringBuilder strSql = new StringBuilder();
	            strSql.Append(" insert into TB_Build_Infl (");
	            strSql.Append(tableColumns);
	            strSql.Append(" )");
	            strSql.Append(" values (" + tableValue + ") ");
                // OutputColumn is empty at the first test, so the identity select is always added
                // there and the Version and ClassName items always go through the comma branches.
                // The trailing FROM then restricts the SELECT to the row whose OIId equals
                // @@Identity.
                string OutputColumn = "";
                if(string.IsNullOrEmpty(OutputColumn)){
                    OutputColumn += " select @@Identity as ID ";
                    
                }
                if(string.IsNullOrEmpty(OutputColumn)){
                    OutputColumn += " select Version+1 as Version";
                }else{
                    OutputColumn += " ,  Version+1 as Version ";
                }
                if(string.IsNullOrEmpty(OutputColumn)){
                    OutputColumn += " select ClassName as ClassName";
                }else{
                    OutputColumn += " , ClassName as ClassName";
                }
                if(!string.IsNullOrEmpty(OutputColumn.Trim()))OutputColumn += " from TB_Build_Infl where OIId=(select @@Identity)";
                strSql.Append("" + OutputColumn);
         
                // Insert and read-back run as a single batch, and the first table of the DataSet
                // is the read-back row.
                DataTable dt = AdoTemplate.DataSetCreate(CommandType.Text,strSql.ToString()).Tables[0];
			    if(dt == null) {
			       throw new BusinessException("x0000007");
			    }
			   
			    // The read-back values replace the model's OIId, Version and ClassName, so the
			    // returned model reflects what the table now holds.
			    int ID = Convert.ToInt32(dt.Rows[0]["ID"]);
	                			model.OIId =ID;
	                			int Version = Convert.ToInt32(dt.Rows[0]["Version"]);
                    model.Version = Version;
                			string ClassName = Convert.ToString(dt.Rows[0]["ClassName"]);
                    model.ClassName = ClassName;
                
                return model;
            }
            /// <summary>
            /// 更新一条数据
            /// </summary>
	        public TB_Build_Infl Update(TB_Build_Infl model)
            {
            
                // SET items and their parameters are added together and only for non-null
                // properties, so a null property leaves its column untouched.
                IDbParameters dbParameter = AdoTemplate.CreateDbParameters();

                string tableUpdateValue = "";

                string tableString = "Update TB_Build_Infl set ";
                if(model.BuildTypeID != null)
                {
                    tableUpdateValue = DBHelper.BuildUpdateSql(tableUpdateValue, "BuildTypeID = @BuildTypeID");
                    dbParameter.Add("BuildTypeID", SqlDbType.BigInt).Value = model.BuildTypeID;
                }
                if(model.ObjLevel != null)
                {
                    tableUpdateValue = DBHelper.BuildUpdateSql(tableUpdateValue, "ObjLevel = @ObjLevel");
                    dbParameter.Add("ObjLevel", SqlDbType.Int).Value = model.ObjLevel;
                }
                if(model.InflSortId != null)
                {
                    tableUpdateValue = DBHelper.BuildUpdateSql(tableUpdateValue, "InflSortId = @InflSortId");
                    dbParameter.Add("InflSortId", SqlDbType.Int).Value = model.InflSortId;
                }
                if(model.InflObjId != null)
                {
                    tableUpdateValue = DBHelper.BuildUpdateSql(tableUpdateValue, "InflObjId = @InflObjId");
                    dbParameter.Add("InflObjId", SqlDbType.Int).Value = model.InflObjId;
                }
                if(model.InflOPId != null)
                {
                    tableUpdateValue = DBHelper.BuildUpdateSql(tableUpdateValue, "InflOPId = @InflOPId");
                    dbParameter.Add("InflOPId", SqlDbType.Int).Value = model.InflOPId;
                }
                if(model.InflOPValue != null)
                {
                    tableUpdateValue = DBHelper.BuildUpdateSql(tableUpdateValue, "InflOPValue = @InflOPValue");
                    // InflOPValue is bound as FLOAT.
                    dbParameter.Add("InflOPValue", SqlDbType.Float).Value = model.InflOPValue;
                }
                if(model.InflOPMode != null)
                {
                    tableUpdateValue = DBHelper.BuildUpdateSql(tableUpdateValue, "InflOPMode = @InflOPMode");
                    // InflOPMode and InflOPExp are bound as BIT.
                    dbParameter.Add("InflOPMode", SqlDbType.Bit).Value = model.InflOPMode;
                }
                if(model.InflOPExp != null)
                {
                    tableUpdateValue = DBHelper.BuildUpdateSql(tableUpdateValue, "InflOPExp = @InflOPExp");
                    dbParameter.Add("InflOPExp", SqlDbType.Bit).Value = model.InflOPExp;
                }

                tableUpdateValue = tableString + tableUpdateValue;
                // The concurrency check compares Version+1 with the caller's number. For example,
                // a stored Version of 9 is read as 10, and only model.Version 10 lets this row
                // update.
                tableUpdateValue += " where OIId=@OIId    and Version+1= " + model.Version;
                // @@ROWCOUNT here refers to the UPDATE just before it; with no row changed, the
                // SELECT is skipped and no scalar is returned.
                tableUpdateValue += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Build_Infl where OIId=@OIId";
                
                		// The key parameter is bound as INT here.
                		dbParameter.Add("OIId" , SqlDbType.Int).Value = model.OIId;
                
                
 		// Parameters that are still null are replaced with DBNull before the command runs.
 		DBHelper.RebuildParameter(dbParameter);
                Object count = AdoTemplate.ExecuteScalar(CommandType.Text, tableUpdateValue.ToString(), dbParameter);
                // A null scalar means the key was not found or the version had moved on; this is
                // reported as x0000007.
                if (count == null)
                {
                   throw new BusinessException("x0000007");
                }
	      		// The new read-form Version is stored on the model so a following Update can match
	      		// it.
	      		int Version = Convert.ToInt32(count);
                model.Version = Version;
            return model;
        }

        /// <summary>
        /// 根据主键删除一条数据
        /// </summary>
        public void DeleteById(long id)
        {   
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete TB_Build_Infl where OIId=@id ");
            
 		IDbParameters dbParameter = AdoTemplate.CreateDbParameters();            
		// The long id is bound as an INT parameter; if no row is deleted, x0000006 is thrown.
		dbParameter.Add("id" , SqlDbType.Int).Value = id;
 		DBHelper.RebuildParameter(dbParameter);
            int rows= AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), dbParameter);
            if (rows == 0)
            {               
               throw new BusinessException("x0000006");
            }
        }
        
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TB_Build_Infl GetModel(long id)
        {
            
            StringBuilder strSql=new StringBuilder();
            // The id goes into the SQL as literal digits rather than as a parameter.
            strSql.Append(" select OIId,BuildTypeID,ObjLevel,InflSortId,InflObjId,InflOPId,InflOPValue,InflOPMode,InflOPExp,Version+1 as Version,ClassName from TB_Build_Infl where OIId= " + id + "");
            Database db = DBHelper.CreateDataBase();
 
            DataAccessor<TB_Build_Infl> dataAccssor = GetDataAccessor(strSql);
            // Returns null when no row matches; more than one matching row makes Single throw.
            TB_Build_Infl TB_Build_Infl = dataAccssor.Execute().DefaultIfEmpty(null).Single();
            return TB_Build_Infl;
        }
        
		/// <summary>
        /// 条件删除
        /// </summary>
        /// <param name="strWhere">条件</param>
        public  void DeleteByWhere(string strWhere)
        {   
 
        	StringBuilder strSql=new StringBuilder();
            // The 1=2 seed selects nothing by itself, so only rows satisfying the appended
            // condition are deleted. A null or empty condition skips the delete entirely, and the
            // returned row count is ignored.
            strSql.Append("delete TB_Build_Infl where 1=2 ");
            if(!string.IsNullOrEmpty(strWhere))
                {
                    strSql.Append(" or (" + strWhere + ")");
                }else{
                    return;
                }
            int rows= AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        
        }
        #endregion  BasicMethod
}
}
