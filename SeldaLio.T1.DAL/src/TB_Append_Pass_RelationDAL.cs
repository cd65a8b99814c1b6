/*
 * Reads, inserts, updates and deletes TB_Append_Pass_Relation rows by building SQL Server text at
 * run time and running it through the inherited AdoTemplate or GetDataAccessor. Reads return the
 * stored Version plus one. Update expects that same incremented value in the model and matches the
 * row only where Version+1 equals it, so an entity to update should come from GetList, GetModel,
 * Add or an earlier Update. Add and Update send only the non-null fields, each as a typed
 * parameter, and write the generated key, Version and ClassName back into the model they were
 * given. Failed writes surface as BusinessException codes.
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
	///数据访问类:TB_Append_Pass_RelationDAL
	///</summary>
	public partial class TB_Append_Pass_RelationDAL : AdoDaoSupport, ITB_Append_Pass_RelationDAL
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
				// The field is static, so the first get on any instance creates the database
				// object and every instance of this class then shares it.
				if (_DatabaseModel == null)
				{
					_DatabaseModel = DBHelper.CreateDataBase("");
				}
				return _DatabaseModel;
			}
			set
			{
				// Setting replaces the shared object for all instances, not just this one.
				_DatabaseModel = value;
			}
		}


		#region TB_Append_Pass_Relation成员    
		/// <summary>
        /// 根据sql语句获取EtityList
        /// </summary>
        /// <returns>EntityIList</returns>
		public IList<TB_Append_Pass_Relation> GetList(string strLockStr,string strWhere)
		{
			// The text is the column list, then strLockStr placed directly after the table name,
			// then an optional where clause. strWhere is raw SQL without the where keyword, and a
			// null or empty one selects every row. For example, with an empty strLockStr, strWhere
			// "AGId=3" gives "... from TB_Append_Pass_Relation  where AGId=3". Version comes back
			// as stored value plus one, the form Update later compares against.
			StringBuilder strSql = new StringBuilder();
			//sql语句开头 外模式
            strSql.Append(" select RelationID,AGId,PassName,PassDes,MapX,MapY,KeyV,Version+1 as Version,ClassName from TB_Append_Pass_Relation " + strLockStr);//内模式
			// 查询条件
			if ( !string.IsNullOrEmpty(strWhere) )
			{
				strSql.Append(" where " + strWhere );
			}
			
            var result = GetDataAccessor(strSql).Execute().ToList<TB_Append_Pass_Relation>();

			return result;
		}
		/// <summary>
		/// 添加TB_Append_Pass_Relation表
		/// </summary>
        /// <param name="model">TB_Append_Pass_RelationModel实体类</param>
		/// <returns>带有主键值、Version和ClassName的实体类</returns>
		public TB_Append_Pass_Relation Add(TB_Append_Pass_Relation model)
		{
	    	// Column and placeholder lists grow side by side, one entry per non-null field, so
	    	// their order always matches. A field left null is left out of the insert entirely.
	    	string strColumnSql ="";
			string strValueSql ="";
			//数据访问辅助类
            IDbParameters parameters = this.AdoTemplate.CreateDbParameters();

            if (model.AGId != null)
			{
				strColumnSql = DBHelper.BuildInsertColumnSql(strColumnSql, "AGId" );
				strValueSql = BuildInsertParameterSql(strValueSql, "AGId");
				// AGId, MapX and MapY go as Int parameters and the text fields as NVarChar, so
				// field values never enter the SQL text itself.
				parameters.Add("AGId", SqlDbType.Int).Value = model.AGId;
            }
			if (model.PassName != null)
			{
				strColumnSql = DBHelper.BuildInsertColumnSql(strColumnSql, "PassName" );
				strValueSql = BuildInsertParameterSql(strValueSql, "PassName");
				parameters.Add("PassName", SqlDbType.NVarChar).Value = model.PassName;
            }
			if (model.PassDes != null)
			{
				strColumnSql = DBHelper.BuildInsertColumnSql(strColumnSql, "PassDes" );
				strValueSql = BuildInsertParameterSql(strValueSql, "PassDes");
				parameters.Add("PassDes", SqlDbType.NVarChar).Value = model.PassDes;
            }
			if (model.MapX != null)
			{
				strColumnSql = DBHelper.BuildInsertColumnSql(strColumnSql, "MapX" );
				strValueSql = BuildInsertParameterSql(strValueSql, "MapX");
				parameters.Add("MapX", SqlDbType.Int).Value = model.MapX;
            }
			if (model.MapY != null)
			{
				strColumnSql = DBHelper.BuildInsertColumnSql(strColumnSql, "MapY" );
				strValueSql = BuildInsertParameterSql(strValueSql, "MapY");
				parameters.Add("MapY", SqlDbType.Int).Value = model.MapY;
            }
			if (model.KeyV != null)
			{
				strColumnSql = DBHelper.BuildInsertColumnSql(strColumnSql, "KeyV" );
				strValueSql = BuildInsertParameterSql(strValueSql, "KeyV");
				parameters.Add("KeyV", SqlDbType.NVarChar).Value = model.KeyV;
            }
			//组装Sql
			StringBuilder strSql = new StringBuilder();
			strSql.Append(" insert into TB_Append_Pass_Relation (");
			strSql.Append(strColumnSql);
			strSql.Append(" )");
			strSql.Append(" values (" + strValueSql + ") ");
			// Starting from the empty string, the first test always holds and the later ones take
			// their else branches. The tail therefore becomes a single select of @@Identity as ID,
			// Version+1 as Version and ClassName from the row whose RelationID equals @@Identity,
			// run in the same batch right after the insert.
			string sqlRvPKV="";
			//检查是否有返回主键
            if (string.IsNullOrEmpty(sqlRvPKV))
                sqlRvPKV += " select @@Identity as ID ";
            if (string.IsNullOrEmpty(sqlRvPKV))
                sqlRvPKV += " select Version+1 as Version";
            else
                sqlRvPKV += " ,  Version+1 as Version ";
            if (string.IsNullOrEmpty(sqlRvPKV))
                sqlRvPKV += " select ClassName as ClassName";
            else
                sqlRvPKV += " , ClassName as ClassName";
            if (!string.IsNullOrEmpty(sqlRvPKV.Trim()))
                sqlRvPKV += " from TB_Append_Pass_Relation where RelationID=(select @@Identity)";
            strSql.Append(sqlRvPKV);
			//返回主键
			DBHelper.RebuildParameter(parameters);
			// The insert returns no result set, so the select's output is the first table in the
			// returned DataSet.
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
            // Rows[0] assumes the select found the new row. ID, Version and ClassName are copied
            // from it into the model that was passed in, and that same object is returned.
            int ID = Convert.ToInt32(dtbRVPK.Rows[0]["ID"]);

            model.RelationID = ID;

            //赋给Version
            int IntVersion = Convert.ToInt32(dtbRVPK.Rows[0]["Version"]);
            model.Version = IntVersion;
            string strClassName = Convert.ToString(dtbRVPK.Rows[0]["ClassName"]);
            model.ClassName = strClassName;
			return model;
		}
		/// <summary>
		/// 更新TB_Append_Pass_Relation表
		/// </summary>
        /// <param name="model">TB_Append_Pass_RelationModel实体类</param>
		/// <returns>带有新Version的实体类</returns>
		public TB_Append_Pass_Relation Update(TB_Append_Pass_Relation model)
		{
			
			//数据访问辅助类
            IDbParameters parameters = this.AdoTemplate.CreateDbParameters();


			// Only non-null fields go into the set list, so a null on the model leaves that column
			// unchanged rather than clearing it.
			string strSql ="";

			StringBuilder strUSql = new StringBuilder();
			strUSql.Append("Update TB_Append_Pass_Relation set ");

			if (model.AGId != null)
			{
				strSql = DBHelper.BuildUpdateSql(strSql, "AGId = @AGId");
				parameters.Add("AGId", SqlDbType.Int).Value = model.AGId;
			}
			if (model.PassName != null)
			{
				strSql = DBHelper.BuildUpdateSql(strSql, "PassName = @PassName");
				parameters.Add("PassName", SqlDbType.NVarChar).Value = model.PassName;
			}
			if (model.PassDes != null)
			{
				strSql = DBHelper.BuildUpdateSql(strSql, "PassDes = @PassDes");
				parameters.Add("PassDes", SqlDbType.NVarChar).Value = model.PassDes;
			}
			if (model.MapX != null)
			{
				strSql = DBHelper.BuildUpdateSql(strSql, "MapX = @MapX");
				parameters.Add("MapX", SqlDbType.Int).Value = model.MapX;
			}
			if (model.MapY != null)
			{
				strSql = DBHelper.BuildUpdateSql(strSql, "MapY = @MapY");
				parameters.Add("MapY", SqlDbType.Int).Value = model.MapY;
			}
			if (model.KeyV != null)
			{
				strSql = DBHelper.BuildUpdateSql(strSql, "KeyV = @KeyV");
				parameters.Add("KeyV", SqlDbType.NVarChar).Value = model.KeyV;
			}

            strUSql.Append(strSql);
            // Optimistic check: model.Version holds the read value Version+1. With a stored
            // Version of 4 the model carries 5, and the row matches only while the stored value is
            // still 4. If it no longer matches, nothing is updated, @@ROWCOUNT is 0 and no select
            // runs.
            strUSql.Append(" where RelationID=@RelationID" );
            // 用Version做为ID的防并发操作
            strUSql.Append("    and Version+1= " + model.Version);
            // 返回系统后台新Version 
            strUSql.Append(" if @@ROWCOUNT > 0 select Version+1 as Version from TB_Append_Pass_Relation where RelationID=@RelationID");
			parameters.Add("RelationID", SqlDbType.Int).Value = model.RelationID;
			DBHelper.RebuildParameter(parameters);
            // The scalar is the Version+1 read back after the update, or null when no row matched.
            Object obj_Version = AdoTemplate.ExecuteScalar(System.Data.CommandType.Text, strUSql.ToString(), parameters);

            // Null covers both a missing RelationID and a Version mismatch, and both are reported
            // as x0000007.
            if (obj_Version == null)
			{
				throw new SeldaLio.T1.Exception.BusinessException("x0000007");
			}
            int IntVersion = Convert.ToInt32(obj_Version);
            // The caller should keep the returned model, since its Version is the value the next
            // Update will be compared against.
            model.Version = IntVersion;
            return model;
		}


        /// <summary>
        /// 根据主键删除TB_Append_Pass_Relation表一条记录
        /// </summary>
        /// <param name="id">TB_Append_Pass_RelationId</param>
        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_Append_Pass_Relation where RelationID=@id ");
            //数据访问辅助类
            IDbParameters parameters = this.AdoTemplate.CreateDbParameters();
            parameters.Add("id", SqlDbType.Int).Value = id;
            //组装参数
            DBHelper.RebuildParameter(parameters);
            int rows = AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, strSql.ToString(), parameters);
            // Zero affected rows, meaning no row had that RelationID, throws x0000006 instead of
            // returning silently.
            if (rows == 0)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }
        }

		/// <summary>
        /// 根据主键获得数据实体
        /// </summary>
        /// <param name="id">TB_Append_Pass_RelationId</param>
        /// <returns>TB_Append_Pass_RelationModel实体类</returns>
		public TB_Append_Pass_Relation GetModel(long id)
		{
            StringBuilder strSql = new StringBuilder();
            // The id is written into the text as a number. The columns, including Version+1, are
            // the same as in GetList.
            strSql.Append(" select RelationID,AGId,PassName,PassDes,MapX,MapY,KeyV,Version+1 as Version,ClassName from TB_Append_Pass_Relation where RelationID= " + id);

            Database db = DBHelper.CreateDataBase("");
            // DefaultIfEmpty(null) makes a missing row return null rather than throw, while Single
            // still throws if more than one row comes back.
            var entity = GetDataAccessor(strSql).Execute().DefaultIfEmpty(null).Single<TB_Append_Pass_Relation>();

            return entity;
        }

		/// <summary>
		/// 从指定列中删除多条数据
		/// </summary>
		/// <param name="strWhere">删除条件，不包含where</param>
		public void DeleteByWhere(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			// The text starts from where 1=2, which matches nothing, and the condition is or-ed
			// onto it, so only rows matching strWhere are deleted. For strWhere "AGId=3" the text
			// becomes "delete TB_Append_Pass_Relation where 1=2  or (AGId=3)". A null or empty
			// strWhere returns before any SQL is run.
			strSql.Append("delete TB_Append_Pass_Relation where 1=2 ");
			if ( !string.IsNullOrEmpty(strWhere) )
			{
				strSql.Append(" or (" + strWhere + ")");
			}
            else
            {
                return;
            }
            // Deleting no rows is not treated as an error here, unlike DeleteById.
            int ret = AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, strSql.ToString());

		}
		#endregion

		private static string BuildInsertParameterSql(string strValueSql, string strParameterName)
		{
			return string.IsNullOrEmpty(strValueSql) ? "@" + strParameterName : strValueSql + ",@" + strParameterName;
		}
	}
}
