/*
 * Maps TB_Pass rows to TB_Pass models and back, using Spring's AdoTemplate for every query and
 * command. Reads return Version+1, and Update filters on PassId together with that offset Version.
 * A model whose Version no longer matches therefore updates nothing and raises BusinessException
 * x0000007. Add and Update include a column only when the matching model property is non-null, and
 * no column here is written unconditionally. Each also appends a select, so the same round trip
 * returns the new key, version and ClassName, or the new version.
 */
using System;
using System.Linq;
using System.Data;
using System.Text;
using System.Data.SqlClient;

using Spring.Data;
using Spring.Data.Common;
using Spring.Data.Core;

using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Collections.Generic;
using SeldaLio.T1.Model;
using SeldaLio.T1.IDAL;
namespace SeldaLio.T1.DAL
{
    /// <summary>
    /// 对象“TB_Pass”的数据访问层，提供基础的数据访问操作。
    /// </summary>
    public partial class TB_PassDAL : AdoDaoSupport, ITB_PassDAL
    {
        /// <summary>
        /// Static, so one Database object is shared across all TB_PassDAL instances, and assigning
        /// it through the setter replaces it for all of them.
        /// </summary>
        private static Database _DatabaseModel;  
        public Database DatabaseModel
        {   
            get
            {
                // DBHelper.CreateDataBase is called only when nothing has been set yet; later
                // reads reuse that object.
                if (_DatabaseModel == null)
                {
                     _DatabaseModel = DBHelper.CreateDataBase("");
                }
                return _DatabaseModel;
             }   
             set { _DatabaseModel = value; }
        }
        private static string AppendInsertValue(string values, string parameterName)
        {
            return string.IsNullOrEmpty(values) ? "@" + parameterName : values + ",@" + parameterName;
        }
        #region  接口方法
        #region  枚举查询列表
        /// <summary>
        /// 获取对象列表
        /// </summary>
        public IList<TB_Pass> GetList(string strLockStr,string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The select list covers every mapped column and shifts Version by one. Update matches
            // on the same shift, so a model from this list can be passed straight to Update.
            strSql.Append("select PassId,RelationID,AGId,MIId,PHId,IsMany,MinUserNum,MaxUserNum,IsWithPart,IsHide,Time,AttackNum,IsOpen,KeyV,FlexData,Version+1 as Version,ClassName ");
            // strLockStr is placed directly after the table name, ahead of any where clause; an
            // empty string adds nothing.
            strSql.Append(" from TB_Pass " + strLockStr);
            // Without a filter every TB_Pass row is returned; otherwise strWhere is used as SQL
            // text after where.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            DataAccessor<TB_Pass> accessor = GetDataAccessor(strSql);
            List<TB_Pass> results = accessor.Execute().ToList();
            return results;
        }
        #endregion
        #region Insert方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public TB_Pass Add( TB_Pass model )
        {

            #region 构造语句
            // One parameter is added per included column and named after it, so each @ marker in
            // the VALUES list resolves to its own value by name.
            IDbParameters mySqlParameters =((AdoAccessor)this.AdoTemplate).CreateDbParameters();
            string CommIDs = "";
            string CommIdValues = "";

            // Each nullable property is tested separately. A null skips its column, so the table
            // supplies that value instead of receiving an explicit NULL.
            if (model.RelationID != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "RelationID");
                   CommIdValues = AppendInsertValue(CommIdValues, "RelationID");
                   mySqlParameters.Add("RelationID", SqlDbType.Int).Value = model.RelationID;
            }
            if (model.AGId != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "AGId");
                   CommIdValues = AppendInsertValue(CommIdValues, "AGId");
                   mySqlParameters.Add("AGId", SqlDbType.Int).Value = model.AGId;
            }
            if (model.MIId != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "MIId");
                   CommIdValues = AppendInsertValue(CommIdValues, "MIId");
                   mySqlParameters.Add("MIId", SqlDbType.Int).Value = model.MIId;
            }
            if (model.PHId != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "PHId");
                   CommIdValues = AppendInsertValue(CommIdValues, "PHId");
                   mySqlParameters.Add("PHId", SqlDbType.Int).Value = model.PHId;
            }
            // IsMany, IsWithPart, IsHide and IsOpen are sent as NChar, KeyV as VarChar and
            // FlexData as NText, as declared by these Add calls.
            if (model.IsMany != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "IsMany");
                   CommIdValues = AppendInsertValue(CommIdValues, "IsMany");
                   mySqlParameters.Add("IsMany", SqlDbType.NChar).Value = model.IsMany;
            }
            if (model.MinUserNum != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "MinUserNum");
                   CommIdValues = AppendInsertValue(CommIdValues, "MinUserNum");
                   mySqlParameters.Add("MinUserNum", SqlDbType.Int).Value = model.MinUserNum;
            }
            if (model.MaxUserNum != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "MaxUserNum");
                   CommIdValues = AppendInsertValue(CommIdValues, "MaxUserNum");
                   mySqlParameters.Add("MaxUserNum", SqlDbType.Int).Value = model.MaxUserNum;
            }
            if (model.IsWithPart != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "IsWithPart");
                   CommIdValues = AppendInsertValue(CommIdValues, "IsWithPart");
                   mySqlParameters.Add("IsWithPart", SqlDbType.NChar).Value = model.IsWithPart;
            }
            if (model.IsHide != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "IsHide");
                   CommIdValues = AppendInsertValue(CommIdValues, "IsHide");
                   mySqlParameters.Add("IsHide", SqlDbType.NChar).Value = model.IsHide;
            }
            if (model.Time != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "Time");
                   CommIdValues = AppendInsertValue(CommIdValues, "Time");
                   mySqlParameters.Add("Time", SqlDbType.Int).Value = model.Time;
            }
            if (model.AttackNum != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "AttackNum");
                   CommIdValues = AppendInsertValue(CommIdValues, "AttackNum");
                   mySqlParameters.Add("AttackNum", SqlDbType.Int).Value = model.AttackNum;
            }
            if (model.IsOpen != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "IsOpen");
                   CommIdValues = AppendInsertValue(CommIdValues, "IsOpen");
                   mySqlParameters.Add("IsOpen", SqlDbType.NChar).Value = model.IsOpen;
            }
            if (model.KeyV != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "KeyV");
                   CommIdValues = AppendInsertValue(CommIdValues, "KeyV");
                   mySqlParameters.Add("KeyV", SqlDbType.VarChar).Value = model.KeyV;
            }
            // FlexData is the last optional column. If every property up to here was null, CommIDs
            // and CommIdValues are still empty, because nothing is added unconditionally.
            if (model.FlexData != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "FlexData");
                   CommIdValues = AppendInsertValue(CommIdValues, "FlexData");
                   mySqlParameters.Add("FlexData", SqlDbType.NText).Value = model.FlexData;
            }

            StringBuilder insertSql = new StringBuilder();
            insertSql.Append(" insert into TB_Pass (");
            insertSql.Append(CommIDs);
            insertSql.Append(" )");
            // Example with only RelationID and Time set: the value list is @RelationID,@Time, in
            // the same order as the columns DBHelper added.
            insertSql.Append(" values (" + CommIdValues + ") ");

            string getIdentitSql = "";


            // The read-back is appended to the insert text, so it runs in the same batch, where
            // @@Identity still refers to the PassId just generated.
            getIdentitSql += " select @@Identity as ID ";


            // The string already starts with the @@Identity select, so both tests take the comma
            // branches. The finished text is: select @@Identity as ID , Version+1 as Version ,
            // ClassName as ClassName from TB_Pass where PassId=(select @@Identity).
            if (string.IsNullOrEmpty(getIdentitSql))
                getIdentitSql += " select Version+1 as Version";
            else
                getIdentitSql += " ,  Version+1 as Version ";


            if (string.IsNullOrEmpty(getIdentitSql))
                getIdentitSql += " select ClassName as ClassName";
            else
                getIdentitSql += " , ClassName as ClassName";
            if (!string.IsNullOrEmpty(getIdentitSql.Trim()))
                getIdentitSql += " from TB_Pass where PassId=(select @@Identity)";
            insertSql.Append(getIdentitSql);
            DBHelper.RebuildParameter(mySqlParameters);
        
            #endregion
            #region 返回对象
            // The insert and the trailing select run as one command. Tables[0] is the select's
            // result set, since the insert returns none.
            DataTable returnTab = this.AdoTemplate.DataSetCreate(CommandType.Text, insertSql.ToString(), mySqlParameters).Tables[0];
            if (returnTab == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            // The new PassId, the offset Version and ClassName all come from the stored row, so
            // values the database supplied reach the caller. The model is updated in place and
            // returned.
            int insertId = Convert.ToInt32(returnTab.Rows[0]["ID"]);
            model.PassId = insertId;
            int maxVersion = Convert.ToInt32(returnTab.Rows[0]["Version"]);
            model.Version = maxVersion;
            string className = Convert.ToString(returnTab.Rows[0]["ClassName"]);
            model.ClassName = className;

            return model;
            #endregion
        }
        #endregion

        #region Update方法
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_Pass Update( TB_Pass model )
        {
            #region 构造语句
            // The SET list is assembled from non-null properties only, then wrapped with the table
            // prefix and the version-checked where clause.
            IDbParameters mySqlParameters =((AdoAccessor)this.AdoTemplate).CreateDbParameters();
            string ConnetStr = "";
            string commond = "Update TB_Pass set ";


            // A null property leaves its column unchanged rather than setting it to NULL, so a
            // partial model updates only the fields it carries.
            if (model.RelationID != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "RelationID" +" = @RelationID");
                    mySqlParameters.Add("RelationID", SqlDbType.Int).Value = model.RelationID;
            }
            if (model.AGId != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "AGId" +" = @AGId");
                    mySqlParameters.Add("AGId", SqlDbType.Int).Value = model.AGId;
            }
            if (model.MIId != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "MIId" +" = @MIId");
                    mySqlParameters.Add("MIId", SqlDbType.Int).Value = model.MIId;
            }
            if (model.PHId != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "PHId" +" = @PHId");
                    mySqlParameters.Add("PHId", SqlDbType.Int).Value = model.PHId;
            }
            if (model.IsMany != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "IsMany" +" = @IsMany");
                    mySqlParameters.Add("IsMany", SqlDbType.NChar).Value = model.IsMany;
            }
            if (model.MinUserNum != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "MinUserNum" +" = @MinUserNum");
                    mySqlParameters.Add("MinUserNum", SqlDbType.Int).Value = model.MinUserNum;
            }
            if (model.MaxUserNum != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "MaxUserNum" +" = @MaxUserNum");
                    mySqlParameters.Add("MaxUserNum", SqlDbType.Int).Value = model.MaxUserNum;
            }
            if (model.IsWithPart != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "IsWithPart" +" = @IsWithPart");
                    mySqlParameters.Add("IsWithPart", SqlDbType.NChar).Value = model.IsWithPart;
            }
            if (model.IsHide != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "IsHide" +" = @IsHide");
                    mySqlParameters.Add("IsHide", SqlDbType.NChar).Value = model.IsHide;
            }
            if (model.Time != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "Time" +" = @Time");
                    mySqlParameters.Add("Time", SqlDbType.Int).Value = model.Time;
            }
            if (model.AttackNum != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "AttackNum" +" = @AttackNum");
                    mySqlParameters.Add("AttackNum", SqlDbType.Int).Value = model.AttackNum;
            }
            if (model.IsOpen != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "IsOpen" +" = @IsOpen");
                    mySqlParameters.Add("IsOpen", SqlDbType.NChar).Value = model.IsOpen;
            }
            if (model.KeyV != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "KeyV" +" = @KeyV");
                    mySqlParameters.Add("KeyV", SqlDbType.VarChar).Value = model.KeyV;
            }
            if (model.FlexData != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "FlexData" +" = @FlexData");
                    mySqlParameters.Add("FlexData", SqlDbType.NText).Value = model.FlexData;
            }


            ConnetStr = commond + ConnetStr;

            // Example: a row stored with Version 7 reads back as 8. This Update matches only while
            // the row still holds 7, so a model carrying 8 succeeds and one carrying any other
            // value changes nothing.
            ConnetStr = ConnetStr + " where PassId=@PassId " + "   and Version+1= "+model.Version;
            // When the update matched, the select returns the row's Version+1 after the change.
            // When it matched nothing, @@ROWCOUNT is 0 and no result set is produced.
            ConnetStr = ConnetStr + " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Pass where PassId=@PassId";

            // The key is bound to @PassId, which both the where clause and the follow-up select
            // use.
            mySqlParameters.Add("PassId", SqlDbType.Int).Value = model.PassId;

            DBHelper.RebuildParameter(mySqlParameters);
            #endregion
            #region 返回对象
            // A null scalar means no row had this PassId with the expected Version, and it is
            // turned into BusinessException x0000007.
            var returnVersion = this.AdoTemplate.ExecuteScalar(CommandType.Text, ConnetStr.ToString(), mySqlParameters);
            if (returnVersion == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            // Storing the returned value lets the same model be passed to Update again without
            // re-reading it.
            int maxVersion = Convert.ToInt32(returnVersion);
            model.Version = maxVersion;
            return model;
            #endregion
        }
        #endregion


        #region  BasicMethod

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void DeleteById(long id)
        {
            #region 构造语句
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_Pass ");
            strSql.Append("where PassId=@id ");
            IDbParameters mySqlParameters =((AdoAccessor)this.AdoTemplate).CreateDbParameters();
            // The key is bound as a parameter here, whereas GetModel writes it into the SQL text.
            mySqlParameters.Add("id", SqlDbType.Int).Value = id;
            DBHelper.RebuildParameter(mySqlParameters);
            #endregion
            #region 返回对象
            int rows = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), mySqlParameters);
            // No matching PassId raises BusinessException x0000006; deletes apply no version
            // check.
            if (rows == 0)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }
            #endregion
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TB_Pass GetModel(long id)
        {
            #region 构造语句
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select PassId ");
            strSql.Append(" ,RelationID ");
            strSql.Append(" ,AGId ");
            strSql.Append(" ,MIId ");
            strSql.Append(" ,PHId ");
            strSql.Append(" ,IsMany ");
            strSql.Append(" ,MinUserNum ");
            strSql.Append(" ,MaxUserNum ");
            strSql.Append(" ,IsWithPart ");
            strSql.Append(" ,IsHide ");
            strSql.Append(" ,Time ");
            strSql.Append(" ,AttackNum ");
            strSql.Append(" ,IsOpen ");
            strSql.Append(" ,KeyV ");
            strSql.Append(" ,FlexData ");
            strSql.Append(" ,Version+1 as Version");
            strSql.Append(" ,ClassName ");
            strSql.Append(" from TB_Pass");
            // Concatenating the long id yields a numeric literal such as where PassId=42.
            strSql.Append(" where PassId=" + id);
            Database database = SeldaLio.T1.DAL.DBHelper.CreateDataBase("");
            DataAccessor<TB_Pass> accessor = GetDataAccessor(strSql);
            // The result is null when no row matches, and Single throws InvalidOperationException
            // if the query returns more than one row.
            TB_Pass model = accessor.Execute().DefaultIfEmpty(null).Single();
            #endregion
            return model;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            #region 构造语句
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_Pass ");
            // Since 1=2 is false, the or clause alone selects the rows to delete. The caller's
            // condition is wrapped in parentheses, so any or operators inside it stay grouped.
            strSql.Append(" where 1=2 ");
            // Null or empty input exits early, so no delete statement is sent.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                return;
            }
            #endregion
            // The affected count is kept in rows but not checked, so deleting nothing is not
            // reported, unlike DeleteById.
            int rows = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }

        #endregion  BasicMethod
        #endregion
    }
}
