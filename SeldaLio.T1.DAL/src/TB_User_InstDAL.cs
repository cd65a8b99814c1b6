/*
 * Reads and writes rows of the TB_User_Inst table as TB_User_Inst models through Spring's
 * AdoTemplate. Add and Update build their column lists at run time from only the model properties
 * that are not null, binding each one as a typed parameter, so a partly filled model touches only
 * those columns. Every read hands back the Version column as stored Version+1, and Update changes
 * a row only when that value equals the model's Version, throwing BusinessException x0000007 when
 * no row matches. GetList and DeleteByWhere append caller-written condition text to the SQL, while
 * GetModel and DeleteById find a row by UID.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Spring.Data.Common;
using Spring.Data.Core;
namespace SeldaLio.T1.DAL
{ 
	/// <summary>
	/// TB_User_InstDAL数据访问实现
	/// </summary>
    public partial class TB_User_InstDAL : AdoDaoSupport, ITB_User_InstDAL
    {
		//无连接池开关数据库对象
		private static Database _DatabaseModel;
		/// <summary>
		/// Static backing field, so one Database object is shared by every instance of this class
		/// and by every thread that reads it.
		/// </summary>
		public Database DatabaseModel
		{
			get { 
			// Lazy creation: the first read with no value set calls DBHelper.CreateDataBase("")
			// and caches the result, and later reads return the cached object. A value assigned
			// through the setter replaces it for all instances.
			return _DatabaseModel == null ? _DatabaseModel = DBHelper.CreateDataBase("") : _DatabaseModel;			
			}
			set { _DatabaseModel = value; }
		}
		 /// <summary>
		/// 获得数据列表
		/// </summary>
        public IList<TB_User_Inst> GetList(string strLockStr, string strWhere)
        {
		    // Every listed column is read, but Version comes back as Version+1. Update compares
		    // against that same offset, so a model read here can be passed straight to Update.
		    StringBuilder strSql = new StringBuilder();
            // strLockStr goes right after the table name and before any where clause, so an empty
            // string simply reads the table.
            strSql.Append(" select UID,NGUserId,USex,UName,CountryId,ULevel,URank,UPrestige,NextRankNeedPrestige,UExp,NextLevelNeedExp,UnionId,UWarExp,UArenaExp,UGameMoney,UGiftMoney,UPhysique,UKnowLedge,USapience,UCharm,UFare,UCommand,UStuday,ULeading,MaxHeroNum,MaxFreeHeroNum,RegDate,LastLoginTime,IsStop,StopTime,UserInfo,LastRequestTime,LogNum,Version+1 as Version,ClassName from TB_User_Inst " + strLockStr );
            // A null or empty strWhere adds no where clause, and all rows are returned.
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is raw SQL text, not a parameter. Callers write the full condition, for
                // example "UID=5".
                strSql.Append(" where " + strWhere);
            }
            // GetDataAccessor runs the built text and maps each row to a TB_User_Inst. ToList
            // reads every result before returning, so the caller gets a complete list.
            DataAccessor<TB_User_Inst> query = GetDataAccessor(strSql);
            var list =query.Execute().ToList();
            return list;
        } 
         /// <summary>
         /// 添加一条数据
         /// </summary>
        public TB_User_Inst Add(TB_User_Inst model)
        {
            // strSql1 collects the column names and strSql2 the matching parameter placeholders.
            // Both lists grow in the same order, so the n-th column lines up with the n-th value.
            string strSql1="";
			string strSql2="";
			// Each included column adds one parameter named after it. The SQL refers to the same
			// name with an @ prefix, so the names in both places must match exactly.
			IDbParameters parameters = AdoTemplate.CreateDbParameters();//创建参数数据格式
			// A null property is left out of the insert entirely, so the database fills that
			// column as it would for any omitted column. At least one property must be non-null,
			// otherwise the column and value lists stay empty.
			if (model.NGUserId != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "NGUserId");
				strSql2 = AppendInsertValue(strSql2, "@NGUserId");
				parameters.Add("NGUserId",SqlDbType.NVarChar).Value = model.NGUserId;
			}
			if (model.USex != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "USex");
				strSql2 = AppendInsertValue(strSql2, "@USex");
				parameters.Add("USex",SqlDbType.NChar).Value = model.USex;
			}
			if (model.UName != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "UName");
				strSql2 = AppendInsertValue(strSql2, "@UName");
				parameters.Add("UName",SqlDbType.NVarChar).Value = model.UName;
			}
			if (model.CountryId != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "CountryId");
				strSql2 = AppendInsertValue(strSql2, "@CountryId");
				parameters.Add("CountryId",SqlDbType.Int).Value = model.CountryId;
			}
			if (model.ULevel != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "ULevel");
				strSql2 = AppendInsertValue(strSql2, "@ULevel");
				parameters.Add("ULevel",SqlDbType.Int).Value = model.ULevel;
			}
			if (model.URank != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "URank");
				strSql2 = AppendInsertValue(strSql2, "@URank");
				parameters.Add("URank",SqlDbType.Int).Value = model.URank;
			}
			if (model.UPrestige != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "UPrestige");
				strSql2 = AppendInsertValue(strSql2, "@UPrestige");
				parameters.Add("UPrestige",SqlDbType.Int).Value = model.UPrestige;
			}
			if (model.NextRankNeedPrestige != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "NextRankNeedPrestige");
				strSql2 = AppendInsertValue(strSql2, "@NextRankNeedPrestige");
				parameters.Add("NextRankNeedPrestige",SqlDbType.Int).Value = model.NextRankNeedPrestige;
			}
			if (model.UExp != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "UExp");
				strSql2 = AppendInsertValue(strSql2, "@UExp");
				parameters.Add("UExp",SqlDbType.Int).Value = model.UExp;
			}
			if (model.NextLevelNeedExp != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "NextLevelNeedExp");
				strSql2 = AppendInsertValue(strSql2, "@NextLevelNeedExp");
				parameters.Add("NextLevelNeedExp",SqlDbType.Int).Value = model.NextLevelNeedExp;
			}
			if (model.UnionId != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "UnionId");
				strSql2 = AppendInsertValue(strSql2, "@UnionId");
				parameters.Add("UnionId",SqlDbType.Int).Value = model.UnionId;
			}
			if (model.UWarExp != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "UWarExp");
				strSql2 = AppendInsertValue(strSql2, "@UWarExp");
				parameters.Add("UWarExp",SqlDbType.Int).Value = model.UWarExp;
			}
			if (model.UArenaExp != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "UArenaExp");
				strSql2 = AppendInsertValue(strSql2, "@UArenaExp");
				parameters.Add("UArenaExp",SqlDbType.Int).Value = model.UArenaExp;
			}
			if (model.UGameMoney != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "UGameMoney");
				strSql2 = AppendInsertValue(strSql2, "@UGameMoney");
				parameters.Add("UGameMoney",SqlDbType.Int).Value = model.UGameMoney;
			}
			if (model.UGiftMoney != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "UGiftMoney");
				strSql2 = AppendInsertValue(strSql2, "@UGiftMoney");
				parameters.Add("UGiftMoney",SqlDbType.Int).Value = model.UGiftMoney;
			}
			if (model.UPhysique != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "UPhysique");
				strSql2 = AppendInsertValue(strSql2, "@UPhysique");
				parameters.Add("UPhysique",SqlDbType.Int).Value = model.UPhysique;
			}
			if (model.UKnowLedge != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "UKnowLedge");
				strSql2 = AppendInsertValue(strSql2, "@UKnowLedge");
				parameters.Add("UKnowLedge",SqlDbType.Int).Value = model.UKnowLedge;
			}
			if (model.USapience != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "USapience");
				strSql2 = AppendInsertValue(strSql2, "@USapience");
				parameters.Add("USapience",SqlDbType.Int).Value = model.USapience;
			}
			if (model.UCharm != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "UCharm");
				strSql2 = AppendInsertValue(strSql2, "@UCharm");
				parameters.Add("UCharm",SqlDbType.Int).Value = model.UCharm;
			}
			if (model.UFare != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "UFare");
				strSql2 = AppendInsertValue(strSql2, "@UFare");
				parameters.Add("UFare",SqlDbType.Int).Value = model.UFare;
			}
			if (model.UCommand != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "UCommand");
				strSql2 = AppendInsertValue(strSql2, "@UCommand");
				parameters.Add("UCommand",SqlDbType.Int).Value = model.UCommand;
			}
			if (model.UStuday != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "UStuday");
				strSql2 = AppendInsertValue(strSql2, "@UStuday");
				parameters.Add("UStuday",SqlDbType.Int).Value = model.UStuday;
			}
			if (model.ULeading != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "ULeading");
				strSql2 = AppendInsertValue(strSql2, "@ULeading");
				parameters.Add("ULeading",SqlDbType.Int).Value = model.ULeading;
			}
			if (model.MaxHeroNum != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "MaxHeroNum");
				strSql2 = AppendInsertValue(strSql2, "@MaxHeroNum");
				parameters.Add("MaxHeroNum",SqlDbType.Int).Value = model.MaxHeroNum;
			}
			if (model.MaxFreeHeroNum != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "MaxFreeHeroNum");
				strSql2 = AppendInsertValue(strSql2, "@MaxFreeHeroNum");
				parameters.Add("MaxFreeHeroNum",SqlDbType.Int).Value = model.MaxFreeHeroNum;
			}
			if (model.RegDate != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "RegDate");
				strSql2 = AppendInsertValue(strSql2, "@RegDate");
				parameters.Add("RegDate",SqlDbType.DateTime).Value = model.RegDate;
			}
			if (model.LastLoginTime != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "LastLoginTime");
				strSql2 = AppendInsertValue(strSql2, "@LastLoginTime");
				parameters.Add("LastLoginTime",SqlDbType.DateTime).Value = model.LastLoginTime;
			}
			if (model.IsStop != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "IsStop");
				strSql2 = AppendInsertValue(strSql2, "@IsStop");
				parameters.Add("IsStop",SqlDbType.Char).Value = model.IsStop;
			}
			if (model.StopTime != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "StopTime");
				strSql2 = AppendInsertValue(strSql2, "@StopTime");
				parameters.Add("StopTime",SqlDbType.DateTime).Value = model.StopTime;
			}
			if (model.UserInfo != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "UserInfo");
				strSql2 = AppendInsertValue(strSql2, "@UserInfo");
				parameters.Add("UserInfo",SqlDbType.NVarChar).Value = model.UserInfo;
			}
			if (model.LastRequestTime != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "LastRequestTime");
				strSql2 = AppendInsertValue(strSql2, "@LastRequestTime");
				parameters.Add("LastRequestTime",SqlDbType.DateTime).Value = model.LastRequestTime;
			}
			if (model.LogNum != null)
			{
				strSql1 = DBHelper.BuildInsertColumnSql(strSql1, "LogNum");
				strSql2 = AppendInsertValue(strSql2, "@LogNum");
				parameters.Add("LogNum",SqlDbType.Int).Value = model.LogNum;
			}
			
			// With only NGUserId and UName set, this produces " insert into TB_User_Inst (" + the
			// column list + " ) values (@NGUserId,@UName) ". The values list comes from
			// AppendInsertValue.
			StringBuilder strSql = new StringBuilder();
			strSql.Append(" insert into TB_User_Inst (");
			strSql.Append(strSql1);
			strSql.Append(" )");
			strSql.Append(" values (" + strSql2 + ") ");
			// returnstr starts empty, so the first branch always adds the identity select. The
			// later branches then add with commas, ending as " select @@Identity as ID  ,
			// Version+1 as Version  , ClassName as ClassName from TB_User_Inst where UID=(select
			// @@Identity)".
			string returnstr = "";
            if (returnstr.Trim() == "")
            {
                returnstr += " select @@Identity as ID ";
            }
			if (returnstr.Trim() == "")
            {
                returnstr += " select Version+1 as Version";
            }
            else
            {
                returnstr += " ,  Version+1 as Version ";
            }
			if (returnstr.Trim() == "")
            {
                returnstr += " select ClassName as ClassName";
            }
            else
            {
                returnstr += " , ClassName as ClassName";
            }
			
            // The follow-up select runs in the same batch right after the insert, so @@Identity is
            // the identity value that insert produced. That value is used both as the returned ID
            // and to find the new row.
            if (returnstr.Trim() != "") returnstr += " from TB_User_Inst where UID=(select @@Identity)";
            strSql.Append(returnstr);
            DBHelper.RebuildParameter(parameters);
            // The insert and the select go to the server as one text command, and the first result
            // table holds the single row read back.
            DataSet ds = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), parameters);
            DataTable dt = ds.Tables[0];
            // BusinessException x0000007 is raised here if no first table comes back.
            if (dt == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }

            // Row 0 of the read-back supplies the new UID, the offset Version and ClassName. Each
            // value is copied onto the model passed in, and that same object is returned.
            int TUID = Convert.ToInt32(dt.Rows[0]["ID"]);
            model.UID = TUID;
		    int TVersion = Convert.ToInt32(dt.Rows[0]["Version"]);
            model.Version = TVersion;
		    string TClassName = Convert.ToString(dt.Rows[0]["ClassName"]);
            model.ClassName = TClassName;
			return model;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
		public TB_User_Inst Update(TB_User_Inst model)
		{
            // Parameters are created in the same order as the SET fragments. UID is added last,
            // after all the optional columns.
            IDbParameters parameters = AdoTemplate.CreateDbParameters();//创建参数数据格式
			string strSql1="";
            // The SET list is built only from non-null properties, and DBHelper.BuildUpdateSql
            // joins each "Column = @Column" fragment onto the text gathered so far. At least one
            // property must be set, or nothing follows "set".
            string strSql = "Update TB_User_Inst set ";
			// A null property means "leave this column as it is", not "store NULL", so Update can
			// change a single field without rewriting the others.
			if (model.NGUserId != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "NGUserId = @NGUserId");
				parameters.Add("NGUserId",SqlDbType.NVarChar).Value = model.NGUserId;
			}
			if (model.USex != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "USex = @USex");
				parameters.Add("USex",SqlDbType.NChar).Value = model.USex;
			}
			if (model.UName != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "UName = @UName");
				parameters.Add("UName",SqlDbType.NVarChar).Value = model.UName;
			}
			if (model.CountryId != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "CountryId = @CountryId");
				parameters.Add("CountryId",SqlDbType.Int).Value = model.CountryId;
			}
			if (model.ULevel != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "ULevel = @ULevel");
				parameters.Add("ULevel",SqlDbType.Int).Value = model.ULevel;
			}
			if (model.URank != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "URank = @URank");
				parameters.Add("URank",SqlDbType.Int).Value = model.URank;
			}
			if (model.UPrestige != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "UPrestige = @UPrestige");
				parameters.Add("UPrestige",SqlDbType.Int).Value = model.UPrestige;
			}
			if (model.NextRankNeedPrestige != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "NextRankNeedPrestige = @NextRankNeedPrestige");
				parameters.Add("NextRankNeedPrestige",SqlDbType.Int).Value = model.NextRankNeedPrestige;
			}
			if (model.UExp != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "UExp = @UExp");
				parameters.Add("UExp",SqlDbType.Int).Value = model.UExp;
			}
			if (model.NextLevelNeedExp != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "NextLevelNeedExp = @NextLevelNeedExp");
				parameters.Add("NextLevelNeedExp",SqlDbType.Int).Value = model.NextLevelNeedExp;
			}
			if (model.UnionId != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "UnionId = @UnionId");
				parameters.Add("UnionId",SqlDbType.Int).Value = model.UnionId;
			}
			if (model.UWarExp != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "UWarExp = @UWarExp");
				parameters.Add("UWarExp",SqlDbType.Int).Value = model.UWarExp;
			}
			if (model.UArenaExp != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "UArenaExp = @UArenaExp");
				parameters.Add("UArenaExp",SqlDbType.Int).Value = model.UArenaExp;
			}
			if (model.UGameMoney != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "UGameMoney = @UGameMoney");
				parameters.Add("UGameMoney",SqlDbType.Int).Value = model.UGameMoney;
			}
			if (model.UGiftMoney != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "UGiftMoney = @UGiftMoney");
				parameters.Add("UGiftMoney",SqlDbType.Int).Value = model.UGiftMoney;
			}
			if (model.UPhysique != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "UPhysique = @UPhysique");
				parameters.Add("UPhysique",SqlDbType.Int).Value = model.UPhysique;
			}
			if (model.UKnowLedge != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "UKnowLedge = @UKnowLedge");
				parameters.Add("UKnowLedge",SqlDbType.Int).Value = model.UKnowLedge;
			}
			if (model.USapience != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "USapience = @USapience");
				parameters.Add("USapience",SqlDbType.Int).Value = model.USapience;
			}
			if (model.UCharm != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "UCharm = @UCharm");
				parameters.Add("UCharm",SqlDbType.Int).Value = model.UCharm;
			}
			if (model.UFare != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "UFare = @UFare");
				parameters.Add("UFare",SqlDbType.Int).Value = model.UFare;
			}
			if (model.UCommand != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "UCommand = @UCommand");
				parameters.Add("UCommand",SqlDbType.Int).Value = model.UCommand;
			}
			if (model.UStuday != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "UStuday = @UStuday");
				parameters.Add("UStuday",SqlDbType.Int).Value = model.UStuday;
			}
			if (model.ULeading != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "ULeading = @ULeading");
				parameters.Add("ULeading",SqlDbType.Int).Value = model.ULeading;
			}
			if (model.MaxHeroNum != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "MaxHeroNum = @MaxHeroNum");
				parameters.Add("MaxHeroNum",SqlDbType.Int).Value = model.MaxHeroNum;
			}
			if (model.MaxFreeHeroNum != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "MaxFreeHeroNum = @MaxFreeHeroNum");
				parameters.Add("MaxFreeHeroNum",SqlDbType.Int).Value = model.MaxFreeHeroNum;
			}
			if (model.RegDate != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "RegDate = @RegDate");
				parameters.Add("RegDate",SqlDbType.DateTime).Value = model.RegDate;
			}
			if (model.LastLoginTime != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "LastLoginTime = @LastLoginTime");
				parameters.Add("LastLoginTime",SqlDbType.DateTime).Value = model.LastLoginTime;
			}
			if (model.IsStop != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "IsStop = @IsStop");
				parameters.Add("IsStop",SqlDbType.Char).Value = model.IsStop;
			}
			if (model.StopTime != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "StopTime = @StopTime");
				parameters.Add("StopTime",SqlDbType.DateTime).Value = model.StopTime;
			}
			if (model.UserInfo != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "UserInfo = @UserInfo");
				parameters.Add("UserInfo",SqlDbType.NVarChar).Value = model.UserInfo;
			}
			if (model.LastRequestTime != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "LastRequestTime = @LastRequestTime");
				parameters.Add("LastRequestTime",SqlDbType.DateTime).Value = model.LastRequestTime;
			}
			if (model.LogNum != null)
			{
				strSql1 = DBHelper.BuildUpdateSql(strSql1, "LogNum = @LogNum");
				parameters.Add("LogNum",SqlDbType.Int).Value = model.LogNum;
			}
			
			// The SET fragments are appended right after "Update TB_User_Inst set ", and the where
			// clause follows them.
			strSql += strSql1;

			// Optimistic check against the offset Version the model carries. If the row was read
			// with stored Version 4, model.Version is 5, and the row matches only while 4+1 = 5
			// still holds. If the stored Version has since changed, no row is updated.
			strSql += " where UID=@UID    and Version+1= " +model.Version; 
            // The select runs only when the update touched a row. The scalar result is therefore
            // that row's current Version+1 on success, and no value when nothing matched.
            strSql += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_User_Inst where UID=@UID";
			// UID is bound as BigInt, matching the long id used by DeleteById and GetModel.
			parameters.Add("UID",SqlDbType.BigInt).Value = model.UID;
			DBHelper.RebuildParameter(parameters);
			 // ExecuteScalar returns the first column of the first row from the trailing select,
			 // which is the row's Version+1.
			 Object  Val = AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(), parameters);
			// A null result means the UID was not found or the Version check failed. Both cases
			// raise x0000007, and the model is left unchanged.
			if (Val == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            // The model gets the freshly read offset Version, so it can be passed to Update again
            // without a new read.
            int TVersion = Convert.ToInt32(Val);
            model.Version = TVersion;
            return model;
		}
		  /// <summary>
        /// 根据UID删除一条数据
        /// </summary>
        public void DeleteById(long id)
        {
            // Deletes at most the row whose UID equals id, using a bound BigInt parameter.
            StringBuilder strSql = new StringBuilder();
			 strSql.Append("delete TB_User_Inst where UID=@id ");
			 IDbParameters parameters = AdoTemplate.CreateDbParameters();//创建参数数据格式
			parameters.Add("id",SqlDbType.BigInt).Value = id;
			DBHelper.RebuildParameter(parameters);
            // ExecuteNonQuery returns the number of rows the delete affected.
            int rows = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(),parameters);
             // Zero affected rows, meaning no row had that UID, is reported as BusinessException
             // x0000006 instead of passing silently.
             if(rows == 0)
            {
               throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }
           
        }		 
		 		 /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TB_User_Inst GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
			
            // Same column list and Version+1 offset as GetList, filtered to one UID. The id is a
            // long, so it is written into the text as digits.
            strSql
			.Append(" select UID,NGUserId,USex,UName,CountryId,ULevel,URank,UPrestige,NextRankNeedPrestige,UExp,NextLevelNeedExp,UnionId,UWarExp,UArenaExp,UGameMoney,UGiftMoney,UPhysique,UKnowLedge,USapience,UCharm,UFare,UCommand,UStuday,ULeading,MaxHeroNum,MaxFreeHeroNum,RegDate,LastLoginTime,IsStop,StopTime,UserInfo,LastRequestTime,LogNum,Version+1 as Version,ClassName from TB_User_Inst where UID= " + id);
			 Database databaseModel = DBHelper.CreateDataBase("");
             DataAccessor<TB_User_Inst> query = GetDataAccessor(strSql);
             // DefaultIfEmpty(null) turns an empty result into a single null, so a missing UID
             // returns null. Single still throws InvalidOperationException if more than one row
             // shares the UID.
             TB_User_Inst model = query.Execute().DefaultIfEmpty(null).Single();

            return model;
        }
		/// <summary>
        /// 根据strWhere删除数据。
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The base condition 1=2 is never true, so rows are deleted only when the appended
            // condition matches them.
            strSql.Append("delete TB_User_Inst where 1=2 ");
            // strWhere is raw SQL text wrapped in parentheses. For example, "UnionId=3" becomes
            // "where 1=2  or (UnionId=3)".
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty strWhere returns before any SQL runs, so an empty filter never
                // deletes the whole table.
                return;
            }
            int rows = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }

        private static string AppendInsertValue(string values, string parameterName)
        {
            return string.IsNullOrEmpty(values) ? parameterName : values + "," + parameterName;
        }
		 
    }
}
