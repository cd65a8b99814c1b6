/*
 * Reads, inserts, updates and deletes rows of the TB_Append_Game table through Spring.NET's
 * AdoTemplate, handing results back as TB_Append_Game models. Add and Update build their SQL from
 * whichever model properties are non-null, binding each as a typed parameter, and pass the
 * parameter set through DBHelper.RebuildParameter just before execution. Every read returns the
 * stored Version plus one, and Update only matches a row whose stored Version plus one equals
 * model.Version. A model fetched by GetList or GetModel therefore already carries the value Update
 * expects. Add and Update read the new Version back onto the model, so it can be updated again
 * without re-reading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Spring.Data.Core;
using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using Spring.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using SeldaLio.T1.Exception;

namespace SeldaLio.T1.DAL
{
    /// <summary>
    /// 玩法管理 数据接口实现	 
    /// </summary>
    public partial class TB_Append_GameDAL : AdoDaoSupport, ITB_Append_GameDAL
    {
      /// <summary>
      /// Static, so one Database instance is shared by every TB_Append_GameDAL object; assigning
      /// DatabaseModel on any instance replaces it for all of them.
      /// </summary>
      private static Database _DatabaseModel;
        /// <summary>
        /// The first get creates the Database through DBHelper.CreateDataBase and caches it in the
        /// static field; later gets return the cached object.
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
        /// 查询玩法记录
        /// </summary>
        /// <param name="strLockStr">加锁字符串</param>
        /// <param name="strWhere">查询条件</param>
        /// <returns>玩法信息集合</returns>
        public IList<TB_Append_Game> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // strLockStr is placed directly after the table name and before any WHERE clause, so
            // it must be text that is valid there, or empty. Version is returned as stored
            // Version+1, which is the value Update compares against.
            strSql.Append(" select AGId,AGName,AGDes,IsMustLevel,AttackedCount,MinLevel,MaxLevel,MIId,IsOpen,KeyV,FlexData,Version+1 as Version,ClassName from TB_Append_Game " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is added verbatim as SQL text; null or empty selects every row.
                strSql.Append(" where " + strWhere);
            }
            // The accessor yields TB_Append_Game models; ToList runs the query here, and an empty
            // result gives an empty list rather than null.
            var dataAccessor = this.GetDataAccessor(strSql);
            var Result = dataAccessor.Execute().ToList();
            return Result;
        }
        /// <summary>
        /// 添加玩法记录
        /// </summary>
        /// <param name="model">玩法实体</param>
        /// <returns>玩法实体</returns>
        public TB_Append_Game Add(TB_Append_Game model)
        {
            // Each non-null property adds a column name, a matching @placeholder and a typed
            // parameter, in the same order, so the columns and values stay aligned. AGId, Version
            // and ClassName are never inserted; they come back from the select appended below. For
            // example, with only AGName and MIId set, the values list becomes "@AGName,@MIId".
            IDbParameters parameters = base.AdoTemplate.CreateDbParameters();
            string strInsertColumnsSQL = "";
            string strInsertValuesSQL = "";
            if (model.AGName != null) { strInsertColumnsSQL = DBHelper.BuildInsertColumnSql(strInsertColumnsSQL, "AGName"); strInsertValuesSQL = AppendInsertValue(strInsertValuesSQL, "@AGName"); parameters.Add("AGName", SqlDbType.NVarChar).Value = model.AGName; }
            if (model.AGDes != null) { strInsertColumnsSQL = DBHelper.BuildInsertColumnSql(strInsertColumnsSQL, "AGDes"); strInsertValuesSQL = AppendInsertValue(strInsertValuesSQL, "@AGDes"); parameters.Add("AGDes", SqlDbType.NVarChar).Value = model.AGDes; }
            if (model.IsMustLevel != null) { strInsertColumnsSQL = DBHelper.BuildInsertColumnSql(strInsertColumnsSQL, "IsMustLevel"); strInsertValuesSQL = AppendInsertValue(strInsertValuesSQL, "@IsMustLevel"); parameters.Add("IsMustLevel", SqlDbType.NChar).Value = model.IsMustLevel; }
            if (model.AttackedCount != null) { strInsertColumnsSQL = DBHelper.BuildInsertColumnSql(strInsertColumnsSQL, "AttackedCount"); strInsertValuesSQL = AppendInsertValue(strInsertValuesSQL, "@AttackedCount"); parameters.Add("AttackedCount", SqlDbType.Int).Value = model.AttackedCount; }
            if (model.MinLevel != null) { strInsertColumnsSQL = DBHelper.BuildInsertColumnSql(strInsertColumnsSQL, "MinLevel"); strInsertValuesSQL = AppendInsertValue(strInsertValuesSQL, "@MinLevel"); parameters.Add("MinLevel", SqlDbType.Int).Value = model.MinLevel; }
            if (model.MaxLevel != null) { strInsertColumnsSQL = DBHelper.BuildInsertColumnSql(strInsertColumnsSQL, "MaxLevel"); strInsertValuesSQL = AppendInsertValue(strInsertValuesSQL, "@MaxLevel"); parameters.Add("MaxLevel", SqlDbType.Int).Value = model.MaxLevel; }
            if (model.MIId != null) { strInsertColumnsSQL = DBHelper.BuildInsertColumnSql(strInsertColumnsSQL, "MIId"); strInsertValuesSQL = AppendInsertValue(strInsertValuesSQL, "@MIId"); parameters.Add("MIId", SqlDbType.Int).Value = model.MIId; }
            if (model.IsOpen != null) { strInsertColumnsSQL = DBHelper.BuildInsertColumnSql(strInsertColumnsSQL, "IsOpen"); strInsertValuesSQL = AppendInsertValue(strInsertValuesSQL, "@IsOpen"); parameters.Add("IsOpen", SqlDbType.NChar).Value = model.IsOpen; }
            if (model.KeyV != null) { strInsertColumnsSQL = DBHelper.BuildInsertColumnSql(strInsertColumnsSQL, "KeyV"); strInsertValuesSQL = AppendInsertValue(strInsertValuesSQL, "@KeyV"); parameters.Add("KeyV", SqlDbType.VarChar).Value = model.KeyV; }
            if (model.FlexData != null) { strInsertColumnsSQL = DBHelper.BuildInsertColumnSql(strInsertColumnsSQL, "FlexData"); strInsertValuesSQL = AppendInsertValue(strInsertValuesSQL, "@FlexData"); parameters.Add("FlexData", SqlDbType.NText).Value = model.FlexData; }

            StringBuilder strInsertSql = new StringBuilder();
            strInsertSql.Append(" insert into TB_Append_Game (");
            strInsertSql.Append(strInsertColumnsSQL);
            strInsertSql.Append(" )");
            strInsertSql.Append(" values (" + strInsertValuesSQL + ") ");
            string strExtendSelectSql = "";
            // The first check always passes because the string starts empty, and later lines
            // append with commas. The result is "select @@Identity as ID, Version+1 as Version,
            // ClassName as ClassName from TB_Append_Game where AGId=(select @@Identity)". It runs
            // in the same batch as the insert, so it reads back the row just created.
            if (string.IsNullOrEmpty(strExtendSelectSql)) strExtendSelectSql += " select @@Identity" + " as ID ";
            if (string.IsNullOrEmpty(strExtendSelectSql)) strExtendSelectSql += " select Version+1" + " as Version" ; else strExtendSelectSql += " ,  Version+1" +" as Version "; 
            if (string.IsNullOrEmpty(strExtendSelectSql)) strExtendSelectSql += " select ClassName" +" as ClassName" ; else strExtendSelectSql += " , ClassName " +" as ClassName" ; 
            if (!string.IsNullOrEmpty(strExtendSelectSql.Trim())) strExtendSelectSql += " from TB_Append_Game where AGId=(select @@Identity)";
            strInsertSql.Append(strExtendSelectSql);
            // Update and DeleteById make the same call on their complete parameter sets just
            // before executing.
            DBHelper.RebuildParameter(parameters);
            // The insert produces no result set, so Tables[0] holds the rows of the trailing
            // select.
            DataTable dt = base.AdoTemplate.DataSetCreate(CommandType.Text, strInsertSql.ToString(), parameters).Tables[0];
            if (dt==null)
            {
            throw new BusinessException("x0000007");
            }
            // The new key, the incremented Version and the database's ClassName are copied onto
            // the caller's model, and that same instance is returned.
            int ID = Convert.ToInt32(dt.Rows[0]["ID"]);
            model.AGId = ID;
            int Version = Convert.ToInt32(dt.Rows[0]["Version"]);
            model.Version = Version;
            string ClassName = Convert.ToString(dt.Rows[0]["ClassName"]);
            model.ClassName = ClassName;

            return model;
        }

        private static string AppendInsertValue(string strValues, string strParameterName)
        {
            return string.IsNullOrEmpty(strValues) ? strParameterName : strValues + "," + strParameterName;
        }
        /// <summary>
        /// 更新玩法表
        /// </summary>
        /// <param name="model">玩法实体</param>        
        public TB_Append_Game Update(TB_Append_Game model)
        {
            // Only non-null properties appear in the SET list, so a null property leaves its
            // column unchanged and cannot set it to NULL. For example, a model with only IsOpen
            // set produces a SET clause with just IsOpen = @IsOpen.
            IDbParameters parameters = base.AdoTemplate.CreateDbParameters();
            string strUpdateColumnsSQL = "";
            string strUpdateSql = "Update TB_Append_Game set ";
        
            if (model.AGName != null)
            {
                strUpdateColumnsSQL = DBHelper.BuildUpdateSql(strUpdateColumnsSQL, "AGName = @AGName");
                parameters.Add("AGName", SqlDbType.NVarChar).Value = model.AGName;
            }
            if (model.AGDes != null)
            {
                strUpdateColumnsSQL = DBHelper.BuildUpdateSql(strUpdateColumnsSQL, "AGDes = @AGDes");
                parameters.Add("AGDes", SqlDbType.NVarChar).Value = model.AGDes;
            }
            if (model.IsMustLevel != null)
            {
                strUpdateColumnsSQL = DBHelper.BuildUpdateSql(strUpdateColumnsSQL, "IsMustLevel = @IsMustLevel");
                parameters.Add("IsMustLevel", SqlDbType.NChar).Value = model.IsMustLevel;
            }
            if (model.AttackedCount != null)
            {
                strUpdateColumnsSQL = DBHelper.BuildUpdateSql(strUpdateColumnsSQL, "AttackedCount = @AttackedCount");
                parameters.Add("AttackedCount", SqlDbType.Int).Value = model.AttackedCount;
            }
            if (model.MinLevel != null)
            {
                strUpdateColumnsSQL = DBHelper.BuildUpdateSql(strUpdateColumnsSQL, "MinLevel = @MinLevel");
                parameters.Add("MinLevel", SqlDbType.Int).Value = model.MinLevel;
            }
            if (model.MaxLevel != null)
            {
                strUpdateColumnsSQL = DBHelper.BuildUpdateSql(strUpdateColumnsSQL, "MaxLevel = @MaxLevel");
                parameters.Add("MaxLevel", SqlDbType.Int).Value = model.MaxLevel;
            }
            if (model.MIId != null)
            {
                strUpdateColumnsSQL = DBHelper.BuildUpdateSql(strUpdateColumnsSQL, "MIId = @MIId");
                parameters.Add("MIId", SqlDbType.Int).Value = model.MIId;
            }
            if (model.IsOpen != null)
            {
                strUpdateColumnsSQL = DBHelper.BuildUpdateSql(strUpdateColumnsSQL, "IsOpen = @IsOpen");
                parameters.Add("IsOpen", SqlDbType.NChar).Value = model.IsOpen;
            }
            if (model.KeyV != null)
            {
                strUpdateColumnsSQL = DBHelper.BuildUpdateSql(strUpdateColumnsSQL, "KeyV = @KeyV");
                parameters.Add("KeyV", SqlDbType.VarChar).Value = model.KeyV;
            }
            if (model.FlexData != null)
            {
                strUpdateColumnsSQL = DBHelper.BuildUpdateSql(strUpdateColumnsSQL, "FlexData = @FlexData");
                parameters.Add("FlexData", SqlDbType.NText).Value = model.FlexData;
            }
            strUpdateSql = strUpdateSql + strUpdateColumnsSQL;
            // This is the optimistic concurrency check: the row changes only if its stored Version
            // plus one equals model.Version. For example, model.Version 5 matches only a row whose
            // stored Version is 4, which is the row as it was when read through GetList or
            // GetModel.
            strUpdateSql += " where AGId=@AGId    and Version+1= " + model.Version;
            // When the update matched no row, @@ROWCOUNT is 0, no select runs and ExecuteScalar
            // returns null. That null is turned into BusinessException "x0000007".
            strUpdateSql += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Append_Game where AGId=@AGId";
            // AGId is bound once and used by both the WHERE clause of the update and the follow-up
            // select.
            parameters.Add("AGId",SqlDbType.Int).Value=model.AGId;
            DBHelper.RebuildParameter(parameters);
            object newVersion=base.AdoTemplate.ExecuteScalar(CommandType.Text, strUpdateSql.ToString(), parameters);
            if (newVersion==null)
            {
                throw new BusinessException("x0000007"); 
            }
            // The stored Version plus one is read after the update, so the model is ready for its
            // next Update call.
            int Version=Convert.ToInt32(newVersion);
            model.Version=Version;
            return model;          
        }
        /// <summary>
        /// 根据ID删除玩法记录
        /// </summary>
        /// <param name="id">玩法ID</param> 
        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_Append_Game where AGId=@id ");
            IDbParameters parameters = base.AdoTemplate.CreateDbParameters();
            parameters.Add("id", SqlDbType.Int).Value = id;
            DBHelper.RebuildParameter(parameters);
            int r = base.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), parameters);
            // A count of zero means no row had that AGId; it is reported as BusinessException
            // "x0000006".
            if (r == 0)
            {
                 throw new BusinessException("x0000006");                
            }                 
        }
        /// <summary>
        ///查询玩法记录
        /// </summary>
        /// <param name="id">玩法Id</param> 
        /// <returns>玩法实体</returns>
        public TB_Append_Game GetModel(long id)
        {

            StringBuilder strSql = new StringBuilder();
            // If no row has this AGId, DefaultIfEmpty(null) turns the empty result into a single
            // null, so the method returns null. More than one row would make Single throw
            // InvalidOperationException.
            strSql.Append(" select AGId,AGName,AGDes,IsMustLevel,AttackedCount,MinLevel,MaxLevel,MIId,IsOpen,KeyV,FlexData,Version+1 as Version,ClassName from TB_Append_Game where AGId= " + id);
            Database _database = DBHelper.CreateDataBase("");                                               
            var dataAccessor = this.GetDataAccessor(strSql);
            var Result = dataAccessor.Execute().DefaultIfEmpty(null).Single();
            return Result;
        }

         public void DeleteByWhere(string strWhere)
        {
             StringBuilder strSql = new StringBuilder();
            // "1=2" matches nothing, so rows are removed only by the "or (strWhere)" part. The
            // parentheses keep any AND/OR inside strWhere grouped as one condition.
            strSql.Append("delete TB_Append_Game where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty condition returns before any SQL runs, so this method never
                // deletes the whole table.
                return;
            }
           // Unlike DeleteById, matching no rows here raises no exception.
           int r= base.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
                    
        }
      }
}
