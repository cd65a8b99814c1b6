/*
 * Reads and writes rows of the TB_Res table through Spring.NET's AdoTemplate. It lists rows,
 * fetches one row, inserts, updates, and deletes by id or by condition. Writes include ResName and
 * ResDesc only when they are non-null. Add reads back both the generated ResId and the stored
 * ClassName, and Update and DeleteById throw BusinessException when no row is affected.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Spring.Data.Core;
using Spring.Data.Common;
using System.Text;
using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using SeldaLio.T1.Exception;

namespace SeldaLio.T1.DAL
{
	/// <summary>
	/// 资源关系
	/// </summary>
	public partial class TB_ResDAL:AdoDaoSupport,ITB_ResDAL
	{

		#region 数据库访问属性
		private static Microsoft.Practices.EnterpriseLibrary.Data.Database _DatabaseModel;

		/// <summary>
		/// Created lazily on first read and kept in a static field, so every instance of this class
		/// shares the same database object and any assignment replaces it for all of them.
		/// </summary>
		public Microsoft.Practices.EnterpriseLibrary.Data.Database DatabaseModel
		{
			get
			{
				if (_DatabaseModel == null)
				{
					_DatabaseModel = DBHelper.CreateDataBase("");
				}
				return _DatabaseModel;
			}
			set
			{
				_DatabaseModel = value;
			}
		}

		private static string AppendInsertParameter(string valueSql, string parameterName)
		{
			return string.IsNullOrEmpty(valueSql) ? "@" + parameterName : valueSql + ",@" + parameterName;
		}
		#endregion

		#region 基本方法

		#region  GetList
		/// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<TB_Res> GetList(string strLockStr , string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // strLockStr follows the table name directly, and Vesion is returned as the stored
            // value plus one.
            strSql.Append(" select ResId,ResName,ResDesc,Vesion+1 as Vesion,ClassName from TB_Res " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }

            DataAccessor<TB_Res> dataAccessor = GetDataAccessor(strSql);
            List<TB_Res> list = dataAccessor.Execute().ToList();
            return list;
        }
		#endregion

		#region  Add
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public TB_Res Add(TB_Res model)
		{
		    string strPartOfColumnSql = "";
            string strPartOfValueSql = "";
            IDbParameters param = AdoTemplate.CreateDbParameters();

			// ResName is bound as NVarChar and ResDesc as NText. If ResName is null and ResDesc is
			// set, the lists hold only ResDesc and @ResDesc.
			if (model.ResName != null)
            {
			    strPartOfColumnSql = DBHelper.BuildInsertColumnSql(strPartOfColumnSql, "ResName");
                strPartOfValueSql = AppendInsertParameter(strPartOfValueSql, "ResName");
                param.Add("ResName", SqlDbType.NVarChar).Value = model.ResName;
			}
			if (model.ResDesc != null)
            {
			    strPartOfColumnSql = DBHelper.BuildInsertColumnSql(strPartOfColumnSql, "ResDesc");
                strPartOfValueSql = AppendInsertParameter(strPartOfValueSql, "ResDesc");
                param.Add("ResDesc", SqlDbType.NText).Value = model.ResDesc;
			}
			
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Res (");
            strSql.Append(strPartOfColumnSql);
            strSql.Append(" )");

            strSql.Append(" values (" + strPartOfValueSql + ") ");

            string getIdentityStr = "";
            if (string.IsNullOrEmpty(getIdentityStr))
            {
                getIdentityStr += " select @@Identity as ID ";
            }


            // getIdentityStr is never empty at this point, so the else branch runs. The select
            // becomes "select @@Identity as ID , ClassName as ClassName from TB_Res where
            // ResId=(select @@Identity)".
            if (string.IsNullOrEmpty(getIdentityStr)){
                getIdentityStr += " select ClassName as ClassName";
            }
            else
            {
                getIdentityStr += " , ClassName as ClassName";
            }
            if (!string.IsNullOrEmpty(getIdentityStr.Trim()))
                getIdentityStr += " from TB_Res where ResId=(select @@Identity)";

            strSql.Append(getIdentityStr);
            DBHelper.RebuildParameter(param);
            DataTable dataTable = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), param).Tables[0];
            if (dataTable == null)
            {
                throw new BusinessException("x0000007");
            }
            int Id = Convert.ToInt32(dataTable.Rows[0]["ID"]);
            model.ResId = Id;

            // ClassName is not part of the insert, so the value stored for the new row is read
            // back and copied onto the model alongside ResId.
            string className = Convert.ToString(dataTable.Rows[0]["ClassName"]);
            model.ClassName = className;
			return model;
		}
		#endregion

		#region  Update
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_Res Update(TB_Res model)
        {
            IDbParameters param = AdoTemplate.CreateDbParameters();
            string strPartOfSql = "";

            string strMasterSql = "Update TB_Res set ";

			// Only ResName and ResDesc can be set here, and each only when non-null, so ClassName
			// and Vesion are never written by Update.
			if (model.ResName != null)
            {
			    strPartOfSql = DBHelper.BuildUpdateSql(strPartOfSql, "ResName = @ResName");
			    param.Add("ResName", SqlDbType.NVarChar).Value = model.ResName; // 资源名称 
			    
			}
			if (model.ResDesc != null)
            {
			    strPartOfSql = DBHelper.BuildUpdateSql(strPartOfSql, "ResDesc = @ResDesc");
			    param.Add("ResDesc", SqlDbType.NText).Value = model.ResDesc; // 描述 
			    
			}
			
			strPartOfSql = strMasterSql + strPartOfSql;
			
			strPartOfSql += " where ResId=@ResId  ";
				    param.Add("ResId", SqlDbType.Int).Value = model.ResId; // 资源ID 
			    
			
			DBHelper.RebuildParameter(param);
			
			// A row count of zero means no row has this ResId, and it is raised as
			// BusinessException.
			int rev=AdoTemplate.ExecuteNonQuery(CommandType.Text, strPartOfSql, param);
			if (rev == 0)
            {
			    
				throw new BusinessException("x0000006");
			    
			}
			return model;
					 
        }

		#endregion

		#region  DeleteById
		/// <summary>
		/// 删除指定数据
		/// </summary>
		public void DeleteById(long id)
		{
			StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_Res where ResId=@id ");

            IDbParameters param = AdoTemplate.CreateDbParameters();
	                // The long id is bound as an Int parameter, and zero deleted rows raises
	                // BusinessException.
	                param.Add("id", SqlDbType.Int).Value = id;
			
			DBHelper.RebuildParameter(param);
			
			int rev=AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), param);
			if (rev == 0)
            {
				throw new BusinessException("x0000006");
			}
		}
		#endregion

		#region  GetModel
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public TB_Res GetModel(long id)
		{
			
			StringBuilder strSql = new StringBuilder();
			strSql.Append(" select ResId,ResName,ResDesc,Vesion+1 as Vesion,ClassName from TB_Res where ResId= "+id);
			

			Database database = DBHelper.CreateDataBase("");
            DataAccessor<TB_Res> dataAccessor = GetDataAccessor(strSql);
            // Returns null when no row matches. Single throws InvalidOperationException if more
            // than one row is returned.
            TB_Res model = dataAccessor.Execute().DefaultIfEmpty(null).Single();
			return model;
		}
		#endregion
		
		#region DeleteByWhere
		/// <summary>
		/// 指定条件删除
		/// </summary>
		public void DeleteByWhere(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// The always-false 1=2 means only the caller's condition selects rows. A null or empty
			// strWhere returns before any SQL runs, so nothing is deleted.
			strSql.Append("delete TB_Res where 1=2 ");
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" or ("+strWhere+")");
			}else{
				return;
			}
			
			// The affected row count is not checked, so a condition that matches no rows completes
			// without error.
			int rev=AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
		}
		#endregion
		
		#endregion
	}
}
