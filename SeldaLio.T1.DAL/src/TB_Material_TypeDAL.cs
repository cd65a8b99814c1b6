/*
 * Reads and writes rows of the TB_Material_Type table through Spring's AdoTemplate and maps them
 * to TB_Material_Type models. Every read returns the stored Version plus one. Update changes a row
 * only when the model's Version equals that stored value plus one, so a model must come from
 * GetList, GetModel, Add or an earlier Update before it can be updated. Add and Update build their
 * column lists from the model's non-null properties. Each sends one batch that also reads back the
 * values the database holds after the write.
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
    /// 对象“TB_Material_Type”的数据访问层，提供基础的数据访问操作。
    /// </summary>
    public partial class TB_Material_TypeDAL : AdoDaoSupport, ITB_Material_TypeDAL
    {
        /// <summary>
        /// Static, so one Database object is shared by every instance of this class; it is assigned
        /// through DatabaseModel or created on the first read of the getter.
        /// </summary>
        private static Database _DatabaseModel;  
        public Database DatabaseModel
        {   
            get
            {
                // Created lazily: the first get with nothing set calls DBHelper.CreateDataBase,
                // and later gets return the same object until the setter replaces it.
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
        public IList<TB_Material_Type> GetList(string strLockStr,string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Version+1 is returned in place of the stored Version. Update matches rows on this
            // same offset, so models from this list already carry the value Update expects.
            strSql.Append("select MIId,MaterialId,MIName,MIDes,SortId,ObjId,KeyV,Version+1 as Version,ClassName ");
            // strLockStr is inserted verbatim between the table name and the where clause, so it
            // must be text SQL Server accepts in that position, or empty.
            strSql.Append(" from TB_Material_Type " + strLockStr);
            // A null or empty filter leaves out the where clause and returns every row; otherwise
            // strWhere is appended as SQL text.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            DataAccessor<TB_Material_Type> accessor = GetDataAccessor(strSql);
            List<TB_Material_Type> results = accessor.Execute().ToList();
            return results;
        }
        #endregion
        #region Insert方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public TB_Material_Type Add( TB_Material_Type model )
        {

            #region 构造语句
            // Parameters are collected alongside the column and value lists, and each added column
            // gets a parameter of the same name, so the three stay aligned.
            IDbParameters mySqlParameters =((AdoAccessor)this.AdoTemplate).CreateDbParameters();
            string CommIDs = "";
            string CommIdValues = "";

            // A null property is left out of the insert entirely, so the table supplies that
            // column's value instead of receiving an explicit NULL.
            if (model.MaterialId != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "MaterialId");
                   CommIdValues = AppendInsertValue(CommIdValues, "MaterialId");
                   mySqlParameters.Add("MaterialId", SqlDbType.Int).Value = model.MaterialId;
            }
            if (model.MIName != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "MIName");
                   CommIdValues = AppendInsertValue(CommIdValues, "MIName");
                   mySqlParameters.Add("MIName", SqlDbType.NVarChar).Value = model.MIName;
            }
            if (model.MIDes != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "MIDes");
                   CommIdValues = AppendInsertValue(CommIdValues, "MIDes");
                   mySqlParameters.Add("MIDes", SqlDbType.NVarChar).Value = model.MIDes;
            }
            // SortId is always written whatever its value, so the column and value lists are never
            // empty.
            if(true)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "SortId");
                   CommIdValues = AppendInsertValue(CommIdValues, "SortId");
                   mySqlParameters.Add("SortId", SqlDbType.Int).Value = model.SortId;
            }
            if (model.ObjId != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "ObjId");
                   CommIdValues = AppendInsertValue(CommIdValues, "ObjId");
                   mySqlParameters.Add("ObjId", SqlDbType.Int).Value = model.ObjId;
            }
            if (model.KeyV != null)
            {
                   CommIDs = DBHelper.BuildInsertColumnSql(CommIDs, "KeyV");
                   CommIdValues = AppendInsertValue(CommIdValues, "KeyV");
                   mySqlParameters.Add("KeyV", SqlDbType.VarChar).Value = model.KeyV;
            }

            // Example with only MIName and SortId set: the value list is @MIName,@SortId, in the
            // same order as the columns DBHelper added.
            StringBuilder insertSql = new StringBuilder();
            insertSql.Append(" insert into TB_Material_Type (");
            insertSql.Append(CommIDs);
            insertSql.Append(" )");
            insertSql.Append(" values (" + CommIdValues + ") ");

            string getIdentitSql = "";


            // The select is appended to the same batch, so it runs right after the insert in the
            // same session, where @@Identity holds the identity value just generated.
            getIdentitSql += " select @@Identity as ID ";


            // getIdentitSql is already non-empty here, so the else branches run and the read-back
            // becomes: select @@Identity as ID , Version+1 as Version , ClassName as ClassName
            // from TB_Material_Type where MIId=(select @@Identity).
            if (string.IsNullOrEmpty(getIdentitSql))
                getIdentitSql += " select Version+1 as Version";
            else
                getIdentitSql += " ,  Version+1 as Version ";


            if (string.IsNullOrEmpty(getIdentitSql))
                getIdentitSql += " select ClassName as ClassName";
            else
                getIdentitSql += " , ClassName as ClassName";
            if (!string.IsNullOrEmpty(getIdentitSql.Trim()))
                getIdentitSql += " from TB_Material_Type where MIId=(select @@Identity)";
            insertSql.Append(getIdentitSql);
            DBHelper.RebuildParameter(mySqlParameters);
        
            #endregion
            #region 返回对象
            // DataSetCreate runs the insert and the read-back select as one command, and the first
            // table holds the row produced by that select.
            DataTable returnTab = this.AdoTemplate.DataSetCreate(CommandType.Text, insertSql.ToString(), mySqlParameters).Tables[0];
            if (returnTab == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            // Row 0 supplies the new key, the offset Version and ClassName, all read from the
            // stored row rather than from the model. If the select yields no row, Rows[0] throws
            // before the model is changed.
            int insertId = Convert.ToInt32(returnTab.Rows[0]["ID"]);
            model.MIId = insertId;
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
        public TB_Material_Type Update( TB_Material_Type model )
        {
            #region 构造语句
            // Update assigns only the non-null properties plus SortId, then guards the change with
            // the version check built below.
            IDbParameters mySqlParameters =((AdoAccessor)this.AdoTemplate).CreateDbParameters();
            string ConnetStr = "";
            string commond = "Update TB_Material_Type set ";


            if (model.MaterialId != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "MaterialId" +" = @MaterialId");
                    mySqlParameters.Add("MaterialId", SqlDbType.Int).Value = model.MaterialId;
            }
            if (model.MIName != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "MIName" +" = @MIName");
                    mySqlParameters.Add("MIName", SqlDbType.NVarChar).Value = model.MIName;
            }
            if (model.MIDes != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "MIDes" +" = @MIDes");
                    mySqlParameters.Add("MIDes", SqlDbType.NVarChar).Value = model.MIDes;
            }
            // SortId is always in the SET list, so the statement always has at least one
            // assignment.
            if(true)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "SortId" +" = @SortId");
                    mySqlParameters.Add("SortId", SqlDbType.Int).Value = model.SortId;
            }
            if (model.ObjId != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "ObjId" +" = @ObjId");
                    mySqlParameters.Add("ObjId", SqlDbType.Int).Value = model.ObjId;
            }
            if (model.KeyV != null)
            {
                    ConnetStr = DBHelper.BuildUpdateSql(ConnetStr, "KeyV" +" = @KeyV");
                    mySqlParameters.Add("KeyV", SqlDbType.VarChar).Value = model.KeyV;
            }


            // The table prefix is added only after all assignments are built, because
            // BuildUpdateSql is given only the assignment list.
            ConnetStr = commond + ConnetStr;

            // This is an optimistic check: the row matches only when its stored Version plus one
            // equals model.Version. Example: a stored Version of 4 reads back as 5, and an update
            // with 5 matches because 4+1 = 5. If the stored Version has changed since the read, no
            // row matches.
            ConnetStr = ConnetStr + " where MIId=@MIId " + "   and Version+1= "+model.Version;
            // The follow-up select runs only when the update touched a row, so a version mismatch
            // or an unknown MIId produces no result set.
            ConnetStr = ConnetStr + " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Material_Type where MIId=@MIId";

            mySqlParameters.Add("MIId", SqlDbType.Int).Value = model.MIId;

            DBHelper.RebuildParameter(mySqlParameters);
            #endregion
            #region 返回对象
            // ExecuteScalar returns the first column of the first row. With no result set it gives
            // null, which is reported as BusinessException x0000007.
            var returnVersion = this.AdoTemplate.ExecuteScalar(CommandType.Text, ConnetStr.ToString(), mySqlParameters);
            if (returnVersion == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            // The re-read Version+1 replaces the model's value, so the next Update compares
            // against the row as it now stands.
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
            strSql.Append("delete TB_Material_Type ");
            strSql.Append("where MIId=@id ");
            IDbParameters mySqlParameters =((AdoAccessor)this.AdoTemplate).CreateDbParameters();
            mySqlParameters.Add("id", SqlDbType.Int).Value = id;
            DBHelper.RebuildParameter(mySqlParameters);
            #endregion
            #region 返回对象
            int rows = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), mySqlParameters);
            // Zero affected rows means no row had that MIId, and raises BusinessException
            // x0000006. Deletes do not check Version.
            if (rows == 0)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }
            #endregion
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TB_Material_Type GetModel(long id)
        {
            #region 构造语句
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select MIId ");
            strSql.Append(" ,MaterialId ");
            strSql.Append(" ,MIName ");
            strSql.Append(" ,MIDes ");
            strSql.Append(" ,SortId ");
            strSql.Append(" ,ObjId ");
            strSql.Append(" ,KeyV ");
            strSql.Append(" ,Version+1 as Version");
            strSql.Append(" ,ClassName ");
            strSql.Append(" from TB_Material_Type");
            // id is a long, so it is concatenated as a numeric literal. Version carries the same
            // offset as in GetList.
            strSql.Append(" where MIId=" + id);
            Database database = SeldaLio.T1.DAL.DBHelper.CreateDataBase("");
            DataAccessor<TB_Material_Type> accessor = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) turns no match into a null result, and Single throws
            // InvalidOperationException if more than one row comes back.
            TB_Material_Type model = accessor.Execute().DefaultIfEmpty(null).Single();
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
            strSql.Append("delete TB_Material_Type ");
            // 1=2 is always false, so the rows removed are exactly those matched by the caller's
            // condition in the or clause.
            strSql.Append(" where 1=2 ");
            // A null or empty filter returns without running anything instead of deleting rows.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                return;
            }
            #endregion
            // The affected-row count is not checked, so zero matches completes without an
            // exception, unlike DeleteById.
            int rows = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }

        #endregion  BasicMethod
        #endregion
    }
}
