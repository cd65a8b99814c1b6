/*
 * Reads and writes TB_Arms_Prod_Rel rows, keyed by APRId, by composing SQL Server text commands
 * and running them through the inherited AdoTemplate. Every read exposes Version as the stored
 * value plus one. Update matches a row only when the caller's Version equals that figure, so the
 * model should come from GetList, GetModel, Add or an earlier Update. Add and Update copy what the
 * database returns (new key, Version, ClassName) onto the model they were given and return that
 * same object.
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
    /// TB_Arms_Prod_Rel
    /// </summary>
    public partial class TB_Arms_Prod_RelDAL :  AdoDaoSupport, ITB_Arms_Prod_RelDAL
    {
          /// <summary>
          /// Shared by all instances of this class. The getter creates it on first use through
          /// DBHelper.CreateDataBase with its default name, and the setter replaces it for every
          /// instance.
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
	        public IList<TB_Arms_Prod_Rel> GetList(string strLockStr, string strWhere)
	        {
	            StringBuilder strSql = new StringBuilder();
	            // strLockStr goes straight after the table name and before any WHERE, so it must
	            // be valid SQL in that position; Version is returned already raised by one.
	            strSql.Append(" select APRId,ArmyTypeId,SortId,ObjId,Num,Version+1 as Version,ClassName from TB_Arms_Prod_Rel " + strLockStr);
	            if (!string.IsNullOrEmpty(strWhere))
	            {
	                    // strWhere is inserted as raw SQL after WHERE; a null or empty condition
	                    // returns all rows.
	                    strSql.Append(" where " + strWhere);
	                }
	                DataAccessor<TB_Arms_Prod_Rel> dataAccssor = GetDataAccessor(strSql);
	                var listTB_Arms_Prod_Rel = dataAccssor.Execute().ToList();
	                return listTB_Arms_Prod_Rel;
	        }

	        /// <summary>
            /// 增加一条数据
            /// </summary>
	        public TB_Arms_Prod_Rel Add(TB_Arms_Prod_Rel model)
	        {
	            string tableColumns = "";
	            string tableValue = "";
	            // Only non-null properties become columns, each value sent as a quoted string
	            // literal. For example, a model with only ArmyTypeId 3 and Num 10 yields "(
	            // ArmyTypeId ,Num )" and "values ( '3' ,'10')".
	            if(model.ArmyTypeId != null)
	            {
	                tableColumns = DBHelper.BuildInsertColumnSql(tableColumns, "ArmyTypeId");
	                tableValue = DBHelper.BuildInsertValueSql(tableValue, model.ArmyTypeId.ToString());
	            }
	            if(model.SortId != null)
	            {
	                tableColumns = DBHelper.BuildInsertColumnSql(tableColumns, "SortId");
	                tableValue = DBHelper.BuildInsertValueSql(tableValue, model.SortId.ToString());
	            }
	            if(model.ObjId != null)
	            {
	                tableColumns = DBHelper.BuildInsertColumnSql(tableColumns, "ObjId");
	                tableValue = DBHelper.BuildInsertValueSql(tableValue, model.ObjId.ToString());
	            }
	            if(model.Num != null)
	            {
	                tableColumns = DBHelper.BuildInsertColumnSql(tableColumns, "Num");
	                tableValue = DBHelper.BuildInsertValueSql(tableValue, model.Num.ToString());
	            }

	            StringBuilder strSql = new StringBuilder();
	            strSql.Append(" insert into TB_Arms_Prod_Rel (");
	            strSql.Append(tableColumns);
	            strSql.Append(" )");
	            strSql.Append(" values (" + tableValue + ") ");
                // OutputColumn starts empty, so the first test always adds the identity select and
                // the two later tests always take the comma branch. The result is one SELECT of
                // ID, Version+1 and ClassName for the row whose APRId equals @@Identity.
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
                if(!string.IsNullOrEmpty(OutputColumn.Trim()))OutputColumn += " from TB_Arms_Prod_Rel where APRId=(select @@Identity)";
                strSql.Append("" + OutputColumn);
         
                // The INSERT and the SELECT run as one batch; the INSERT returns no result set, so
                // Tables[0] holds the SELECT's row.
                DataTable dt = AdoTemplate.DataSetCreate(CommandType.Text,strSql.ToString()).Tables[0];
			    if(dt == null) {
			       throw new BusinessException("x0000007");
			    }
			   
			    // The new key, the read-form Version and the ClassName the table holds for the
			    // inserted row are copied onto the model.
			    int ID = Convert.ToInt32(dt.Rows[0]["ID"]);
	                			model.APRId =ID;
	                			int Version = Convert.ToInt32(dt.Rows[0]["Version"]);
                    model.Version = Version;
                			string ClassName = Convert.ToString(dt.Rows[0]["ClassName"]);
                    model.ClassName = ClassName;
                
                return model;
            }
            /// <summary>
            /// 更新一条数据
            /// </summary>
	        public TB_Arms_Prod_Rel Update(TB_Arms_Prod_Rel model)
            {
            
                // Each non-null property adds one SET item and a typed parameter of the same name;
                // columns for null properties keep their stored values.
                IDbParameters dbParameter = AdoTemplate.CreateDbParameters();

                string tableUpdateValue = "";

                string tableString = "Update TB_Arms_Prod_Rel set ";
                if(model.ArmyTypeId != null)
                {
                    tableUpdateValue = DBHelper.BuildUpdateSql(tableUpdateValue, "ArmyTypeId = @ArmyTypeId");
                    dbParameter.Add("ArmyTypeId", SqlDbType.BigInt).Value = model.ArmyTypeId;
                }
                if(model.SortId != null)
                {
                    tableUpdateValue = DBHelper.BuildUpdateSql(tableUpdateValue, "SortId = @SortId");
                    dbParameter.Add("SortId", SqlDbType.Int).Value = model.SortId;
                }
                if(model.ObjId != null)
                {
                    tableUpdateValue = DBHelper.BuildUpdateSql(tableUpdateValue, "ObjId = @ObjId");
                    dbParameter.Add("ObjId", SqlDbType.Int).Value = model.ObjId;
                }
                if(model.Num != null)
                {
                    tableUpdateValue = DBHelper.BuildUpdateSql(tableUpdateValue, "Num = @Num");
                    dbParameter.Add("Num", SqlDbType.Int).Value = model.Num;
                }

                tableUpdateValue = tableString + tableUpdateValue;
                // The expected version is spliced in as a number. For example, a row stored with
                // Version 4 is read as 5, so model.Version must be 5 for the WHERE to match.
                tableUpdateValue += " where APRId=@APRId    and Version+1= " + model.Version;
                // The SELECT runs only if the UPDATE changed a row; on a key or version mismatch
                // no value comes back, so ExecuteScalar yields null.
                tableUpdateValue += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Arms_Prod_Rel where APRId=@APRId";
                
                		dbParameter.Add("APRId" , SqlDbType.BigInt).Value = model.APRId;
                
                
 		// Any parameter still holding null is turned into DBNull before execution.
 		DBHelper.RebuildParameter(dbParameter);
                Object count = AdoTemplate.ExecuteScalar(CommandType.Text, tableUpdateValue.ToString(), dbParameter);
                if (count == null)
                {
                   throw new BusinessException("x0000007");
                }
	      		// The model takes the Version read back after the update, again in its plus-one
	      		// form.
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
            strSql.Append("delete TB_Arms_Prod_Rel where APRId=@id ");
            
 		// The id is bound as a BIGINT parameter; zero affected rows means no row had that key and
 		// raises x0000006.
 		IDbParameters dbParameter = AdoTemplate.CreateDbParameters();            
		dbParameter.Add("id" , SqlDbType.BigInt).Value = id;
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
        public TB_Arms_Prod_Rel GetModel(long id)
        {
            
            StringBuilder strSql=new StringBuilder();
            // The numeric id is written into the SQL text as its decimal digits.
            strSql.Append(" select APRId,ArmyTypeId,SortId,ObjId,Num,Version+1 as Version,ClassName from TB_Arms_Prod_Rel where APRId= " + id + "");
            Database db = DBHelper.CreateDataBase();
 
            DataAccessor<TB_Arms_Prod_Rel> dataAccssor = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) turns "no row" into a null result, while Single still throws if
            // more than one row comes back.
            TB_Arms_Prod_Rel TB_Arms_Prod_Rel = dataAccssor.Execute().DefaultIfEmpty(null).Single();
            return TB_Arms_Prod_Rel;
        }
        
		/// <summary>
        /// 条件删除
        /// </summary>
        /// <param name="strWhere">条件</param>
        public  void DeleteByWhere(string strWhere)
        {   
 
        	StringBuilder strSql=new StringBuilder();
            // Because 1=2 is always false, the OR clause alone decides which rows go. A null or
            // empty strWhere returns before anything runs, and the affected-row count is not
            // checked.
            strSql.Append("delete TB_Arms_Prod_Rel where 1=2 ");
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
