/*
 * Reads and writes rows of TB_User_Science_Inst, keyed by an integer ScienceInstID and holding
 * CityID, ScienceTypeID, CurLevel, a Version column and a ClassName column, through the
 * AdoTemplate inherited from AdoDaoSupport. Reads return Version+1 as Version, and Update only
 * matches a row whose stored Version plus one equals the model's Version, so updates depend on a
 * version obtained from a read, from Add or from the previous Update. Add inserts only non-null
 * fields and then reads back the new row's key, version and ClassName. Update sends only non-null
 * fields and reads back the new version. Both write those values onto the model passed in and
 * return it. Deletes work by key, with an error when nothing matched, or by a raw SQL condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Spring.Data.Core;
using Spring.Data.Common;

using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using SeldaLio.T1.Exception;

namespace SeldaLio.T1.DAL
{	
	/// <summary>
	///TB_User_Science_Inst数据访问类.
	/// </summary>
	public partial class TB_User_Science_InstDAL : AdoDaoSupport, ITB_User_Science_InstDAL
	{
        /// <summary>
        /// A static field, so all instances of this DAL share one Database object, and the setter
        /// changes it for all of them.
        /// </summary>
        private static Database _DatabaseModel;
        /// <summary>		
        ///默认创建数据库链接(参照DBHelper.CreateDataBase)
        /// </summary>	
        public Database DatabaseModel
        {
            // The first read creates the Database through DBHelper.CreateDataBase; later reads
            // reuse it.
            get
            {
                if (_DatabaseModel == null)
                    _DatabaseModel = DBHelper.CreateDataBase();

                return _DatabaseModel;
            }
            set
            {
                _DatabaseModel = value;
            }
        }
        

            
        #region  BasicMethod

        #region  查询列表  ITB_User_Science_InstDAL 成员
        /// <summary>
        ///得到查询列表（注意索引：如果无特需求请用实体查询方式）
        /// </summary>
        /// <param name="strWhere">SQL头部查询条件</param>
        /// <param name="strLockStr">数据库排它锁</param>
        /// <returns></returns>
        public IList<TB_User_Science_Inst> GetList(string strLockStr, string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            // strLockStr sits between the table name and any WHERE clause, so it must be valid SQL
            // in that spot, such as a table hint, or empty. ClassName is read along with the data
            // columns.
            strSql.Append(" select ScienceInstID,CityID,ScienceTypeID,CurLevel,Version+1 as Version,ClassName from TB_User_Science_Inst "+strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is raw SQL; if it is null or empty every row is returned.
                strSql.Append(" where " + strWhere);
            }
            DataAccessor<TB_User_Science_Inst> tAccessor = GetDataAccessor(strSql);
            // The query results are copied into a List before returning.
            List<TB_User_Science_Inst> lstTb_User_Science_Inst = tAccessor.Execute().ToList<TB_User_Science_Inst>();
            return lstTb_User_Science_Inst;
        }
        #endregion  查询列表

        #region  Model

        #region  增加一条数据 ITB_User_Science_InstDAL 成员
        /// <summary>
        ///增加一条数据
        /// </summary>
        public TB_User_Science_Inst Add(TB_User_Science_Inst model)
        {
            string strInertKeys = "";
            string strInertValues = "";
            // CityID, ScienceTypeID and CurLevel each go into the insert only when not null. A
            // model with only CityID set produces an insert naming just that one column.
            if (model.CityID != null)
            {
                strInertKeys = DBHelper.BuildInsertColumnSql(strInertKeys, "CityID");
                strInertValues = DBHelper.BuildInsertValueSql(strInertValues, model.CityID.ToString());
            }
            if (model.ScienceTypeID != null)
            {
                strInertKeys = DBHelper.BuildInsertColumnSql(strInertKeys, "ScienceTypeID");
                strInertValues = DBHelper.BuildInsertValueSql(strInertValues, model.ScienceTypeID.ToString());
            }
            if (model.CurLevel != null)
            {
                strInertKeys = DBHelper.BuildInsertColumnSql(strInertKeys, "CurLevel");
                strInertValues = DBHelper.BuildInsertValueSql(strInertValues, model.CurLevel.ToString());
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_User_Science_Inst (");
            strSql.Append(strInertKeys);
            strSql.Append(" )");
            strSql.Append(" values (" + strInertValues + ") ");
            string strMoreValueSql = "";
            // The builder starts empty, so the first test picks " select ScienceInstID as
            // ScienceInstID" and the next two append with commas. The tail is " select
            // ScienceInstID as ScienceInstID ,  Version+1 as Version  , ClassName as ClassName
            // from TB_User_Science_Inst where ScienceInstID=(select @@Identity)".
            if (string.IsNullOrEmpty(strMoreValueSql)) { strMoreValueSql += " select ScienceInstID as ScienceInstID"; } else strMoreValueSql += " , ScienceInstID as ScienceInstID";
            if (string.IsNullOrEmpty(strMoreValueSql)) { strMoreValueSql += " select Version+1 as Version"; } else strMoreValueSql += " ,  Version+1 as Version ";
            if (string.IsNullOrEmpty(strMoreValueSql)) { strMoreValueSql += " select ClassName as ClassName"; } else strMoreValueSql += " , ClassName as ClassName";
            // The read-back finds the row whose key equals @@Identity, the identity value SQL
            // Server reports for the insert that just ran in the same batch.
            if (!string.IsNullOrEmpty(strMoreValueSql.Trim())) strMoreValueSql += " from TB_User_Science_Inst where ScienceInstID=(select @@Identity)";

            strSql.Append(strMoreValueSql);

            // One command runs the insert and the read-back, and Tables[0] holds the read-back
            // row.
            DataTable dataTable = this.AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString()).Tables[0];
            if (dataTable == null)
            {
                throw new BusinessException("x0000007");
            }
            // The key, version and ClassName come from the database rather than the model, so a
            // ClassName on the incoming model is replaced by whatever the new row holds.
            model.ScienceInstID = Convert.ToInt32(dataTable.Rows[0]["ScienceInstID"]);
            int _Version = Convert.ToInt32(dataTable.Rows[0]["Version"]);
            model.Version = _Version;
            // Convert.ToString turns a database null into an empty string rather than null.
            string _ClassName = Convert.ToString(dataTable.Rows[0]["ClassName"]);
            model.ClassName = _ClassName;

            return model;
        }
        #endregion  增加一条数据




        #region  更新一条数据 ITB_User_Science_InstDAL 成员
        /// <summary>
        ///更新一条数据
        /// </summary>
        public TB_User_Science_Inst Update(TB_User_Science_Inst model)
        {
            // Each non-null field becomes a SET clause with an Int parameter; null fields keep
            // their stored values.
            IDbParameters tDbParametersParams = this.AdoTemplate.CreateDbParameters();

            string strSqlSets = "";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update TB_User_Science_Inst set ");
            if (model.CityID != null)
            {
                strSqlSets = DBHelper.BuildUpdateSql(strSqlSets, "CityID = @CityID");
                tDbParametersParams.Add("CityID", SqlDbType.Int).Value = model.CityID;
            }
            if (model.ScienceTypeID != null)
            {
                strSqlSets = DBHelper.BuildUpdateSql(strSqlSets, "ScienceTypeID = @ScienceTypeID");
                tDbParametersParams.Add("ScienceTypeID", SqlDbType.Int).Value = model.ScienceTypeID;
            }
            if (model.CurLevel != null)
            {
                strSqlSets = DBHelper.BuildUpdateSql(strSqlSets, "CurLevel = @CurLevel");
                tDbParametersParams.Add("CurLevel", SqlDbType.Int).Value = model.CurLevel;
            }
            strSql.Append(strSqlSets);

            // Only a row whose stored Version is one less than model.Version is changed. For
            // example, model.Version 3 matches a stored 2, and a row changed in between no longer
            // matches.
            strSql = new StringBuilder(strSql.ToString() + " where ScienceInstID=@ScienceInstID    and Version+1= " + model.Version);
            // The new version is selected only when the update changed a row, so a missing key or
            // a stale version leaves ExecuteScalar with no value.
            strSql.Append(" if @@ROWCOUNT > 0 select Version+1 as Version from TB_User_Science_Inst where ScienceInstID=@ScienceInstID");
            tDbParametersParams.Add("ScienceInstID", SqlDbType.Int).Value = model.ScienceInstID;
            DBHelper.RebuildParameter(tDbParametersParams);
            object objVersion = this.AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(), tDbParametersParams);
            if (objVersion == null)
            {
                // That missing value is reported as BusinessException "x0000007".
                throw new BusinessException("x0000007");
            }
            int _Version = Convert.ToInt32(objVersion);
            // The model takes the current Version+1, so it can be sent to Update again without
            // reloading.
            model.Version = _Version;

            return model;

        }
        #endregion  更新一条数据

        #region  删除一条数据 ITB_User_Science_InstDAL 成员
        /// <summary>
        ///删除一条数据
        /// </summary>
        public void DeleteById(long id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_User_Science_Inst where ScienceInstID=@id ");
            IDbParameters tDbParametersParams = this.AdoTemplate.CreateDbParameters();
            // The id is bound as the @id parameter of the delete.
            tDbParametersParams.Add("id", System.Data.SqlDbType.Int).Value = id;
            DBHelper.RebuildParameter(tDbParametersParams);
            int cmdcount = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), tDbParametersParams);
            // No affected rows, meaning no row had that ScienceInstID, raises BusinessException
            // "x0000006".
            if (cmdcount == 0)
            {
                throw new BusinessException("x0000006");
            }
        }

        #endregion  删除一条数据
        #region  得到一个对象实体 ITB_User_Science_InstDAL 成员
        /// <summary>
        ///得到一个对象实体
        /// </summary>
        public TB_User_Science_Inst GetModel(long id)
        {

            StringBuilder strSql = new StringBuilder();
            // Selects the same columns as GetList, filtered by the numeric id written into the
            // text.
            strSql.Append(" select ScienceInstID,CityID,ScienceTypeID,CurLevel,Version+1 as Version,ClassName from TB_User_Science_Inst where ScienceInstID=" + id + "");
            Database db = DBHelper.CreateDataBase();
            DataAccessor<TB_User_Science_Inst> tAccessor = GetDataAccessor(strSql);
            TB_User_Science_Inst dfault = null;
            // DefaultIfEmpty turns no match into null. Single throws if the key matched more than
            // one row.
            return tAccessor.Execute().DefaultIfEmpty(dfault).Single<TB_User_Science_Inst>();
        }
        #endregion  得到一个对象实体
        #region  DeleteByWhere ITB_User_Science_InstDAL 成员
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The base condition "1=2" matches nothing, so only the caller's condition decides
            // which rows go.
            strSql.Append("delete TB_User_Science_Inst where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // Parenthesised so operators inside strWhere cannot combine with the "1=2" in
                // unexpected ways.
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty condition means nothing is deleted and no command is sent.
                return;
            }
            int cmdcount = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }
        #endregion  DeleteByWhere

        #endregion  Model

        #endregion  BasicMethod




    }
}
