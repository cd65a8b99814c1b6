/*
 * Maps TB_Obj_Inst rows, keyed by InstID, to TB_Obj_Inst models, with list, insert, update and
 * delete operations run through Spring's AdoTemplate. No statement here touches a Version column,
 * so Update has no optimistic check. Update overwrites the non-null columns of the row with the
 * given InstID and fails with x0000006 only when no such row exists. Add writes each non-null
 * value as literal text and reads back only the new identity, which it stores in InstID.
 */
using System;
using System.Text;
using Spring.Data.Common;
using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using System.Data;
using System.Collections.Generic;
using Spring.Data.Core;
using System.Linq;
using SeldaLio.T1.Exception;


namespace SeldaLio.T1.DAL
{
    /// <summary>
    /// 数据访问类TB_Obj_InstDAL
    /// </summary>
    public partial class TB_Obj_InstDAL : AdoDaoSupport, ITB_Obj_InstDAL
    {
        /// <summary>
        /// 数据库对象
        /// </summary>
        private static Microsoft.Practices.EnterpriseLibrary.Data.Database _DatabaseModel;
        /// <summary>
        /// 设置或者获取数据库
        /// </summary>
        public Microsoft.Practices.EnterpriseLibrary.Data.Database DatabaseModel
        {
            // The backing field is static, so one Database object is shared by all instances. The
            // first get creates it through DBHelper.CreateDataBase, and a set replaces it for
            // every instance.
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


        #region  ITB_Obj_InstDAL成员

        /// <summary>
        /// 得到对象实体
        /// </summary>
        public IList<TB_Obj_Inst> GetList(string strLockStr, string strWhere)
        {
            StringBuilder sqlText = new StringBuilder();

            // Selects seven columns and no Version column. strLockStr goes right after the table
            // name and before any where clause, so it must be valid there or empty.
            sqlText.Append(" select InstID,UserID,ParentSortID,ParentObjId,ParentInstID,SortID,ObjId from TB_Obj_Inst " + strLockStr);

            // A null or empty filter returns every row.
            if (!string.IsNullOrEmpty(strWhere))
            {
                sqlText.Append(" where " + strWhere);
            }

            Microsoft.Practices.EnterpriseLibrary.Data.DataAccessor<TB_Obj_Inst> Accessor = GetDataAccessor(sqlText);
            // ToList materializes the mapped rows into a List, which is returned as the IList.
            List<TB_Obj_Inst> returnModel = Accessor.Execute().ToList();

            return returnModel;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public TB_Obj_Inst Add(TB_Obj_Inst model)
        {
            // Each non-null property adds its column name and its ToString() text in matching
            // order. A null property is left out of the insert entirely. For example, with only
            // UserID = 12 set, the values list holds just "12".
            string strColumns = "";
            string strValues = "";

            if (model.UserID != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "UserID");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.UserID.ToString());
            }

            if (model.ParentSortID != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "ParentSortID");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.ParentSortID.ToString());
            }

