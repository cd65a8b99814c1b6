/*
 * Reads, inserts, updates and deletes rows of the TB_Obj_Inst_Relation table through Spring's
 * AdoTemplate, and maps selected rows onto TB_Obj_Inst_Relation models through GetDataAccessor.
 * Add and Update build their SQL only from model properties that are not null, and add one typed
 * parameter for each. The parameter set goes through DBHelper.RebuildParameter before every
 * parameterised execution. Add appends a select to the same batch so that the new identity comes
 * back in one round trip. Update and DeleteById throw BusinessException "x0000006" when no row was
 * affected, while GetList and DeleteByWhere insert caller-supplied SQL text directly into the
 * statement.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Spring.Data.Core;
using Spring.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;
using SeldaLio.T1.Model;
using SeldaLio.T1.IDAL;


namespace SeldaLio.T1.DAL
{
    /// <summary>
    /// 数据访问类:TB_Obj_Inst_RelationDAL
    /// </summary>
    public partial class TB_Obj_Inst_RelationDAL : AdoDaoSupport, ITB_Obj_Inst_RelationDAL
    {
        /// <summary>
        /// The field is static, so all instances of this class share one Database; the getter
        /// creates it on first read.
        /// </summary>
        private static Database _DatabaseModel;
        public Database DatabaseModel
        {
            get
            {
                // It is created lazily with DBHelper.CreateDataBase(""). Because the field is
                // static, a value assigned through the setter replaces it for every instance.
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

        #region  BasicMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<TB_Obj_Inst_Relation> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // strLockStr is placed directly after the table name, so whatever it holds comes
            // before the where clause.
            strSql.Append(" select RLTID,InstID,UserID,ParentSortID,ParentObjId,ParentInstID from TB_Obj_Inst_Relation " + strLockStr + "");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is appended as raw SQL. When it is null or empty, no filter is added
                // and every row is returned.
                strSql.Append(" where " + strWhere + "");
            }
            // GetDataAccessor maps the selected columns onto the model, Execute runs the query,
            // and ToList builds the rows into a list.
            DataAccessor<TB_Obj_Inst_Relation> _DataAccessor = GetDataAccessor(strSql);
            List<TB_Obj_Inst_Relation> list = _DataAccessor.Execute().ToList();
            return list;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>	
        public TB_Obj_Inst_Relation Add(TB_Obj_Inst_Relation model)
        {
            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            string columnSql = "";
            string valuesSql = "";
            // Each non-null property adds a column, a placeholder and a parameter in the same
            // step, so the three stay in the same order. With InstID and UserID set and the rest
            // null, the values list becomes "@InstID,@UserID".
            if (model.InstID != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "InstID");
                valuesSql = AppendInsertValue(valuesSql, "@InstID");
                parameters.Add("InstID", SqlDbType.BigInt, 8).Value = model.InstID;
            }
            if (model.UserID != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "UserID");
                valuesSql = AppendInsertValue(valuesSql, "@UserID");
                parameters.Add("UserID", SqlDbType.Int, 4).Value = model.UserID;
            }
            if (model.ParentSortID != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "ParentSortID");
                valuesSql = AppendInsertValue(valuesSql, "@ParentSortID");
                parameters.Add("ParentSortID", SqlDbType.Int, 4).Value = model.ParentSortID;
            }
            if (model.ParentObjId != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "ParentObjId");
                valuesSql = AppendInsertValue(valuesSql, "@ParentObjId");
                parameters.Add("ParentObjId", SqlDbType.Int, 4).Value = model.ParentObjId;
            }
            if (model.ParentInstID != null)
            {
                columnSql = DBHelper.BuildInsertColumnSql(columnSql, "ParentInstID");
                valuesSql = AppendInsertValue(valuesSql, "@ParentInstID");
                parameters.Add("ParentInstID", SqlDbType.BigInt, 8).Value = model.ParentInstID;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Obj_Inst_Relation (");
            strSql.Append(columnSql);
            strSql.Append(" )");
            strSql.Append(" values (" + valuesSql + ") ");

            // selectSql starts empty, so the first branch always runs and sets " select @@Identity
            // as ID ". The next step adds a from clause that matches the row whose RLTID equals
            // that identity.
            string selectSql = "";
            if (string.IsNullOrEmpty(selectSql))
            {
                selectSql = " select @@Identity as ID ";
            }
            if (!string.IsNullOrEmpty(selectSql.Trim())) selectSql += " from TB_Obj_Inst_Relation where RLTID=(select @@Identity)";

            strSql.Append(selectSql);
            // Every parameterised statement in this class passes through RebuildParameter just
            // before it runs.
            DBHelper.RebuildParameter(parameters);
            // The insert and the trailing select run as one batch, and the result of the select is
            // read as the first table of the DataSet.
            DataSet _ds = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), parameters);
            DataTable _dt = _ds.Tables[0];
            if (_dt == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            // The ID column of the first returned row is converted to int. If the select matched
            // no row, Rows[0] throws.
            int version = Convert.ToInt32(_dt.Rows[0]["ID"]);
            // The new identity is stored as the model's RLTID, and the same model instance is
            // returned with its other properties as passed in.
            model.RLTID = version;
            return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_Obj_Inst_Relation Update(TB_Obj_Inst_Relation model)
        {
            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            String columnSql = "";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update TB_Obj_Inst_Relation set ");
            // Only non-null properties go into the set clause, so a null property leaves its
            // stored column unchanged, and this method cannot set a column to NULL.
            if (model.InstID != null)
            {
                columnSql = DBHelper.BuildUpdateSql(columnSql, "InstID = @InstID");
                parameters.Add("InstID", SqlDbType.BigInt, 8).Value = model.InstID;
            }
            if (model.UserID != null)
            {
                columnSql = DBHelper.BuildUpdateSql(columnSql, "UserID = @UserID");
                parameters.Add("UserID", SqlDbType.Int, 4).Value = model.UserID;
            }
            if (model.ParentSortID != null)
            {
                columnSql = DBHelper.BuildUpdateSql(columnSql, "ParentSortID = @ParentSortID");
                parameters.Add("ParentSortID", SqlDbType.Int, 4).Value = model.ParentSortID;
            }
            if (model.ParentObjId != null)
            {
                columnSql = DBHelper.BuildUpdateSql(columnSql, "ParentObjId = @ParentObjId");
                parameters.Add("ParentObjId", SqlDbType.Int, 4).Value = model.ParentObjId;
            }
            if (model.ParentInstID != null)
            {
                columnSql = DBHelper.BuildUpdateSql(columnSql, "ParentInstID = @ParentInstID");
                parameters.Add("ParentInstID", SqlDbType.BigInt, 8).Value = model.ParentInstID;
            }
            strSql.Append(columnSql);
            strSql.Append(" where RLTID=@RLTID  ");

            // RLTID is added after the set parameters and is always the key of the where clause.
            parameters.Add("RLTID", SqlDbType.BigInt, 8).Value = model.RLTID;
            DBHelper.RebuildParameter(parameters);
            int count = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), parameters);
            // A count of zero means no row had that RLTID.
            if (count == 0)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }

            return model;
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // The id is sent as a BigInt parameter to match RLTID.
            strSql.Append("delete TB_Obj_Inst_Relation where RLTID=@id ");
            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            parameters.Add("id", SqlDbType.BigInt, 8).Value = id;
            DBHelper.RebuildParameter(parameters);
            int count = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), parameters);
            if (count == 0)
            {
                // This is the same "x0000006" code Update uses when no row matches.
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TB_Obj_Inst_Relation GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // id is a long, so it is concatenated as plain digits; for example, 42 produces "where
            // RLTID= 42".
            strSql.Append(" select RLTID,InstID,UserID,ParentSortID,ParentObjId,ParentInstID from TB_Obj_Inst_Relation where RLTID= " + id + "");
            Database database = DBHelper.CreateDataBase("");
            DataAccessor<TB_Obj_Inst_Relation> _DataAccessor = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) turns an empty result into a single null element. Single then
            // returns null when no row matches and throws if more than one row comes back.
            TB_Obj_Inst_Relation model = _DataAccessor.Execute().DefaultIfEmpty(null).Single();
            return model;
        }
        /// <summary>
        /// 通过条件删除记录
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // "1=2" is always false, so only rows matching strWhere are deleted. A null or empty
            // strWhere returns before anything runs, so nothing is deleted rather than every row.
            strSql.Append("delete TB_Obj_Inst_Relation where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                return;
            }
            // The count is not checked, so deleting zero rows raises no error, unlike DeleteById.
            int count = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }

        private static string AppendInsertValue(string valuesSql, string parameterName)
        {
            return string.IsNullOrEmpty(valuesSql) ? parameterName : valuesSql + "," + parameterName;
        }

        #endregion  BasicMethod
    }
}
