/*
 * Reads and writes TB_Pass_Material rows through the AdoTemplate inherited from AdoDaoSupport and
 * maps them to TB_Pass_Material models. Every read returns the stored Version plus one, and Add
 * and Update hand back that same shifted value. A model fetched by GetList or GetModel can
 * therefore go straight to Update, whose where clause compares it with Version+1. Add and Update
 * send only the model fields that are non-null, building the column text and the named parameters
 * side by side. Update and DeleteById throw a BusinessException when no row is affected, and
 * GetModel returns null when nothing matches.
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
	/// 游戏的关卡中的私密物品数据访问
	/// </summary>
	public partial class TB_Pass_MaterialDAL : AdoDaoSupport, ITB_Pass_MaterialDAL
	{
        /// <summary>
        /// 数据库
        /// </summary>
        private static Database _DatabaseModel;
        /// <summary>
        /// Creates the Database lazily on first read through DBHelper.CreateDataBase with an empty
        /// name. The backing field is static, so every TB_Pass_MaterialDAL object shares one
        /// instance, and the setter replaces it for all of them.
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
		/// 得到游戏的关卡中的私密物品列表
		/// </summary>
        public IList<TB_Pass_Material> GetList(string strLockStr,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// strLockStr goes right after the table name and before any where clause, so it must
			// be text that is valid at that position; a null or empty value adds nothing. Version
			// comes back shifted by one, e.g. a stored 4 is returned as 5.
			strSql.Append(" select ID,PassId,GroupID,MIId,Num,XPoint,YPoint,WalkPoint,MinStopTIme,MaxStopTIme,KeyV,Version+1 as Version,ClassName from TB_Pass_Material "+strLockStr);
			// strWhere is a bare condition without the where keyword; if it is null or empty,
			// every row is selected.
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where " + strWhere);
			}
			// ToList runs the accessor's query to completion, so the caller gets a finished list
			// of mapped rows.
			DataAccessor<TB_Pass_Material> data = GetDataAccessor(strSql);
            return data.Execute().ToList();
		}
		
		/// <summary>
		/// 增加游戏的关卡中的私密物品
		/// </summary>
		public  TB_Pass_Material Add(TB_Pass_Material model)
		{
			var strColumn = "";
			var strValue = "";
			var dbPara = AdoTemplate.CreateDbParameters();
            // Each non-null field adds its column name, a matching @name placeholder and a typed
            // parameter, all in the same order, so the column list and the values list stay
            // aligned. Null fields are left out of the insert and left to the database, e.g. with
            // only PassId and Num set, values becomes "@PassId,@Num".
            if (model.PassId != null)
			{
				strColumn = DBHelper.BuildInsertColumnSql(strColumn, "PassId");
                strValue = BuildInsertParameterSql(strValue, "PassId");
				dbPara.Add("PassId",System.Data.SqlDbType.Int).Value = model.PassId;
			}
            if (model.GroupID != null)
			{
				strColumn = DBHelper.BuildInsertColumnSql(strColumn, "GroupID");
                strValue = BuildInsertParameterSql(strValue, "GroupID");
				dbPara.Add("GroupID",System.Data.SqlDbType.Int).Value = model.GroupID;
			}
            if (model.MIId != null)
			{
				strColumn = DBHelper.BuildInsertColumnSql(strColumn, "MIId");
                strValue = BuildInsertParameterSql(strValue, "MIId");
				dbPara.Add("MIId",System.Data.SqlDbType.Int).Value = model.MIId;
			}
            if (model.Num != null)
			{
				strColumn = DBHelper.BuildInsertColumnSql(strColumn, "Num");
                strValue = BuildInsertParameterSql(strValue, "Num");
				dbPara.Add("Num",System.Data.SqlDbType.Int).Value = model.Num;
			}
            if (model.XPoint != null)
			{
				strColumn = DBHelper.BuildInsertColumnSql(strColumn, "XPoint");
                strValue = BuildInsertParameterSql(strValue, "XPoint");
				dbPara.Add("XPoint",System.Data.SqlDbType.Int).Value = model.XPoint;
			}
            if (model.YPoint != null)
			{
				strColumn = DBHelper.BuildInsertColumnSql(strColumn, "YPoint");
                strValue = BuildInsertParameterSql(strValue, "YPoint");
				dbPara.Add("YPoint",System.Data.SqlDbType.Int).Value = model.YPoint;
			}
            if (model.WalkPoint != null)
			{
				strColumn = DBHelper.BuildInsertColumnSql(strColumn, "WalkPoint");
                strValue = BuildInsertParameterSql(strValue, "WalkPoint");
				dbPara.Add("WalkPoint",System.Data.SqlDbType.NVarChar).Value = model.WalkPoint;
			}
            if (model.MinStopTIme != null)
			{
				strColumn = DBHelper.BuildInsertColumnSql(strColumn, "MinStopTIme");
                strValue = BuildInsertParameterSql(strValue, "MinStopTIme");
				dbPara.Add("MinStopTIme",System.Data.SqlDbType.Int).Value = model.MinStopTIme;
			}
            if (model.MaxStopTIme != null)
			{
				strColumn = DBHelper.BuildInsertColumnSql(strColumn, "MaxStopTIme");
                strValue = BuildInsertParameterSql(strValue, "MaxStopTIme");
				dbPara.Add("MaxStopTIme",System.Data.SqlDbType.Int).Value = model.MaxStopTIme;
			}
            if (model.KeyV != null)
			{
				strColumn = DBHelper.BuildInsertColumnSql(strColumn, "KeyV");
                strValue = BuildInsertParameterSql(strValue, "KeyV");
				dbPara.Add("KeyV",System.Data.SqlDbType.VarChar).Value = model.KeyV;
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" insert into TB_Pass_Material (");
			strSql.Append(strColumn);
			strSql.Append(" )");
			strSql.Append(" values ("+strValue+") ");
			// strReturnSql starts empty, so the first test always adds the ID select and the next
			// two always take the comma branch. The result amounts to "select @@Identity as ID,
			// Version+1 as Version, ClassName as ClassName from TB_Pass_Material where ID=(select
			// @@Identity)", which reads the new row back in the same batch as the insert.
			var strReturnSql = "";
			if (string.IsNullOrEmpty(strReturnSql)){strReturnSql+=" select @@Identity as ID ";};
            if (string.IsNullOrEmpty(strReturnSql)){ strReturnSql+=" select Version+1 as Version"; } else{ strReturnSql+=" ,  Version+1 as Version "; }
            if (string.IsNullOrEmpty(strReturnSql)){ strReturnSql+=" select ClassName as ClassName"; } else{ strReturnSql+=" , ClassName as ClassName"; }
			if (!string.IsNullOrEmpty(strReturnSql.Trim()))strReturnSql+=" from TB_Pass_Material where ID=(select @@Identity)";
			strSql.Append(strReturnSql);
			// Runs on the finished parameter set just before execution, as every parameterised
			// write in this class does.
			DBHelper.RebuildParameter(dbPara);
            // The insert and the follow-up select run as one command, and the select's result is
            // the first table of the returned DataSet.
            DataTable dt= AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), dbPara).Tables[0];
            if (dt == null)
            {
                throw new Exception.BusinessException("x0000007");
            }
			// The returned row supplies the database-assigned ID, the shifted Version and
			// ClassName, none of which the insert takes from the model.
			var Id=Convert.ToInt32(dt.Rows[0]["ID"]);
			model.ID=Id;
			var Version=Convert.ToInt32(dt.Rows[0]["Version"]);
			model.Version=Version;
			var ClassName=Convert.ToString(dt.Rows[0]["ClassName"]);
			model.ClassName=ClassName;
			
			return model;
		}
		/// <summary>
		/// 更新游戏的关卡中的私密物品
		/// </summary>
		public TB_Pass_Material Update(TB_Pass_Material model)
		{
			// Only non-null fields are written, each as "col = @col", and null fields keep their
			// stored values. The where clause needs both the ID and a stored Version+1 equal to
			// model.Version, which is the value every read in this class hands out.
			var dbPara = AdoTemplate.CreateDbParameters();
            var strColumn = "";
			StringBuilder strSql=new StringBuilder();
			strSql.Append("Update TB_Pass_Material set ");
            if (model.PassId != null)
			{
				strColumn = DBHelper.BuildUpdateSql(strColumn, "PassId = @PassId");
				dbPara.Add("PassId",System.Data.SqlDbType.Int).Value = model.PassId;
			}
            if (model.GroupID != null)
			{
				strColumn = DBHelper.BuildUpdateSql(strColumn, "GroupID = @GroupID");
				dbPara.Add("GroupID",System.Data.SqlDbType.Int).Value = model.GroupID;
			}
            if (model.MIId != null)
			{
				strColumn = DBHelper.BuildUpdateSql(strColumn, "MIId = @MIId");
				dbPara.Add("MIId",System.Data.SqlDbType.Int).Value = model.MIId;
			}
            if (model.Num != null)
			{
				strColumn = DBHelper.BuildUpdateSql(strColumn, "Num = @Num");
				dbPara.Add("Num",System.Data.SqlDbType.Int).Value = model.Num;
			}
            if (model.XPoint != null)
			{
				strColumn = DBHelper.BuildUpdateSql(strColumn, "XPoint = @XPoint");
				dbPara.Add("XPoint",System.Data.SqlDbType.Int).Value = model.XPoint;
			}
            if (model.YPoint != null)
			{
				strColumn = DBHelper.BuildUpdateSql(strColumn, "YPoint = @YPoint");
				dbPara.Add("YPoint",System.Data.SqlDbType.Int).Value = model.YPoint;
			}
            if (model.WalkPoint != null)
			{
				strColumn = DBHelper.BuildUpdateSql(strColumn, "WalkPoint = @WalkPoint");
				dbPara.Add("WalkPoint",System.Data.SqlDbType.NVarChar).Value = model.WalkPoint;
			}
            if (model.MinStopTIme != null)
			{
				strColumn = DBHelper.BuildUpdateSql(strColumn, "MinStopTIme = @MinStopTIme");
				dbPara.Add("MinStopTIme",System.Data.SqlDbType.Int).Value = model.MinStopTIme;
			}
            if (model.MaxStopTIme != null)
			{
				strColumn = DBHelper.BuildUpdateSql(strColumn, "MaxStopTIme = @MaxStopTIme");
				dbPara.Add("MaxStopTIme",System.Data.SqlDbType.Int).Value = model.MaxStopTIme;
			}
            if (model.KeyV != null)
			{
				strColumn = DBHelper.BuildUpdateSql(strColumn, "KeyV = @KeyV");
				dbPara.Add("KeyV",System.Data.SqlDbType.VarChar).Value = model.KeyV;
			}
			strSql.Append(strColumn);
			// model.Version is concatenated as a number. With a stored Version of 4, a caller
			// holding 5 matches, while one holding a stale 4 does not.
			strSql.Append(" where ID=@ID    and Version+1= "+model.Version);
			// If the update touched a row, the same batch selects the new Version+1 as the scalar
			// result. If it touched none, no select runs and ExecuteScalar yields null, which
			// becomes BusinessException x0000007 below.
			strSql.Append(" if @@ROWCOUNT>0 select Version+1 as Version from TB_Pass_Material where ID=@ID");
			// @ID is added after the SET parameters, and its placeholder serves both the where
			// clause and the follow-up select.
			dbPara.Add("ID", System.Data.SqlDbType.Int).Value =model.ID;

			DBHelper.RebuildParameter(dbPara);
            var Version = AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(),dbPara);
            if (Version == null)
            {
                throw new Exception.BusinessException("x0000007");
            }
            // The model is updated in place and returned, so the caller holds the new version for
            // its next Update.
            model.Version = Convert.ToInt32(Version);
			
			return model;
		}

		
		/// <summary>
		/// 删除游戏的关卡中的私密物品
		/// </summary>
		public void DeleteById(long id)
		{
			
			// Deletes by primary key through a parameter. ExecuteNonQuery returns the number of
			// affected rows, and zero, meaning no such ID, raises BusinessException x0000006.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete TB_Pass_Material where ID=@id ");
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
		/// 得到游戏的关卡中的私密物品一个对象实体
		/// </summary>
		public TB_Pass_Material GetModel(long id)
		{
			
			// id is a long, so concatenating it adds only digits. DefaultIfEmpty(null) makes
			// Single return null when no row matches, but Single still throws if more than one row
			// comes back.
			StringBuilder strSql=new StringBuilder();			
			strSql.Append(" select ID,PassId,GroupID,MIId,Num,XPoint,YPoint,WalkPoint,MinStopTIme,MaxStopTIme,KeyV,Version+1 as Version,ClassName from TB_Pass_Material ");
			strSql.Append(" where ID= "+id);
            var db = DBHelper.CreateDataBase("");
			DataAccessor<TB_Pass_Material> data =GetDataAccessor(strSql); 
			return data.Execute().DefaultIfEmpty(null).Single();
		}
		/// <summary>
		/// 按条件删除数据
		/// </summary>
		public void DeleteByWhere(string strWhere)
		{
			// The fixed, always-false condition 1=2 means only rows matching strWhere are deleted.
			// A null or empty strWhere returns before anything runs, so the whole table is never
			// deleted. The affected count is not checked, so a condition that matches nothing
			// raises no error.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete TB_Pass_Material where 1=2 ");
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