            if (model.ParentObjId != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "ParentObjId");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.ParentObjId.ToString());
            }

            if (model.ParentInstID != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "ParentInstID");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.ParentInstID.ToString());
            }

            if (model.SortID != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "SortID");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.SortID.ToString());
            }

            if (model.ObjId != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "ObjId");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.ObjId.ToString());
            }

            StringBuilder sqlText = new StringBuilder();

            sqlText.Append(" insert into TB_Obj_Inst (");
            sqlText.Append(strColumns);
            sqlText.Append(" )");
            sqlText.Append(" values (" + strValues + ") ");

            // ReturnStr starts empty, so the read-back is always select @@Identity as ID from
            // TB_Obj_Inst where InstID=(select @@Identity), run in the same batch as the insert.
            string ReturnStr = "";

            if (string.IsNullOrEmpty(ReturnStr))
            {
                ReturnStr += " select @@Identity as ID ";
            }

            if (string.IsNullOrEmpty(ReturnStr.Trim()) == false) ReturnStr += " from TB_Obj_Inst where InstID=(select @@Identity)";

            sqlText.Append(ReturnStr);

            // The insert yields no result set, so Tables[0] holds the trailing select's row.
            DataTable returndt = AdoTemplate.DataSetCreate(CommandType.Text, sqlText.ToString()).Tables[0];
            if (returndt == null)
            {
                throw new BusinessException("x0000007");
            }

            // Only the identity is read back, converted with Convert.ToInt32 into model.InstID.
            // Every other property keeps the value the caller set.
            int ID = Convert.ToInt32(returndt.Rows[0]["ID"]);

            model.InstID = ID;


            return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_Obj_Inst Update(TB_Obj_Inst model)
        {
            // Only non-null properties are written, each as a typed parameter, so a null property
            // leaves its column unchanged. ParentInstID and InstID are bound as BigInt and the
            // rest as Int.
            IDbParameters parameters = AdoTemplate.CreateDbParameters();

            string strSql = "";

            string strSqlSetValue = "Update TB_Obj_Inst set ";

            if (model.UserID != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "UserID = @UserID");
                parameters.Add("UserID", SqlDbType.Int).Value = model.UserID;
            }

            if (model.ParentSortID != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "ParentSortID = @ParentSortID");
                parameters.Add("ParentSortID", SqlDbType.Int).Value = model.ParentSortID;
            }

            if (model.ParentObjId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "ParentObjId = @ParentObjId");
                parameters.Add("ParentObjId", SqlDbType.Int).Value = model.ParentObjId;
            }

            if (model.ParentInstID != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "ParentInstID = @ParentInstID");
                parameters.Add("ParentInstID", SqlDbType.BigInt).Value = model.ParentInstID;
            }

            if (model.SortID != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "SortID = @SortID");
                parameters.Add("SortID", SqlDbType.Int).Value = model.SortID;
            }

            if (model.ObjId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "ObjId = @ObjId");
                parameters.Add("ObjId", SqlDbType.Int).Value = model.ObjId;
            }

            strSql = strSqlSetValue + strSql;

            // There is no Version condition here, so the update applies to whatever the row
            // currently holds.
            strSql += " where InstID=@InstID  ";

            parameters.Add("InstID", SqlDbType.BigInt).Value = model.InstID;

            DBHelper.RebuildParameter(parameters);

            int ResultInt = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql, parameters);

            // Zero affected rows means no row had this InstID, reported as x0000006. The model
            // itself is returned unchanged.
            if (ResultInt == 0)
            {
                throw new BusinessException("x0000006");
            }

            return model;
        }


        /// <summary>
        /// 根据主键删除一条数据
        /// </summary>
        public void DeleteById(long id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_Obj_Inst where InstID=@id ");

            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            parameters.Add("id", SqlDbType.BigInt).Value = id;

            DBHelper.RebuildParameter(parameters);

            int ResultInt = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), parameters);

            // Zero affected rows means no row had this InstID, and this is reported as x0000006.
            if (ResultInt == 0)
            {
                throw new BusinessException("x0000006");
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TB_Obj_Inst GetModel(long id)
        {

            StringBuilder strSql = new StringBuilder();
            // Uses the same seven columns as GetList, filtered to one InstID.
            strSql.Append(" select InstID,UserID,ParentSortID,ParentObjId,ParentInstID,SortID,ObjId from TB_Obj_Inst where InstID= " + id);

            Microsoft.Practices.EnterpriseLibrary.Data.Database dd = DBHelper.CreateDataBase("");


            Microsoft.Practices.EnterpriseLibrary.Data.DataAccessor<TB_Obj_Inst> Accessor = GetDataAccessor(strSql);

            // DefaultIfEmpty(null) makes a missing InstID return null rather than throw. Single
            // throws if more than one row comes back.
            TB_Obj_Inst props = Accessor.Execute().DefaultIfEmpty(null).Single();


            return props;
        }

        /// <summary>
        /// 根据条件删除记录
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            // The condition 1=2 matches nothing, so only rows matching strWhere through the OR are
            // deleted. The parentheses keep any OR inside strWhere self-contained.
            strSql.Append("delete TB_Obj_Inst where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty filter deletes nothing and returns.
                return;
            }

            // The affected count is ignored, so a filter matching no rows completes without an
            // exception.
            int ResultInt = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }

        #endregion
    }
}
