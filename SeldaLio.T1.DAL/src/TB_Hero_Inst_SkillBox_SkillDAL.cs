/*
 * Gives list, single-row, insert, versioned update and delete access to
 * TB_Hero_Inst_SkillBox_Skill, keyed by HISBSId, by composing SQL text and executing it with the
 * inherited AdoTemplate. Insert values are embedded as quoted literals, while update values and
 * the delete key travel as parameters; DBHelper supplies the list joining and the null handling.
 * Versions are always handled in their read form, stored value plus one, so Update succeeds only
 * with a Version obtained from one of the read or write methods here.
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
    /// TB_Hero_Inst_SkillBox_Skill
    /// </summary>
    public partial class TB_Hero_Inst_SkillBox_SkillDAL :  AdoDaoSupport, ITB_Hero_Inst_SkillBox_SkillDAL
    {
          /// <summary>
          /// A static instance per class, shared by all TB_Hero_Inst_SkillBox_SkillDAL objects. It
          /// is created lazily on first get, and replacing it through the setter affects every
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
	        public IList<TB_Hero_Inst_SkillBox_Skill> GetList(string strLockStr, string strWhere)
	        {
	            StringBuilder strSql = new StringBuilder();
	            // Only the key, HIId, HISId, HISSort and the plus-one Version are selected; this
	            // table has no ClassName.
	            strSql.Append(" select HISBSId,HIId,HISId,HISSort,Version+1 as Version from TB_Hero_Inst_SkillBox_Skill " + strLockStr);
	            if (!string.IsNullOrEmpty(strWhere))
	            {
	                    // strWhere is appended verbatim after WHERE; null or empty returns the
	                    // whole table.
	                    strSql.Append(" where " + strWhere);
	                }
	                DataAccessor<TB_Hero_Inst_SkillBox_Skill> dataAccssor = GetDataAccessor(strSql);
	                var listTB_Hero_Inst_SkillBox_Skill = dataAccssor.Execute().ToList();
	                return listTB_Hero_Inst_SkillBox_Skill;
	        }

	        /// <summary>
            /// 增加一条数据
            /// </summary>
	        public TB_Hero_Inst_SkillBox_Skill Add(TB_Hero_Inst_SkillBox_Skill model)
	        {
	            string tableColumns = "";
	            string tableValue = "";
	            // Columns and quoted values grow side by side for each non-null property. For
	            // example, HIId 12 and HISSort 1 give "( HIId ,HISSort )" and "( '12' ,'1')".
	            if(model.HIId != null)
	            {
	                tableColumns = DBHelper.BuildInsertColumnSql(tableColumns, "HIId");
	                tableValue = DBHelper.BuildInsertValueSql(tableValue, model.HIId.ToString());
	            }
	            if(model.HISId != null)
	            {
	                tableColumns = DBHelper.BuildInsertColumnSql(tableColumns, "HISId");
	                tableValue = DBHelper.BuildInsertValueSql(tableValue, model.HISId.ToString());
	            }
	            if(model.HISSort != null)
	            {
	                tableColumns = DBHelper.BuildInsertColumnSql(tableColumns, "HISSort");
	                tableValue = DBHelper.BuildInsertValueSql(tableValue, model.HISSort.ToString());
	            }

	            StringBuilder strSql = new StringBuilder();
	            strSql.Append(" insert into TB_Hero_Inst_SkillBox_Skill (");
	            strSql.Append(tableColumns);
	            strSql.Append(" )");
	            strSql.Append(" values (" + tableValue + ") ");
                // Starting from an empty string, the first test always adds the identity select
                // and the Version test always takes its comma branch, giving "select @@Identity as
                // ID , Version+1 as Version" over the new row.
                string OutputColumn = "";
                if(string.IsNullOrEmpty(OutputColumn)){
                    OutputColumn += " select @@Identity as ID ";
                    
                }
                if(string.IsNullOrEmpty(OutputColumn)){
                    OutputColumn += " select Version+1 as Version";
                }else{
                    OutputColumn += " ,  Version+1 as Version ";
                }
                if(!string.IsNullOrEmpty(OutputColumn.Trim()))OutputColumn += " from TB_Hero_Inst_SkillBox_Skill where HISBSId=(select @@Identity)";
                strSql.Append("" + OutputColumn);
         
                // The INSERT produces no result set, so the first table is the read-back row.
                DataTable dt = AdoTemplate.DataSetCreate(CommandType.Text,strSql.ToString()).Tables[0];
			    if(dt == null) {
			       throw new BusinessException("x0000007");
			    }
			   
			    // Only the new key and the read-form Version are copied onto the model.
			    int ID = Convert.ToInt32(dt.Rows[0]["ID"]);
	                			model.HISBSId =ID;
	                			int Version = Convert.ToInt32(dt.Rows[0]["Version"]);
                    model.Version = Version;
                
                return model;
            }
            /// <summary>
            /// 更新一条数据
            /// </summary>
	        public TB_Hero_Inst_SkillBox_Skill Update(TB_Hero_Inst_SkillBox_Skill model)
            {
            
                // Every non-null property contributes a SET item and a matching INT parameter;
                // null properties are left out and their columns keep their values.
                IDbParameters dbParameter = AdoTemplate.CreateDbParameters();

                string tableUpdateValue = "";

                string tableString = "Update TB_Hero_Inst_SkillBox_Skill set ";
                if(model.HIId != null)
                {
                    tableUpdateValue = DBHelper.BuildUpdateSql(tableUpdateValue, "HIId = @HIId");
                    dbParameter.Add("HIId", SqlDbType.Int).Value = model.HIId;
                }
                if(model.HISId != null)
                {
                    tableUpdateValue = DBHelper.BuildUpdateSql(tableUpdateValue, "HISId = @HISId");
                    dbParameter.Add("HISId", SqlDbType.Int).Value = model.HISId;
                }
                if(model.HISSort != null)
                {
                    tableUpdateValue = DBHelper.BuildUpdateSql(tableUpdateValue, "HISSort = @HISSort");
                    dbParameter.Add("HISSort", SqlDbType.Int).Value = model.HISSort;
                }

                tableUpdateValue = tableString + tableUpdateValue;
                // The optimistic check matches only when Version+1 equals the caller's value. For
                // example, stored 2 is read as 3, so model.Version must be 3.
                tableUpdateValue += " where HISBSId=@HISBSId    and Version+1= " + model.Version;
                // With no row updated, the conditional SELECT does not run, and ExecuteScalar
                // returns null.
                tableUpdateValue += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Hero_Inst_SkillBox_Skill where HISBSId=@HISBSId";
                
                		// The key is bound as an INT parameter.
                		dbParameter.Add("HISBSId" , SqlDbType.Int).Value = model.HISBSId;
                
                
 		// Any null parameter value becomes DBNull before execution.
 		DBHelper.RebuildParameter(dbParameter);
                Object count = AdoTemplate.ExecuteScalar(CommandType.Text, tableUpdateValue.ToString(), dbParameter);
                // A null result, meaning a missing row or a stale version, is reported as
                // x0000007.
                if (count == null)
                {
                   throw new BusinessException("x0000007");
                }
	      		// The model receives the Version read after the update, ready for the next Update
	      		// call.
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
            strSql.Append("delete TB_Hero_Inst_SkillBox_Skill where HISBSId=@id ");
            
 		IDbParameters dbParameter = AdoTemplate.CreateDbParameters();            
		// The id is bound as INT; zero rows deleted raises x0000006.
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
        public TB_Hero_Inst_SkillBox_Skill GetModel(long id)
        {
            
            StringBuilder strSql=new StringBuilder();
            // The id is concatenated into the SQL text as a number.
            strSql.Append(" select HISBSId,HIId,HISId,HISSort,Version+1 as Version from TB_Hero_Inst_SkillBox_Skill where HISBSId= " + id + "");
            Database db = DBHelper.CreateDataBase();
 
            DataAccessor<TB_Hero_Inst_SkillBox_Skill> dataAccssor = GetDataAccessor(strSql);
            // Gives null for no match and throws from Single when more than one row matches.
            TB_Hero_Inst_SkillBox_Skill TB_Hero_Inst_SkillBox_Skill = dataAccssor.Execute().DefaultIfEmpty(null).Single();
            return TB_Hero_Inst_SkillBox_Skill;
        }
        
		/// <summary>
        /// 条件删除
        /// </summary>
        /// <param name="strWhere">条件</param>
        public  void DeleteByWhere(string strWhere)
        {   
 
        	StringBuilder strSql=new StringBuilder();
            // The false 1=2 seed leaves the caller's condition as the only filter. An empty
            // condition returns without deleting, and the affected-row count is discarded.
            strSql.Append("delete TB_Hero_Inst_SkillBox_Skill where 1=2 ");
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
