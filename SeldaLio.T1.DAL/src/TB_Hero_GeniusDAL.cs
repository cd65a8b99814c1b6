/*
 * Reads, inserts, updates and deletes TB_Hero_Genius rows by building SQL Server text at run time
 * and running it through the inherited AdoTemplate or GetDataAccessor. Reads return the stored
 * Version plus one, and Update matches a row only where Version+1 equals the model's Version, so
 * the model must carry a value obtained from a read, Add or an earlier Update. Add and Update send
 * only the non-null HGName and HGDes as NVarChar parameters. Add writes the generated HGId and
 * Version back into the given model, and Update writes back the refreshed Version.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Spring.Data.Core;
using Spring.Data.Common;
using System.Linq;
using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using System.Text;

namespace SeldaLio.T1.DAL
{
	///<summary>
	///数据访问类:TB_Hero_GeniusDAL
	///</summary>
	public partial class TB_Hero_GeniusDAL : AdoDaoSupport, ITB_Hero_GeniusDAL
	{
		
		/// <summary>
		/// Microsoft.Practices.EnterpriseLibrary数据连接对象
		/// </summary>
		private static Database _DatabaseModel;
		/// <summary>
		/// 获取或设置Microsoft.Practices.EnterpriseLibrary数据连接对象
		/// </summary>
		public Database DatabaseModel
		{
			get
			{
				// Static field: the first get on any instance creates the shared database object,
				// and later gets on every instance reuse it.
				if (_DatabaseModel == null)
				{
					_DatabaseModel = DBHelper.CreateDataBase("");
				}
				return _DatabaseModel;
			}
			set
			{
				// Assigning here changes the object seen by all instances of this class.
				_DatabaseModel = value;
			}
		}


		#region TB_Hero_Genius成员    
		/// <summary>
        /// 根据sql语句获取EtityList
        /// </summary>
        /// <returns>EntityIList</returns>
		public IList<TB_Hero_Genius> GetList(string strLockStr,string strWhere)
		{
			// strLockStr is placed right after the table name, and strWhere is raw SQL appended
			// after " where ". With a null or empty strWhere, every row is returned. Version is
			// the stored value plus one.
			StringBuilder strSql = new StringBuilder();
			//sql语句开头 外模式
            strSql.Append(" select HGId,HGName,HGDes,Version+1 as Version from TB_Hero_Genius " + strLockStr);//内模式
			// 查询条件
			if ( !string.IsNullOrEmpty(strWhere) )
			{
				strSql.Append(" where " + strWhere );
			}
			
            var result = GetDataAccessor(strSql).Execute().ToList<TB_Hero_Genius>();

			return result;
		}
		/// <summary>
		/// 添加TB_Hero_Genius表
		/// </summary>
        /// <param name="model">TB_Hero_GeniusModel实体类</param>
		/// <returns>带有主键值和Version的实体类</returns>
		public TB_Hero_Genius Add(TB_Hero_Genius model)
		{
	    	// HGId is never inserted, because the key is taken from @@Identity afterwards. Only
	    	// the non-null name and description fields are added.
	    	string strColumnSql ="";
			string strValueSql ="";
			//数据访问辅助类
            IDbParameters parameters = this.AdoTemplate.CreateDbParameters();

            if (model.HGName != null)
			{
				strColumnSql = DBHelper.BuildInsertColumnSql(strColumnSql, "HGName" );
				strValueSql = BuildInsertParameterSql(strValueSql, "HGName");
				parameters.Add("HGName", SqlDbType.NVarChar).Value = model.HGName;
            }
			if (model.HGDes != null)
			{
				strColumnSql = DBHelper.BuildInsertColumnSql(strColumnSql, "HGDes" );
				strValueSql = BuildInsertParameterSql(strValueSql, "HGDes");
				parameters.Add("HGDes", SqlDbType.NVarChar).Value = model.HGDes;
            }
			//组装Sql
			StringBuilder strSql = new StringBuilder();
			strSql.Append(" insert into TB_Hero_Genius (");
			strSql.Append(strColumnSql);
			strSql.Append(" )");
			strSql.Append(" values (" + strValueSql + ") ");
			// The first test always holds on the empty string and the second takes its else
			// branch. The tail becomes one select of @@Identity as ID and Version+1 as Version
			// from the row whose HGId equals @@Identity, run in the same batch after the insert.
			string sqlRvPKV="";
			//检查是否有返回主键
            if (string.IsNullOrEmpty(sqlRvPKV))
                sqlRvPKV += " select @@Identity as ID ";
            if (string.IsNullOrEmpty(sqlRvPKV))
                sqlRvPKV += " select Version+1 as Version";
            else
                sqlRvPKV += " ,  Version+1 as Version ";
            if (!string.IsNullOrEmpty(sqlRvPKV.Trim()))
                sqlRvPKV += " from TB_Hero_Genius where HGId=(select @@Identity)";
            strSql.Append(sqlRvPKV);
			//返回主键
			DBHelper.RebuildParameter(parameters);
			// The insert yields no result set, so the select's output is Tables[0].
			DataSet dsRvPK = AdoTemplate.DataSetCreate(
				System.Data.CommandType.Text,
				strSql.ToString(),
				parameters
			);
            DataTable dtbRVPK = dsRvPK.Tables[0];
			if (dtbRVPK == null)
			{
				throw new SeldaLio.T1.Exception.BusinessException("x0000007");
			}
            // Rows[0] assumes the select found the new row. Its ID and Version are written into
            // the passed-in model, which is returned.
            int ID = Convert.ToInt32(dtbRVPK.Rows[0]["ID"]);

            model.HGId = ID;

            //赋给Version
            int IntVersion = Convert.ToInt32(dtbRVPK.Rows[0]["Version"]);
            model.Version = IntVersion;

			return model;
		}
		/// <summary>
		/// 更新TB_Hero_Genius表
		/// </summary>
        /// <param name="model">TB_Hero_GeniusModel实体类</param>
		/// <returns>带有新Version的实体类</returns>
		public TB_Hero_Genius Update(TB_Hero_Genius model)
		{
			
			//数据访问辅助类
            IDbParameters parameters = this.AdoTemplate.CreateDbParameters();


			// Null fields are skipped, so they keep their stored values.
			string strSql ="";

			StringBuilder strUSql = new StringBuilder();
			strUSql.Append("Update TB_Hero_Genius set ");

			if (model.HGName != null)
			{
				strSql = DBHelper.BuildUpdateSql(strSql, "HGName = @HGName");
				parameters.Add("HGName", SqlDbType.NVarChar).Value = model.HGName;
			}
			if (model.HGDes != null)
			{
				strSql = DBHelper.BuildUpdateSql(strSql, "HGDes = @HGDes");
				parameters.Add("HGDes", SqlDbType.NVarChar).Value = model.HGDes;
			}

            strUSql.Append(strSql);
            // Example: a stored Version of 7 is read back as 8. An Update carrying 8 matches while
            // the stored value is still 7. When nothing matches, @@ROWCOUNT is 0, the trailing
            // select is skipped and ExecuteScalar yields null.
            strUSql.Append(" where HGId=@HGId" );
            // 用Version做为ID的防并发操作
            strUSql.Append("    and Version+1= " + model.Version);
            // 返回系统后台新Version 
            strUSql.Append(" if @@ROWCOUNT > 0 select Version+1 as Version from TB_Hero_Genius where HGId=@HGId");
			parameters.Add("HGId", SqlDbType.Int).Value = model.HGId;
			DBHelper.RebuildParameter(parameters);
            Object obj_Version = AdoTemplate.ExecuteScalar(System.Data.CommandType.Text, strUSql.ToString(), parameters);

            // Null means the HGId was not found or its Version no longer matched, and both cases
            // throw x0000007.
            if (obj_Version == null)
			{
				throw new SeldaLio.T1.Exception.BusinessException("x0000007");
			}
            int IntVersion = Convert.ToInt32(obj_Version);
            // The model returned carries the Version to send on its next Update.
            model.Version = IntVersion;
            return model;
		}


        /// <summary>
        /// 根据主键删除TB_Hero_Genius表一条记录
        /// </summary>
        /// <param name="id">TB_Hero_GeniusId</param>
        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_Hero_Genius where HGId=@id ");
            //数据访问辅助类
            IDbParameters parameters = this.AdoTemplate.CreateDbParameters();
            parameters.Add("id", SqlDbType.Int).Value = id;
            //组装参数
            DBHelper.RebuildParameter(parameters);
            int rows = AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, strSql.ToString(), parameters);
            // If no row with that HGId existed, zero rows are affected and x0000006 is thrown.
            if (rows == 0)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }
        }

		/// <summary>
        /// 根据主键获得数据实体
        /// </summary>
        /// <param name="id">TB_Hero_GeniusId</param>
        /// <returns>TB_Hero_GeniusModel实体类</returns>
		public TB_Hero_Genius GetModel(long id)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select HGId,HGName,HGDes,Version+1 as Version from TB_Hero_Genius where HGId= " + id);

            Database db = DBHelper.CreateDataBase("");
            // An empty result becomes null through DefaultIfEmpty, while more than one row makes
            // Single throw.
            var entity = GetDataAccessor(strSql).Execute().DefaultIfEmpty(null).Single<TB_Hero_Genius>();

            return entity;
        }

		/// <summary>
		/// 从指定列中删除多条数据
		/// </summary>
		/// <param name="strWhere">删除条件，不包含where</param>
		public void DeleteByWhere(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			// where 1=2 alone matches nothing, so the or-ed strWhere decides which rows go. An
			// empty or null strWhere returns before any SQL runs.
			strSql.Append("delete TB_Hero_Genius where 1=2 ");
			if ( !string.IsNullOrEmpty(strWhere) )
			{
				strSql.Append(" or (" + strWhere + ")");
			}
            else
            {
                return;
            }
            int ret = AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, strSql.ToString());

		}
		#endregion

		private static string BuildInsertParameterSql(string strValueSql, string strParameterName)
		{
			return string.IsNullOrEmpty(strValueSql) ? "@" + strParameterName : strValueSql + ",@" + strParameterName;
		}
	}
}
