/*
 * Reads and writes rows of the TB_Hero_Inst table for the TB_Hero_Inst model through Spring's
 * AdoTemplate, building each SQL statement as text. Add and Update include only the model
 * properties that are non-null, binding each one as a named parameter. Columns left out of an
 * insert take the table's defaults, and columns left out of an update keep their stored values.
 * Every read returns the stored Version column plus one, and Update only matches a row whose
 * stored Version plus one equals the model's Version. This gives an optimistic concurrency check
 * between a read and a later write. A failure to insert, update or delete a row is raised as a
 * BusinessException that carries a code string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Spring.Data.Core;
using Microsoft.Practices.EnterpriseLibrary.Data;
using SeldaLio.T1.Model;
using Spring.Data.Common;
using SeldaLio.T1.IDAL;
using System.Data.SqlClient;
using SeldaLio.T1.Exception;

namespace SeldaLio.T1.DAL
{
    public partial class TB_Hero_InstDAL : AdoDaoSupport, ITB_Hero_InstDAL
    {        
        /// <summary>
        /// Static, so one Database instance is shared by every TB_Hero_InstDAL object.
        /// </summary>
        private static Database _DatabaseModel;
        /// <summary>
        /// The getter creates the shared Database through DBHelper.CreateDataBase on first use and
        /// returns the same object afterwards. The setter replaces it for all instances, and
        /// assigning null makes the next get create a new one.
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
            set 
            { 
                _DatabaseModel = value; 
            }
        }
        #region 获取列表数据 GetList
        /// <summary>
        /// 根据条件获取英雄实例表列表
        /// </summary>
        /// <param name="strLockStr">锁定语句</param>
        /// <param name="strWhere">创建条件语句</param>
        public IList<TB_Hero_Inst> GetList(string strLockStr,string strWhere)
        {
            StringBuilder strSql=new StringBuilder();
            // Every column is selected, and Version comes back as the stored value plus one.
            // Update compares against this incremented value, so callers must pass back the
            // Version they got here unchanged. strLockStr is appended directly after the table
            // name with no separator, before any where clause. It therefore needs its own leading
            // space, and an empty string adds nothing.
            strSql.Append(" select HIId,UID,CityID,HISex,HIName,HILevel,HIRank,HIZSCount,HIAttCount,HISkillBoxCount,HIAmmoMaxCount,HIAmmoCount,HIExp,HIState,HIFireGoodsMax,HIUserGoodsCount,HIGrowth,HICommandCount,HIMorale,HISpunk,HIFaith,HILuck,HIWit,HIAttackF,HIAttackA,HIRecovery,HIDodge,HILimitOdds,HILimitCount,HISubtractAmmo,HISubtrackSkill,HIAddLuck,Version+1 as Version from TB_Hero_Inst "+strLockStr);
            // A null or empty strWhere leaves the query unfiltered, so every row of the table is
            // returned. Otherwise the text is inserted verbatim after " where ".
            if(!String.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where "+strWhere);
            }
            DataAccessor<TB_Hero_Inst> helper = GetDataAccessor(strSql);
            // ToList materialises all mapped rows before returning, and an empty result gives an
            // empty list rather than null.
            var ls = helper.Execute().ToList<TB_Hero_Inst>();
            return ls;
        }
        #endregion 获取列表数据 GetList
        #region 单条记录新增Add
        /// <summary>
        /// 新增一条数据
        /// </summary>
        public TB_Hero_Inst Add(TB_Hero_Inst model)
        {
            // For each non-null property, a column name, a placeholder and a parameter are added
            // together. This keeps the column list and the values list in the same order, so they
            // line up by position.
            IDbParameters parameters = base.AdoTemplate.CreateDbParameters();
            string strColumn="";
            string strValue = "";
            // Every block below follows the same pattern, and a null property is skipped entirely,
            // which leaves its column out of the insert. Example: with only UID and HIName set,
            // the placeholders become @UID,@HIName and two parameters are bound.
            if (model.UID != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "UID");
                strValue = AppendInsertParameter(strValue, "UID");
                parameters.Add("UID", SqlDbType.Int).Value = model.UID;
            }
            if (model.CityID != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "CityID");
                strValue = AppendInsertParameter(strValue, "CityID");
                parameters.Add("CityID", SqlDbType.Int).Value = model.CityID;
            }
            if (model.HISex != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HISex");
                strValue = AppendInsertParameter(strValue, "HISex");
                // HISex and HIName are bound as Unicode string types, and every other column is
                // bound as Int.
                parameters.Add("HISex", SqlDbType.NChar).Value = model.HISex;
            }
            if (model.HIName != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIName");
                strValue = AppendInsertParameter(strValue, "HIName");
                parameters.Add("HIName", SqlDbType.NVarChar).Value = model.HIName;
            }
            if (model.HILevel != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HILevel");
                strValue = AppendInsertParameter(strValue, "HILevel");
                parameters.Add("HILevel", SqlDbType.Int).Value = model.HILevel;
            }
            if (model.HIRank != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIRank");
                strValue = AppendInsertParameter(strValue, "HIRank");
                parameters.Add("HIRank", SqlDbType.Int).Value = model.HIRank;
            }
            if (model.HIZSCount != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIZSCount");
                strValue = AppendInsertParameter(strValue, "HIZSCount");
                parameters.Add("HIZSCount", SqlDbType.Int).Value = model.HIZSCount;
            }
            if (model.HIAttCount != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIAttCount");
                strValue = AppendInsertParameter(strValue, "HIAttCount");
                parameters.Add("HIAttCount", SqlDbType.Int).Value = model.HIAttCount;
            }
            if (model.HISkillBoxCount != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HISkillBoxCount");
                strValue = AppendInsertParameter(strValue, "HISkillBoxCount");
                parameters.Add("HISkillBoxCount", SqlDbType.Int).Value = model.HISkillBoxCount;
            }
            if (model.HIAmmoMaxCount != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIAmmoMaxCount");
                strValue = AppendInsertParameter(strValue, "HIAmmoMaxCount");
                parameters.Add("HIAmmoMaxCount", SqlDbType.Int).Value = model.HIAmmoMaxCount;
            }
            if (model.HIAmmoCount != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIAmmoCount");
                strValue = AppendInsertParameter(strValue, "HIAmmoCount");
                parameters.Add("HIAmmoCount", SqlDbType.Int).Value = model.HIAmmoCount;
            }
            if (model.HIExp != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIExp");
                strValue = AppendInsertParameter(strValue, "HIExp");
                parameters.Add("HIExp", SqlDbType.Int).Value = model.HIExp;
            }
            if (model.HIState != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIState");
                strValue = AppendInsertParameter(strValue, "HIState");
                parameters.Add("HIState", SqlDbType.Int).Value = model.HIState;
            }
            if (model.HIFireGoodsMax != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIFireGoodsMax");
                strValue = AppendInsertParameter(strValue, "HIFireGoodsMax");
                parameters.Add("HIFireGoodsMax", SqlDbType.Int).Value = model.HIFireGoodsMax;
            }
            if (model.HIUserGoodsCount != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIUserGoodsCount");
                strValue = AppendInsertParameter(strValue, "HIUserGoodsCount");
                parameters.Add("HIUserGoodsCount", SqlDbType.Int).Value = model.HIUserGoodsCount;
            }
            if (model.HIGrowth != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIGrowth");
                strValue = AppendInsertParameter(strValue, "HIGrowth");
                parameters.Add("HIGrowth", SqlDbType.Int).Value = model.HIGrowth;
            }
            if (model.HICommandCount != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HICommandCount");
                strValue = AppendInsertParameter(strValue, "HICommandCount");
                parameters.Add("HICommandCount", SqlDbType.Int).Value = model.HICommandCount;
            }
            if (model.HIMorale != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIMorale");
                strValue = AppendInsertParameter(strValue, "HIMorale");
                parameters.Add("HIMorale", SqlDbType.Int).Value = model.HIMorale;
            }
            if (model.HISpunk != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HISpunk");
                strValue = AppendInsertParameter(strValue, "HISpunk");
                parameters.Add("HISpunk", SqlDbType.Int).Value = model.HISpunk;
            }
            if (model.HIFaith != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIFaith");
                strValue = AppendInsertParameter(strValue, "HIFaith");
                parameters.Add("HIFaith", SqlDbType.Int).Value = model.HIFaith;
            }
            if (model.HILuck != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HILuck");
                strValue = AppendInsertParameter(strValue, "HILuck");
                parameters.Add("HILuck", SqlDbType.Int).Value = model.HILuck;
            }
            if (model.HIWit != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIWit");
                strValue = AppendInsertParameter(strValue, "HIWit");
                parameters.Add("HIWit", SqlDbType.Int).Value = model.HIWit;
            }
            if (model.HIAttackF != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIAttackF");
                strValue = AppendInsertParameter(strValue, "HIAttackF");
                parameters.Add("HIAttackF", SqlDbType.Int).Value = model.HIAttackF;
            }
            if (model.HIAttackA != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIAttackA");
                strValue = AppendInsertParameter(strValue, "HIAttackA");
                parameters.Add("HIAttackA", SqlDbType.Int).Value = model.HIAttackA;
            }
            if (model.HIRecovery != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIRecovery");
                strValue = AppendInsertParameter(strValue, "HIRecovery");
                parameters.Add("HIRecovery", SqlDbType.Int).Value = model.HIRecovery;
            }
            if (model.HIDodge != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIDodge");
                strValue = AppendInsertParameter(strValue, "HIDodge");
                parameters.Add("HIDodge", SqlDbType.Int).Value = model.HIDodge;
            }
            if (model.HILimitOdds != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HILimitOdds");
                strValue = AppendInsertParameter(strValue, "HILimitOdds");
                parameters.Add("HILimitOdds", SqlDbType.Int).Value = model.HILimitOdds;
            }
            if (model.HILimitCount != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HILimitCount");
                strValue = AppendInsertParameter(strValue, "HILimitCount");
                parameters.Add("HILimitCount", SqlDbType.Int).Value = model.HILimitCount;
            }
            if (model.HISubtractAmmo != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HISubtractAmmo");
                strValue = AppendInsertParameter(strValue, "HISubtractAmmo");
                parameters.Add("HISubtractAmmo", SqlDbType.Int).Value = model.HISubtractAmmo;
            }
            if (model.HISubtrackSkill != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HISubtrackSkill");
                strValue = AppendInsertParameter(strValue, "HISubtrackSkill");
                parameters.Add("HISubtrackSkill", SqlDbType.Int).Value = model.HISubtrackSkill;
            }
            if (model.HIAddLuck != null)
            {
                strColumn = DBHelper.BuildInsertColumnSql(strColumn, "HIAddLuck");
                strValue = AppendInsertParameter(strValue, "HIAddLuck");
                parameters.Add("HIAddLuck", SqlDbType.Int).Value = model.HIAddLuck;
            }
            // Builds "insert into TB_Hero_Inst (columns) values (placeholders)" from the lists
            // gathered above. HIId never appears in these lists, and its value is read back after
            // the insert instead.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Hero_Inst (");
            strSql.Append(strColumn);
            strSql.Append(" )");
            strSql.Append(" values (" + strValue + ") ");

            String strReturn = "";
            // strReturn starts empty, so this branch always adds the identity select. The next
            // check then always takes the else branch, which appends the Version column.
            if (String.IsNullOrEmpty(strReturn))
            {
                strReturn += " select @@Identity as ID ";
            }
            if (String.IsNullOrEmpty(strReturn))
            {
                strReturn += " select Version+1 as Version";
            }
            else
            {
                strReturn += " ,  Version+1 as Version ";
            }
            // The text appended to the batch is "select @@Identity as ID , Version+1 as Version
            // from TB_Hero_Inst where HIId=(select @@Identity)". @@Identity is the last identity
            // value generated in the current session, so the new row's key and incremented Version
            // come back in the same round trip.
            if (!string.IsNullOrEmpty(strReturn.Trim())) strReturn += " from TB_Hero_Inst where HIId=(select @@Identity)";
            strSql.Append(strReturn);

            DBHelper.RebuildParameter(parameters);
            // Runs the insert and the select as one batch. Tables[0] holds the trailing select,
            // because the plain insert produces no result set.
            DataTable dt = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), parameters).Tables[0];
            if (dt==null)
            {
                throw new BusinessException("x0000007");
            }
            // Writes the generated key and the incremented Version into the model that was passed
            // in and then returns it, so the caller can hand it straight to Update.
            int id= Convert.ToInt32(dt.Rows[0]["ID"]);
            model.HIId = id;
            int version = Convert.ToInt32(dt.Rows[0]["Version"]);
            model.Version = version;
            return model;
        }
        private static string AppendInsertParameter(string strValue, string name)
        {
            return String.IsNullOrEmpty(strValue) ? "@" + name : strValue + ",@" + name;
        }
        #endregion 单条记录新增Add
        #region 单条数据更新 Update
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_Hero_Inst Update(TB_Hero_Inst model)
        {
            // Only non-null properties go into the SET list, so a null property keeps its stored
            // value and no column can be set to NULL here. At least one property must be non-null
            // for the SET list to contain an assignment. HIId and Version are never assigned.
            IDbParameters parameters = base.AdoTemplate.CreateDbParameters();
            string strColumn = "";
            String strSql = "Update TB_Hero_Inst set ";
            if (model.UID != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "UID = @UID");
                parameters.Add("UID", SqlDbType.Int).Value = model.UID;
            }
            if (model.CityID != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "CityID = @CityID");
                parameters.Add("CityID", SqlDbType.Int).Value = model.CityID;
            }
            if (model.HISex != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HISex = @HISex");
                parameters.Add("HISex", SqlDbType.NChar).Value = model.HISex;
            }
            if (model.HIName != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIName = @HIName");
                parameters.Add("HIName", SqlDbType.NVarChar).Value = model.HIName;
            }
            if (model.HILevel != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HILevel = @HILevel");
                parameters.Add("HILevel", SqlDbType.Int).Value = model.HILevel;
            }
            if (model.HIRank != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIRank = @HIRank");
                parameters.Add("HIRank", SqlDbType.Int).Value = model.HIRank;
            }
            if (model.HIZSCount != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIZSCount = @HIZSCount");
                parameters.Add("HIZSCount", SqlDbType.Int).Value = model.HIZSCount;
            }
            if (model.HIAttCount != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIAttCount = @HIAttCount");
                parameters.Add("HIAttCount", SqlDbType.Int).Value = model.HIAttCount;
            }
            if (model.HISkillBoxCount != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HISkillBoxCount = @HISkillBoxCount");
                parameters.Add("HISkillBoxCount", SqlDbType.Int).Value = model.HISkillBoxCount;
            }
            if (model.HIAmmoMaxCount != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIAmmoMaxCount = @HIAmmoMaxCount");
                parameters.Add("HIAmmoMaxCount", SqlDbType.Int).Value = model.HIAmmoMaxCount;
            }
            if (model.HIAmmoCount != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIAmmoCount = @HIAmmoCount");
                parameters.Add("HIAmmoCount", SqlDbType.Int).Value = model.HIAmmoCount;
            }
            if (model.HIExp != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIExp = @HIExp");
                parameters.Add("HIExp", SqlDbType.Int).Value = model.HIExp;
            }
            if (model.HIState != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIState = @HIState");
                parameters.Add("HIState", SqlDbType.Int).Value = model.HIState;
            }
            if (model.HIFireGoodsMax != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIFireGoodsMax = @HIFireGoodsMax");
                parameters.Add("HIFireGoodsMax", SqlDbType.Int).Value = model.HIFireGoodsMax;
            }
            if (model.HIUserGoodsCount != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIUserGoodsCount = @HIUserGoodsCount");
                parameters.Add("HIUserGoodsCount", SqlDbType.Int).Value = model.HIUserGoodsCount;
            }
            if (model.HIGrowth != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIGrowth = @HIGrowth");
                parameters.Add("HIGrowth", SqlDbType.Int).Value = model.HIGrowth;
            }
            if (model.HICommandCount != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HICommandCount = @HICommandCount");
                parameters.Add("HICommandCount", SqlDbType.Int).Value = model.HICommandCount;
            }
            if (model.HIMorale != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIMorale = @HIMorale");
                parameters.Add("HIMorale", SqlDbType.Int).Value = model.HIMorale;
            }
            if (model.HISpunk != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HISpunk = @HISpunk");
                parameters.Add("HISpunk", SqlDbType.Int).Value = model.HISpunk;
            }
            if (model.HIFaith != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIFaith = @HIFaith");
                parameters.Add("HIFaith", SqlDbType.Int).Value = model.HIFaith;
            }
            if (model.HILuck != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HILuck = @HILuck");
                parameters.Add("HILuck", SqlDbType.Int).Value = model.HILuck;
            }
            if (model.HIWit != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIWit = @HIWit");
                parameters.Add("HIWit", SqlDbType.Int).Value = model.HIWit;
            }
            if (model.HIAttackF != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIAttackF = @HIAttackF");
                parameters.Add("HIAttackF", SqlDbType.Int).Value = model.HIAttackF;
            }
            if (model.HIAttackA != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIAttackA = @HIAttackA");
                parameters.Add("HIAttackA", SqlDbType.Int).Value = model.HIAttackA;
            }
            if (model.HIRecovery != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIRecovery = @HIRecovery");
                parameters.Add("HIRecovery", SqlDbType.Int).Value = model.HIRecovery;
            }
            if (model.HIDodge != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIDodge = @HIDodge");
                parameters.Add("HIDodge", SqlDbType.Int).Value = model.HIDodge;
            }
            if (model.HILimitOdds != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HILimitOdds = @HILimitOdds");
                parameters.Add("HILimitOdds", SqlDbType.Int).Value = model.HILimitOdds;
            }
            if (model.HILimitCount != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HILimitCount = @HILimitCount");
                parameters.Add("HILimitCount", SqlDbType.Int).Value = model.HILimitCount;
            }
            if (model.HISubtractAmmo != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HISubtractAmmo = @HISubtractAmmo");
                parameters.Add("HISubtractAmmo", SqlDbType.Int).Value = model.HISubtractAmmo;
            }
            if (model.HISubtrackSkill != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HISubtrackSkill = @HISubtrackSkill");
                parameters.Add("HISubtrackSkill", SqlDbType.Int).Value = model.HISubtrackSkill;
            }
            if (model.HIAddLuck != null)
            {
                strColumn = DBHelper.BuildUpdateSql(strColumn, "HIAddLuck = @HIAddLuck");
                parameters.Add("HIAddLuck", SqlDbType.Int).Value = model.HIAddLuck;
            }
            // Appends the gathered assignments straight after "set ". The where clause added next
            // limits the update to the single row with this HIId.
            strSql = strSql + strColumn;
            // model.Version holds the stored Version plus one from a read, so the row matches only
            // if its Version still equals the value that was read. Example: a stored value of 4 is
            // read back as 5, and Version+1=5 matches. If the stored value has become 5, then 6 is
            // not 5 and no row is updated.
            strSql += " where HIId=@HIId    and Version+1= "+model.Version+"";
            String strReturn = "";
            // @@ROWCOUNT refers to the update just run, so the select executes only when a row
            // matched. With no match, the batch returns no result and ExecuteScalar yields null.
            strReturn += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Hero_Inst where HIId=@HIId";
            strSql += strReturn;
            // HIId is bound after the SET parameters, and this order does not matter because every
            // placeholder is matched by name.
            parameters.Add("HIId", SqlDbType.Int).Value = model.HIId;
            DBHelper.RebuildParameter(parameters);
            object returnVersion =  base.AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(),parameters);
            // A null result means no row matched both this HIId and the Version check. This is
            // raised as BusinessException x0000007 rather than passing silently.
            if (returnVersion == null)
            {
                throw new BusinessException("x0000007");
            }
            // Stores the returned Version plus one on the model so that the next Update from the
            // same object passes the check.
            int version = Convert.ToInt32(returnVersion);
            model.Version = version;
            return model;
        }
        #endregion 单条数据更新 Update
        #region 单条数据删除 DeleteById
        /// <summary>
        /// 通过主键删除数据
        /// </summary>
        public void DeleteById(long id)
        {

            StringBuilder strSql = new StringBuilder();
            // "delete" without "from" is accepted by SQL Server. Only the row whose key equals the
            // bound id is targeted.
            strSql.Append("delete TB_Hero_Inst where HIId=@id ");

            IDbParameters parameters = base.AdoTemplate.CreateDbParameters();
            // The long id is bound as an Int parameter, so its value must fit the Int range.
            parameters.Add("id", SqlDbType.Int).Value = id;
            DBHelper.RebuildParameter(parameters);
            int rows =base.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(),parameters);
            // Zero affected rows, meaning no row had this HIId, raises BusinessException x0000006.
            // DeleteByWhere does not check the affected-row count in this way.
            if (rows==0)
            {
                throw new BusinessException("x0000006");
            }
        }
        #endregion 单条数据删除 DeleteById
        #region 单条数据获取 GetModel
        /// <summary>
        /// 通过id获得数据实体
        /// </summary>
        /// <param name="id">主键</param>
        public TB_Hero_Inst GetModel(long id)
        {

            StringBuilder strSql = new StringBuilder();
            // The numeric id is written into the SQL text directly rather than bound as a
            // parameter. As in GetList, Version is returned incremented by one so the model can go
            // straight to Update.
            strSql.Append(" select HIId,UID,CityID,HISex,HIName,HILevel,HIRank,HIZSCount,HIAttCount,HISkillBoxCount,HIAmmoMaxCount,HIAmmoCount,HIExp,HIState,HIFireGoodsMax,HIUserGoodsCount,HIGrowth,HICommandCount,HIMorale,HISpunk,HIFaith,HILuck,HIWit,HIAttackF,HIAttackA,HIRecovery,HIDodge,HILimitOdds,HILimitCount,HISubtractAmmo,HISubtrackSkill,HIAddLuck,Version+1 as Version from TB_Hero_Inst where HIId= " + id+"");
            var db = DBHelper.CreateDataBase("");
            DataAccessor<TB_Hero_Inst> helper = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) turns an empty result into a single null element, so an unknown
            // id returns null. Single still throws InvalidOperationException if more than one row
            // comes back.
            var model = helper.Execute().DefaultIfEmpty(null).Single<TB_Hero_Inst>();
            return model;
        }
        #endregion 单条数据获取 GetModel
        #region 多条数据删除 DeleteByWhere
        /// <summary>
        /// 通过条件删除数据
        /// </summary>
        /// <param name="strWhere">条件</param>
        public void DeleteByWhere(string strWhere)
        {

            StringBuilder strSql=new StringBuilder();
            // 1=2 is always false, so only rows matched by the OR'd condition are deleted.
            // Example: strWhere UID=5 gives "delete TB_Hero_Inst where 1=2  or (UID=5)".
            strSql.Append("delete TB_Hero_Inst where 1=2 ");
            if (!String.IsNullOrEmpty(strWhere))
            {
                // The parentheses keep any OR inside strWhere grouped as one condition, so it
                // cannot combine with the 1=2 term in an unexpected way.
                strSql.Append(" or ("+ strWhere + ")");
            }
            else
            {
                // A null or empty condition returns before any SQL runs, so an empty filter
                // deletes nothing instead of the whole table.
                return;
            }
            // Runs without parameters, so strWhere must carry its values as literal SQL text. The
            // affected-row count is not checked, so matching no rows is not an error.
            int rows = base.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }
        #endregion 多条数据删除 DeleteByWhere
    }
}
