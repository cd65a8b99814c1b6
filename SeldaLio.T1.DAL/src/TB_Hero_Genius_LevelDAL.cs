/*
 * Data access for TB_Hero_Genius_Level rows, keyed by HGLId: list and single-row reads, an insert,
 * a versioned update, and deletes by key or by filter. Each statement is built as SQL text and run
 * through the inherited AdoTemplate or a data accessor. Reads report Version as the stored value
 * plus one, and Update succeeds only while the model still holds that number. A model meant for
 * Update should therefore come from a read or from Add, both of which set it.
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
	public partial class TB_Hero_Genius_LevelDAL : AdoDaoSupport,ITB_Hero_Genius_LevelDAL
	{		
		
		/// <summary>
		/// One static Database serves all instances. It is created lazily on the first get, and a
		/// set replaces it for everyone.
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
        public IList<TB_Hero_Genius_Level> GetList(string strLockStr,string strWhere)
        {
         	 StringBuilder strSql=new StringBuilder();
             // Version comes back as the stored value plus one, the form Update expects.
             // strLockStr lands right after the table name, ahead of the optional where clause.
             string sql = " select HGLId,HGId,HGLLevel,Version+1 as Version" + " from TB_Hero_Genius_Level "+strLockStr;
             strSql.Append(sql);
             // No filter returns the whole table. A filter is pasted in as raw SQL.
             if (!String.IsNullOrEmpty(strWhere))
             {
                 strSql.Append(" where " + strWhere);
             }
             DataAccessor<TB_Hero_Genius_Level> da = GetDataAccessor(strSql);
             List<TB_Hero_Genius_Level> wc = da.Execute().ToList();
			return wc;
        }

       
        /// <summary>
        /// 新增一个对象
        /// </summary>
        public TB_Hero_Genius_Level Add(TB_Hero_Genius_Level model)
        {
            //创建插入Sql语句
            string strColumn = "";
            string strValue = "";
            // Only HGId and HGLLevel values that are non-null are inserted. Other columns,
            // including the HGLId key, are filled by the database.
            if (model.HGId != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HGId");
                strValue = DBHelper.BuildInsertValueSql(strValue, model.HGId.ToString());
            }
            if (model.HGLLevel != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HGLLevel");
                strValue = DBHelper.BuildInsertValueSql(strValue, model.HGLLevel.ToString());
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Hero_Genius_Level ("); 
            strSql.Append(strColumn);strSql.Append(" )"); 
            
            strSql.Append(" values (" + strValue + ") ");
            // Because strWhere begins empty, the identity branch always runs and the Version test
            // takes its else branch. The batch tail becomes: select @@Identity as ID, Version+1 as
            // Version from TB_Hero_Genius_Level where HGLId=(select @@Identity).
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
            
			if(!string.IsNullOrEmpty(strWhere.Trim())) strWhere+=" from TB_Hero_Genius_Level where HGLId=(select @@Identity)";
            strSql.Append(strWhere);

            // The insert and the follow-up select run as one batch, and the select's rows form the
            // first table.
            DataTable dt = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString()).Tables[0];
            if (dt == null)
            {
                throw new BusinessException("x0000007");
            }

            //主键赋值
            int insertId = Convert.ToInt32(dt.Rows[0]["ID"]);
            // The new key read from ID is copied into the model.
            model.HGLId =insertId;
 					
 										// The default Version given by the database is returned
 										// plus one, so the model is ready for Update.
 										int returnversion = Convert.ToInt32(dt.Rows[0]["Version"]);
				model.Version=returnversion;
						         
            return model;
        }

        /// <summary>
        /// 更新一个对象
        /// </summary>
        public TB_Hero_Genius_Level Update(TB_Hero_Genius_Level model)
        {
            IDbParameters sp = AdoTemplate.CreateDbParameters();
 
            string strSql = "";
            string strColumn = "Update TB_Hero_Genius_Level set ";

            // Each non-null field adds a SET clause and a matching Int parameter. Null fields are
            // left as stored.
            if (model.HGId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "HGId = @HGId");
                sp.Add("HGId", SqlDbType.Int).Value = model.HGId;
            }
            if (model.HGLLevel != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "HGLLevel = @HGLLevel");
                sp.Add("HGLLevel", SqlDbType.Int).Value = model.HGLLevel;
            }
            strSql = strColumn + strSql;	
            // The row is updated only if stored Version plus one equals model.Version. For
            // example, a row stored with Version 0 is read as 1, and only an Update carrying 1
            // changes it.
            strSql += string.Concat(" where HGLId=@HGLId    and Version+1= ", model.Version);
		    // Without an affected row there is no select, so ExecuteScalar gives null and the
		    // method throws BusinessException x0000007.
		    strSql += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Hero_Genius_Level where HGLId=@HGLId";
				    sp.Add("HGLId", SqlDbType.Int).Value = model.HGLId;
                DBHelper.RebuildParameter(sp);
			//判断当前版本是否是最新版本
			object obj= AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(), sp);
            if (obj == null)
            {
                throw new BusinessException("x0000007");
            }
			
						// The model takes the stored Version plus one again, for the next Update.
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
            // Deletes the row with this key through a bound parameter. If none is deleted,
            // BusinessException x0000006 is thrown.
            strSql.Append("delete TB_Hero_Genius_Level where HGLId=@id ");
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
        public TB_Hero_Genius_Level GetModel(long id)
        {
            StringBuilder strSql=new StringBuilder();
            // A missing row yields null through DefaultIfEmpty. Single throws if several rows
            // share the id.
            strSql.Append(" select HGLId,HGId,HGLLevel,Version+1 as Version" + " from TB_Hero_Genius_Level where HGLId= "+id); 
            Database database = DBHelper.CreateDataBase("");
			DataAccessor<TB_Hero_Genius_Level> da = GetDataAccessor(strSql);
            return da.Execute().DefaultIfEmpty(null).Single();
        }

        /// <summary>
        /// 根据where条件,删除数据
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Starting from the always-false 1=2 means only rows matching strWhere are deleted. An
            // empty or null filter returns at once and deletes nothing.
            strSql.Append("delete TB_Hero_Genius_Level where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
                return;
            // The count of deleted rows is discarded, so a filter matching nothing is not an
            // error.
            int rowsAffected = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }
       

        #endregion  影响了传入参数的方法
	}
}
