/*
 * Provides list, insert, update and delete operations for TB_Obj_Infl rows keyed by OIId, mapping
 * each row to a TB_Obj_Infl model. Reads return the Version column as the stored value plus one.
 * Update's optimistic check expects that form, so a model should come from GetList, GetModel or
 * Add before it is updated. Add writes the ToString() text of each non-null property directly into
 * the values list and runs without parameters. Update instead binds each non-null property as a
 * typed parameter.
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
    /// 数据访问类TB_Obj_InflDAL
    /// </summary>
    public partial class TB_Obj_InflDAL : AdoDaoSupport, ITB_Obj_InflDAL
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
            // The backing field is static, so all instances share one Database object. The first
            // get creates it through DBHelper.CreateDataBase, and a set replaces it for every
            // instance.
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


        #region  ITB_Obj_InflDAL成员

        /// <summary>
        /// 得到对象实体
        /// </summary>
        public IList<TB_Obj_Infl> GetList(string strLockStr, string strWhere)
        {
            StringBuilder sqlText = new StringBuilder();

            // Every read adds one to the stored Version, which is the form Update checks against.
            // strLockStr sits between the table name and the where clause, so it must be valid
            // there or empty.
            sqlText.Append(" select OIId,SortId,ObjId,ObjLevel,InflSortId,InflObjId,InflOPId,InflOPValue,InflOPMode,InflOPExp,Version+1 as Version from TB_Obj_Infl " + strLockStr);

            // With a null or empty filter there is no where clause, and every row is returned.
            if (!string.IsNullOrEmpty(strWhere))
            {
                sqlText.Append(" where " + strWhere);
            }

            Microsoft.Practices.EnterpriseLibrary.Data.DataAccessor<TB_Obj_Infl> Accessor = GetDataAccessor(sqlText);
            // ToList materializes the mapped rows into a List, which is returned as the IList.
            List<TB_Obj_Infl> returnModel = Accessor.Execute().ToList();

            return returnModel;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public TB_Obj_Infl Add(TB_Obj_Infl model)
        {
            // Each non-null property contributes its column name and its ToString() text, appended
            // in matching order through DBHelper. No parameters are used, so the text form of each
            // value is what goes into the statement. For example, with only SortId = 3 and ObjId =
            // 7 set, the values list is built from "3" and then "7".
            string strColumns = "";
            string strValues = "";

            if (model.SortId != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "SortId");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.SortId.ToString());
            }

            if (model.ObjId != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "ObjId");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.ObjId.ToString());
            }

            if (model.ObjLevel != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "ObjLevel");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.ObjLevel.ToString());
            }

            if (model.InflSortId != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "InflSortId");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.InflSortId.ToString());
            }

            if (model.InflObjId != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "InflObjId");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.InflObjId.ToString());
            }

            if (model.InflOPId != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "InflOPId");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.InflOPId.ToString());
            }

            if (model.InflOPValue != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "InflOPValue");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.InflOPValue.ToString());
            }

            if (model.InflOPMode != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "InflOPMode");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.InflOPMode.ToString());
            }

            if (model.InflOPExp != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "InflOPExp");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.InflOPExp.ToString());
            }



            StringBuilder sqlText = new StringBuilder();

            sqlText.Append(" insert into TB_Obj_Infl (");
            sqlText.Append(strColumns);
            sqlText.Append(" )");
            sqlText.Append(" values (" + strValues + ") ");

            // ReturnStr starts empty, so the read-back always becomes select @@Identity as ID,
            // Version+1 as Version from TB_Obj_Infl where OIId=(select @@Identity). Unlike the
            // TB_Npc_Task_Over insert, no ClassName is read back.
            string ReturnStr = "";

            if (string.IsNullOrEmpty(ReturnStr))
            {
                ReturnStr += " select @@Identity as ID ";
            }

            if (string.IsNullOrEmpty(ReturnStr))
            {
                ReturnStr += " select Version+1 as Version";
            }
            else
            {
                ReturnStr += " ,  Version+1 as Version ";
            }

            if (string.IsNullOrEmpty(ReturnStr.Trim()) == false) ReturnStr += " from TB_Obj_Infl where OIId=(select @@Identity)";

            sqlText.Append(ReturnStr);

            // The insert and read-back run as one parameterless batch. The insert yields no result
            // set, so Tables[0] holds the trailing select's row.
            DataTable returndt = AdoTemplate.DataSetCreate(CommandType.Text, sqlText.ToString()).Tables[0];
            if (returndt == null)
            {
                throw new BusinessException("x0000007");
            }

            // The new identity is converted with Convert.ToInt32 and stored in model.OIId. Version
            // comes back in the same stored-plus-one form as GetList, so the returned model can go
            // straight to Update.
            int ID = Convert.ToInt32(returndt.Rows[0]["ID"]);

            model.OIId = ID;

            int outVersion = Convert.ToInt32(returndt.Rows[0]["Version"]);
            model.Version = outVersion;

            return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_Obj_Infl Update(TB_Obj_Infl model)
        {
            // Only non-null properties are written, so a null property keeps its current column
            // value. The parameter types are Int for the id and level fields, Float for
            // InflOPValue, and Bit for InflOPMode and InflOPExp.
            IDbParameters parameters = AdoTemplate.CreateDbParameters();

            string strSql = "";

            string strSqlSetValue = "Update TB_Obj_Infl set ";

            if (model.SortId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "SortId = @SortId");
                parameters.Add("SortId", SqlDbType.Int).Value = model.SortId;
            }

            if (model.ObjId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "ObjId = @ObjId");
                parameters.Add("ObjId", SqlDbType.Int).Value = model.ObjId;
            }

            if (model.ObjLevel != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "ObjLevel = @ObjLevel");
                parameters.Add("ObjLevel", SqlDbType.Int).Value = model.ObjLevel;
            }

            if (model.InflSortId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "InflSortId = @InflSortId");
                parameters.Add("InflSortId", SqlDbType.Int).Value = model.InflSortId;
            }

            if (model.InflObjId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "InflObjId = @InflObjId");
                parameters.Add("InflObjId", SqlDbType.Int).Value = model.InflObjId;
            }

            if (model.InflOPId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "InflOPId = @InflOPId");
                parameters.Add("InflOPId", SqlDbType.Int).Value = model.InflOPId;
            }

            if (model.InflOPValue != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "InflOPValue = @InflOPValue");
                parameters.Add("InflOPValue", SqlDbType.Float).Value = model.InflOPValue;
            }

            if (model.InflOPMode != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "InflOPMode = @InflOPMode");
                parameters.Add("InflOPMode", SqlDbType.Bit).Value = model.InflOPMode;
            }

            if (model.InflOPExp != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "InflOPExp = @InflOPExp");
                parameters.Add("InflOPExp", SqlDbType.Bit).Value = model.InflOPExp;
            }


            strSql = strSqlSetValue + strSql;

            // This is the optimistic check: the row changes only if its stored Version plus one
            // equals model.Version. For example, a stored Version of 0 is read as 1, and an Update
            // carrying 1 matches. model.Version is appended as text, while OIId is a parameter.
            strSql += " where OIId=@OIId    and Version+1= " + model.Version;

            // If no row matched, because of a wrong OIId or a stale Version, nothing is selected.
            // ExecuteScalar then returns null, which is turned into x0000007.
            strSql += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Obj_Infl where OIId=@OIId";

            // Both the where clause and the trailing select refer to @OIId, so this single
            // parameter serves both statements in the batch.
            parameters.Add("OIId", SqlDbType.Int).Value = model.OIId;

            DBHelper.RebuildParameter(parameters);

            object returnobj = AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(), parameters);

            if (returnobj == null)
            {
                throw new BusinessException("x0000007");
            }

            int Version = Convert.ToInt32(returnobj);
            // The model takes the freshly read Version so it can be updated again. This statement
            // never sets the Version column itself.
            model.Version = Version;

            return model;
        }


        /// <summary>
        /// 根据主键删除一条数据
        /// </summary>
        public void DeleteById(long id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_Obj_Infl where OIId=@id ");

            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            parameters.Add("id", SqlDbType.Int).Value = id;

            DBHelper.RebuildParameter(parameters);

            int ResultInt = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), parameters);

            // Zero affected rows means no row had this OIId, and this is reported as x0000006.
            if (ResultInt == 0)
            {
                throw new BusinessException("x0000006");
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TB_Obj_Infl GetModel(long id)
        {

            StringBuilder strSql = new StringBuilder();
            // Uses the same column list and Version+1 form as GetList, filtered to one OIId.
            strSql.Append(" select OIId,SortId,ObjId,ObjLevel,InflSortId,InflObjId,InflOPId,InflOPValue,InflOPMode,InflOPExp,Version+1 as Version from TB_Obj_Infl where OIId= " + id);

            Microsoft.Practices.EnterpriseLibrary.Data.Database dd = DBHelper.CreateDataBase("");


            Microsoft.Practices.EnterpriseLibrary.Data.DataAccessor<TB_Obj_Infl> Accessor = GetDataAccessor(strSql);

            // An empty result becomes a single null through DefaultIfEmpty, so a missing OIId
            // returns null. Single throws if more than one row comes back.
            TB_Obj_Infl props = Accessor.Execute().DefaultIfEmpty(null).Single();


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
            strSql.Append("delete TB_Obj_Infl where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty filter deletes nothing and returns at once.
                return;
            }

            // The affected count is not checked, so deleting zero rows completes without an
            // exception, unlike DeleteById.
            int ResultInt = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }

        #endregion
    }
}
