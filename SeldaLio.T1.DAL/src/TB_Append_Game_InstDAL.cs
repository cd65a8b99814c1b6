/*
 * Reads, inserts, updates and deletes TB_Append_Game_Inst rows, keyed by AGIId. Each method builds
 * its SQL as text and runs it through the inherited AdoTemplate or a data accessor. Every read
 * reports Version as the stored value plus one. Update matches a row only while the model still
 * carries that number, so a model passed to Update should come from GetList, GetModel or Add. Add
 * and Update write the values the database returns back into the model they receive, and return
 * that same object.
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
	public partial class TB_Append_Game_InstDAL : AdoDaoSupport,ITB_Append_Game_InstDAL
	{		
		
		/// <summary>
		/// Static, so one Database is shared by every instance of this class. The getter creates it
		/// on first use, and the setter replaces it for all instances.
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
        public IList<TB_Append_Game_Inst> GetList(string strLockStr,string strWhere)
        {
         	 StringBuilder strSql=new StringBuilder();
             // Version is read as the stored value plus one, which is the number Update later
             // compares against. strLockStr is placed directly after the table name and before any
             // where clause, so it must be text that fits there, or empty.
             string sql = " select AGIId,AGIPositionX,AGIPositionY,AGId,Version+1 as Version,ClassName" + " from TB_Append_Game_Inst "+strLockStr;
             strSql.Append(sql);
             // A null or empty filter returns every row. Otherwise strWhere is appended as raw SQL
             // after where.
             if (!String.IsNullOrEmpty(strWhere))
             {
                 strSql.Append(" where " + strWhere);
             }
             DataAccessor<TB_Append_Game_Inst> da = GetDataAccessor(strSql);
             // ToList reads all matching rows at once into the returned list.
             List<TB_Append_Game_Inst> wc = da.Execute().ToList();
			return wc;
        }

       
        /// <summary>
        /// 新增一个对象
        /// </summary>
        public TB_Append_Game_Inst Add(TB_Append_Game_Inst model)
        {
            //创建插入Sql语句
            string strColumn = "";
            string strValue = "";
            // Only non-null fields become columns, so the table's own defaults fill the rest.
            // AGIId is never written here; its value is read back through @@Identity below.
            if (model.AGIPositionX != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AGIPositionX");
                // Values go into the statement as their ToString text rather than as bound
                // parameters.
                strValue = DBHelper.BuildInsertValueSql(strValue, model.AGIPositionX.ToString());
            }
            if (model.AGIPositionY != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AGIPositionY");
                strValue = DBHelper.BuildInsertValueSql(strValue, model.AGIPositionY.ToString());
            }
            if (model.AGId != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AGId");
                strValue = DBHelper.BuildInsertValueSql(strValue, model.AGId.ToString());
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Append_Game_Inst ("); 
            strSql.Append(strColumn);strSql.Append(" )"); 
            
            strSql.Append(" values (" + strValue + ") ");
            // strWhere starts empty, so this first test always adds the identity column and the
            // two later tests take their else branches. Traced, the tail reads: select @@Identity
            // as ID, Version+1 as Version, ClassName as ClassName from TB_Append_Game_Inst where
            // AGIId=(select @@Identity).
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
            
            //获取列名
            if (String.IsNullOrEmpty(strWhere))
            {
                strWhere += " select ClassName as ClassName";
            }
            else
            {
                strWhere += " , ClassName as ClassName";
            }
            
			// Looking the row up by the identity value brings the database-filled Version and
			// ClassName back in the same round trip as the insert.
			if(!string.IsNullOrEmpty(strWhere.Trim())) strWhere+=" from TB_Append_Game_Inst where AGIId=(select @@Identity)";
            strSql.Append(strWhere);

            // The insert and the select run as one batch, and the select's rows arrive as the
            // first table of the DataSet.
            DataTable dt = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString()).Tables[0];
            if (dt == null)
            {
                throw new BusinessException("x0000007");
            }

            //主键赋值
            int insertId = Convert.ToInt32(dt.Rows[0]["ID"]);
            // The model receives the new key. It also receives the default Version plus one and a
            // ClassName, which Add never writes itself.
            model.AGIId =insertId;
 					
 										int returnversion = Convert.ToInt32(dt.Rows[0]["Version"]);
				model.Version=returnversion;
													string returnclassname = Convert.ToString(dt.Rows[0]["ClassName"]);
				model.ClassName=returnclassname;
		         
            return model;
        }

        /// <summary>
        /// 更新一个对象
        /// </summary>
        public TB_Append_Game_Inst Update(TB_Append_Game_Inst model)
        {
            // Only non-null fields are set, each bound as an Int parameter, so null fields keep
            // their stored values.
            IDbParameters sp = AdoTemplate.CreateDbParameters();
 
            string strSql = "";
            string strColumn = "Update TB_Append_Game_Inst set ";

            if (model.AGIPositionX != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "AGIPositionX = @AGIPositionX");
                sp.Add("AGIPositionX", SqlDbType.Int).Value = model.AGIPositionX;
            }
            if (model.AGIPositionY != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "AGIPositionY = @AGIPositionY");
                sp.Add("AGIPositionY", SqlDbType.Int).Value = model.AGIPositionY;
            }
            if (model.AGId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "AGId = @AGId");
                sp.Add("AGId", SqlDbType.Int).Value = model.AGId;
            }
            strSql = strColumn + strSql;	
            // Optimistic check: the row matches only if its stored Version plus one equals
            // model.Version. For example, a stored Version of 4 is read as 5; an Update carrying 5
            // matches the row, while one carrying 4 matches nothing.
            strSql += string.Concat(" where AGIId=@AGIId    and Version+1= ", model.Version);
		    // The select runs only when the update touched a row. A key or version mismatch
		    // therefore yields no result, ExecuteScalar returns null, and that becomes
		    // BusinessException x0000007.
		    strSql += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Append_Game_Inst where AGIId=@AGIId";
				    sp.Add("AGIId", SqlDbType.BigInt).Value = model.AGIId;
                DBHelper.RebuildParameter(sp);
			//判断当前版本是否是最新版本
			object obj= AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(), sp);
            if (obj == null)
            {
                throw new BusinessException("x0000007");
            }
			
						// Version is refreshed to the stored value plus one, ready for the next
						// Update.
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
            // Deletes by key with a bound parameter. Zero affected rows, meaning no row had that
            // key, raises BusinessException x0000006.
            strSql.Append("delete TB_Append_Game_Inst where AGIId=@id ");
				        IDbParameters sp = AdoTemplate.CreateDbParameters();
		    sp.Add("id",SqlDbType.BigInt).Value =id;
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
        public TB_Append_Game_Inst GetModel(long id)
        {
            StringBuilder strSql=new StringBuilder();
            // The id is inlined as a number. DefaultIfEmpty(null) makes a missing row return null,
            // while Single throws if more than one row matches.
            strSql.Append(" select AGIId,AGIPositionX,AGIPositionY,AGId,Version+1 as Version,ClassName" + " from TB_Append_Game_Inst where AGIId= "+id); 
            Database database = DBHelper.CreateDataBase("");
			DataAccessor<TB_Append_Game_Inst> da = GetDataAccessor(strSql);
            return da.Execute().DefaultIfEmpty(null).Single();
        }

        /// <summary>
        /// 根据where条件,删除数据
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // where 1=2 matches nothing, so only rows satisfying strWhere are deleted. The
            // parentheses stop an or inside strWhere from combining with the 1=2 term. A null or
            // empty strWhere returns before any SQL runs, so no call here deletes rows without a
            // filter.
            strSql.Append("delete TB_Append_Game_Inst where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
                return;
            // The affected-row count is not checked, so a filter that matches nothing ends without
            // an error, unlike DeleteById.
            int rowsAffected = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }
       

        #endregion  影响了传入参数的方法
	}
}
