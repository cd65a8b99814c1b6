/*
 * Handles TB_Hero_Inst_Genius rows, keyed by HIGId and carrying HIId, HGId and HGLevel. It offers
 * filtered and single reads, an insert that reads back the generated key and Version, a
 * version-checked update, and deletes by key or by filter. SQL is assembled as strings and
 * executed through the inherited AdoTemplate, or through a data accessor for reads. Every read
 * shows Version as the stored value plus one, and that is the value Update must receive for its
 * match to succeed. Add and Update change the passed model in place and return it.
 */
using System;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Practices.ServiceLocation;
using SeldaLio.T1.Model;
using SeldaLio.T1.Exception;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;
using System.Data.Common;
using Spring.Data.Core;
using Spring.Data.Common;
using SeldaLio.T1.IDAL;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace SeldaLio.T1.DAL
{ 
	public partial class TB_Hero_Inst_GeniusDAL : AdoDaoSupport,ITB_Hero_Inst_GeniusDAL
	{		
		
		/// <summary>
		/// Static and lazily created, so every instance shares one Database, and assigning it
		/// affects them all.
		/// </summary>
		private static Database _DatabaseModel;
		public  Database DatabaseModel {
			get{
				if(_DatabaseModel == null)
				{
				    _DatabaseModel = DBHelper.CreateDataBase("");
				}
				return _DatabaseModel;
			}
            set { _DatabaseModel = value; }
		}
		
		#region 基本方法
        /// <summary>
        /// 获取对象列表
        /// </summary>        
        public IList<TB_Hero_Inst_Genius> GetList(string strLockStr,string strWhere)
        {
         	 StringBuilder strSql=new StringBuilder();
             // Version is exposed as the stored value plus one. strLockStr is inserted after the
             // table name, before the where clause.
             string sql = " select HIGId,HIId,HGId,HGLevel,Version+1 as Version" + " from TB_Hero_Inst_Genius "+strLockStr;
             strSql.Append(sql);
             // With strWhere null or empty, all rows are read. Otherwise the text is used as the
             // where condition unchanged.
             if (!String.IsNullOrEmpty(strWhere))
             {
                 strSql.Append(" where " + strWhere);
             }
             DataAccessor<TB_Hero_Inst_Genius> da = GetDataAccessor(strSql);
             List<TB_Hero_Inst_Genius> wc = da.Execute().ToList();
			return wc;
        }

       
        /// <summary>
        /// 新增一个对象
        /// </summary>
        public TB_Hero_Inst_Genius Add(TB_Hero_Inst_Genius model)
        {
            //创建插入Sql语句
            string strColumn = "";
            string strValue = "";
            // Each non-null field adds a column and its ToString value. HIGId is left for the
            // database to generate.
            if (model.HIId != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIId");
                strValue = DBHelper.BuildInsertValueSql(strValue, model.HIId.ToString());
            }
            if (model.HGId != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HGId");
                strValue = DBHelper.BuildInsertValueSql(strValue, model.HGId.ToString());
            }
            if (model.HGLevel != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HGLevel");
                strValue = DBHelper.BuildInsertValueSql(strValue, model.HGLevel.ToString());
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Hero_Inst_Genius ("); 
            strSql.Append(strColumn);strSql.Append(" )"); 
            
            strSql.Append(" values (" + strValue + ") ");
            // As strWhere begins empty, the identity column is always added first and Version
            // follows after a comma. The result is: select @@Identity as ID, Version+1 as Version
            // from TB_Hero_Inst_Genius where HIGId=(select @@Identity).
            string strWhere = "";
            if (String.IsNullOrEmpty(strWhere))
            {
                strWhere += " select @@Identity as ID ";
            }

            if (String.IsNullOrEmpty(strWhere))
            {
                strWhere += " select Version+1 as Version";
            }
            else
            {
                strWhere += " ,  Version+1 as Version ";
            }
            
			if(!string.IsNullOrEmpty(strWhere.Trim())) strWhere+=" from TB_Hero_Inst_Genius where HIGId=(select @@Identity)";
            strSql.Append(strWhere);

            // Insert and select execute together, and the select's result set is the DataSet's
            // first table.
            DataTable dt = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString()).Tables[0];
            if (dt == null)
            {
                throw new BusinessException("x0000007");
            }

            //主键赋值
            int insertId = Convert.ToInt32(dt.Rows[0]["ID"]);
            // The generated key from the ID column is stored on the model.
            model.HIGId =insertId;
 					
 										// Version read back from the new row is the default plus
 										// one, matching what reads report.
 										int returnversion = Convert.ToInt32(dt.Rows[0]["Version"]);
				model.Version=returnversion;
						         
            return model;
        }

        /// <summary>
        /// 更新一个对象
        /// </summary>
        public TB_Hero_Inst_Genius Update(TB_Hero_Inst_Genius model)
        {
            IDbParameters sp = AdoTemplate.CreateDbParameters();
 
            string strSql = "";
            string strColumn = "Update TB_Hero_Inst_Genius set ";

            // Only non-null HIId, HGId and HGLevel are written, each as a bound Int. The rest keep
            // their stored values.
            if (model.HIId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "HIId = @HIId");
                sp.Add("HIId", SqlDbType.Int).Value = model.HIId;
            }
            if (model.HGId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "HGId = @HGId");
                sp.Add("HGId", SqlDbType.Int).Value = model.HGId;
            }
            if (model.HGLevel != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "HGLevel = @HGLevel");
                sp.Add("HGLevel", SqlDbType.Int).Value = model.HGLevel;
            }
            strSql = strColumn + strSql;	
            // The concurrency guard compares stored Version plus one with model.Version. Stored 7
            // is read as 7+1=8, so the model must carry 8 for the update to apply.
            strSql += string.Concat(" where HIGId=@HIGId    and Version+1= ", model.Version);
		    // On a key or version mismatch no row is affected, the select is skipped,
		    // ExecuteScalar returns null, and BusinessException x0000007 follows.
		    strSql += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Hero_Inst_Genius where HIGId=@HIGId";
				    sp.Add("HIGId", SqlDbType.Int).Value = model.HIGId;
                DBHelper.RebuildParameter(sp);
			//判断当前版本是否是最新版本
			object obj= AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(), sp);
            if (obj == null)
            {
                throw new BusinessException("x0000007");
            }
			
						// The refreshed Version, again stored plus one, replaces the model's
						// value.
						int returnversion = Convert.ToInt32(obj);
				model.Version = returnversion;
						
            return model;
        }

       

    
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // Key-based delete through a bound parameter. No deleted row means BusinessException
            // x0000006.
            strSql.Append("delete TB_Hero_Inst_Genius where HIGId=@id ");
				        IDbParameters sp = AdoTemplate.CreateDbParameters();
		    sp.Add("id",SqlDbType.Int).Value =id;
            DBHelper.RebuildParameter(sp);
            int rowsAffected = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), sp);
            if (rowsAffected == 0)
            {
                throw new BusinessException("x0000006");
            }
        }
        
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TB_Hero_Inst_Genius GetModel(long id)
        {
            StringBuilder strSql=new StringBuilder();
            // The id is concatenated as a number. No match gives null via DefaultIfEmpty, and more
            // than one match makes Single throw.
            strSql.Append(" select HIGId,HIId,HGId,HGLevel,Version+1 as Version" + " from TB_Hero_Inst_Genius where HIGId= "+id); 
            Database database = DBHelper.CreateDataBase("");
			DataAccessor<TB_Hero_Inst_Genius> da = GetDataAccessor(strSql);
            return da.Execute().DefaultIfEmpty(null).Single();
        }

        /// <summary>
        /// 根据where条件,删除数据
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // 1=2 is never true, so the deletion reaches only rows matching strWhere. The
            // parentheses keep the caller's condition grouped, and a null or empty strWhere
            // returns before anything runs.
            strSql.Append("delete TB_Hero_Inst_Genius where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
                return;
            // The affected count is not inspected, so deleting nothing is not reported.
            int rowsAffected = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }
       

        #endregion  影响了传入参数的方法
	}
}
