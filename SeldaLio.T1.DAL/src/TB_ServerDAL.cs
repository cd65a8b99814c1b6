/*
 * Reads and writes TB_Server rows (ID, ServerName, ServerIP, Version) through the inherited
 * AdoTemplate. Reads return the stored Version plus one. Update succeeds only when the model
 * carries that same shifted value, and it returns the next one for further updates. Add and Update
 * send only whichever of ServerName and ServerIP are non-null.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using Spring.Data.Core;

using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace SeldaLio.T1.DAL
{
	/// <summary>
	/// 数据访问
	/// </summary>
	public partial class TB_ServerDAL : AdoDaoSupport, ITB_ServerDAL
	{
        /// <summary>
        /// 数据库
        /// </summary>
        private static Database _DatabaseModel;
        /// <summary>
        /// A shared static Database, created on first get through DBHelper.CreateDataBase with an
        /// empty name; the setter replaces it for all instances.
        /// </summary>
        public Database DatabaseModel
        {
            get
            {
                if (_DatabaseModel == null)
                {
                    _DatabaseModel = DBHelper.CreateDataBase("");
                }
                return _DatabaseModel;
            }
            set { _DatabaseModel = value; }
        }
		/// <summary>
		/// 得到列表
		/// </summary>
        public IList<TB_Server> GetList(string strLockStr,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// strLockStr sits between the table name and the optional where clause. strWhere is a
			// bare condition, and a null or empty value returns every row.
			strSql.Append(" select ID,ServerName,ServerIP,Version+1 as Version from TB_Server "+strLockStr);
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where " + strWhere);
			}
			DataAccessor<TB_Server> data = GetDataAccessor(strSql);
            return data.Execute().ToList();
		}
		
		/// <summary>
		/// 增加TB_Server
		/// </summary>
		public  TB_Server Add(TB_Server model)
		{
			var strColumn = "";
			var strValue = "";
			var dbPara = AdoTemplate.CreateDbParameters();
            // Only non-null values go into the insert, and the column and @placeholder lists grow
            // in step, e.g. with both set the values become "@ServerName,@ServerIP".
            if (model.ServerName != null)
			{
				strColumn = DBHelper.BuildInsertColumnSql(strColumn, "ServerName");
                strValue = BuildInsertParameterSql(strValue, "ServerName");
				dbPara.Add("ServerName",System.Data.SqlDbType.NVarChar).Value = model.ServerName;
			}
            if (model.ServerIP != null)
			{
				strColumn = DBHelper.BuildInsertColumnSql(strColumn, "ServerIP");
                strValue = BuildInsertParameterSql(strValue, "ServerIP");
				dbPara.Add("ServerIP",System.Data.SqlDbType.NVarChar).Value = model.ServerIP;
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" insert into TB_Server (");
			strSql.Append(strColumn);
			strSql.Append(" )");
			strSql.Append(" values ("+strValue+") ");
			var strReturnSql = "";
			// Because strReturnSql starts empty, this always yields the equivalent of "select
			// @@Identity as ID, Version+1 as Version from TB_Server where ID=(select @@Identity)".
			// Unlike the two material tables, no ClassName is read back.
			if (string.IsNullOrEmpty(strReturnSql)){strReturnSql+=" select @@Identity as ID ";};
            if (string.IsNullOrEmpty(strReturnSql)){ strReturnSql+=" select Version+1 as Version"; } else{ strReturnSql+=" ,  Version+1 as Version "; }
			if (!string.IsNullOrEmpty(strReturnSql.Trim()))strReturnSql+=" from TB_Server where ID=(select @@Identity)";
			strSql.Append(strReturnSql);
			DBHelper.RebuildParameter(dbPara);
            DataTable dt= AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), dbPara).Tables[0];
            if (dt == null)
            {
                throw new Exception.BusinessException("x0000007");
            }
			// The single returned row supplies the new ID and the shifted Version.
			var Id=Convert.ToInt32(dt.Rows[0]["ID"]);
			model.ID=Id;
			var Version=Convert.ToInt32(dt.Rows[0]["Version"]);
			model.Version=Version;
			
			return model;
		}
		/// <summary>
		/// 更新TB_Server
		/// </summary>
		public TB_Server Update(TB_Server model)
		{
			var dbPara = AdoTemplate.CreateDbParameters();
            var strColumn = "";
			StringBuilder strSql=new StringBuilder();
			strSql.Append("Update TB_Server set ");
            if (model.ServerName != null)
			{
				strColumn = DBHelper.BuildUpdateSql(strColumn, "ServerName = @ServerName");
				dbPara.Add("ServerName",System.Data.SqlDbType.NVarChar).Value = model.ServerName;
			}
            if (model.ServerIP != null)
			{
				strColumn = DBHelper.BuildUpdateSql(strColumn, "ServerIP = @ServerIP");
				dbPara.Add("ServerIP",System.Data.SqlDbType.NVarChar).Value = model.ServerIP;
			}
			strSql.Append(strColumn);
			// A row matches only if its Version+1 equals model.Version. If none matches,
			// @@ROWCOUNT is 0, nothing is selected, and the null scalar turns into
			// BusinessException x0000007.
			strSql.Append(" where ID=@ID    and Version+1= "+model.Version);
			strSql.Append(" if @@ROWCOUNT > 0 select Version+1 as Version from TB_Server where ID=@ID");
			dbPara.Add("ID", System.Data.SqlDbType.Int).Value =model.ID;

			DBHelper.RebuildParameter(dbPara);
            var Version = AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(),dbPara);
            if (Version == null)
            {
                throw new Exception.BusinessException("x0000007");
            }
            model.Version = Convert.ToInt32(Version);
			
			return model;
		}

		
		/// <summary>
		/// 删除TB_Server
		/// </summary>
		public void DeleteById(long id)
		{
			
			// If no row was deleted, meaning there was no such ID, BusinessException x0000006 is
			// raised.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete TB_Server where ID=@id ");
			var dbPara = AdoTemplate.CreateDbParameters();
			dbPara.Add("id", System.Data.SqlDbType.Int).Value = id;
			DBHelper.RebuildParameter(dbPara);
			var ret= AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(),dbPara);
            if (ret == 0)
            {
                throw new Exception.BusinessException("x0000006");
            }
		}


		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TB_Server GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();			
			strSql.Append(" select ID,ServerName,ServerIP,Version+1 as Version from TB_Server ");
			// id is numeric, so only digits are concatenated. The result is null when no row
			// matches and an exception when more than one does.
			strSql.Append(" where ID= "+id);
            var db = DBHelper.CreateDataBase("");
			DataAccessor<TB_Server> data =GetDataAccessor(strSql); 
			return data.Execute().DefaultIfEmpty(null).Single();
		}
		/// <summary>
		/// 按条件删除数据
		/// </summary>
		public void DeleteByWhere(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// With the always-false 1=2, only rows matching strWhere are removed, and an empty or
			// null strWhere skips the delete entirely.
			strSql.Append("delete TB_Server where 1=2 ");
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" or ("+strWhere+")");
			}
			else
			{
				return;
			}
			var ret= AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
		}

		private static string BuildInsertParameterSql(string strValue, string paramName)
		{
			return string.IsNullOrEmpty(strValue) ? "@" + paramName : strValue + ",@" + paramName;
		}
	}
}
