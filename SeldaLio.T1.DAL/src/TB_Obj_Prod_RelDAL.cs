/*
 * Maps TB_Obj_Prod_Rel rows to models and writes them back, using Version for optimistic
 * concurrency. Every read exposes the stored Version plus one. Update succeeds only while the
 * row's Version+1 still equals model.Version, and then returns the current Version+1. Add reads
 * back ID, Version+1 and ClassName of the new row, so the model is ready for a later Update. Add
 * writes the four id columns as literal text, while Update and DeleteById bind values as Int
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using SeldaLio.T1.Model;
using SeldaLio.T1.IDAL;
using System.Data;
using System.Data.SqlClient;
using Spring.Data.Core;
using Spring.Data.Common;

namespace SeldaLio.T1.DAL
{
    public partial class TB_Obj_Prod_RelDAL : AdoDaoSupport, ITB_Obj_Prod_RelDAL
    {
        /// <summary>
        /// Static, so every TB_Obj_Prod_RelDAL instance shares one Database, and the setter
        /// replaces it for all of them.
        /// </summary>
        static Database _DatabaseModel;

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
        /// 获取数据
        /// </summary>
        public IList<TB_Obj_Prod_Rel> GetList(string strLockStr,string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Version is read as the stored value plus one, and Update compares against this same
            // +1 form, so models from GetList can be passed to Update unchanged.
            strSql.Append(" select OPRId,SortId,ObjId,ProdSortId,ProdObjId,Version+1 as Version,ClassName from TB_Obj_Prod_Rel " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is inserted as a raw SQL predicate without the WHERE keyword; when it
                // is null or empty, every row is returned.
                strSql.Append(" where " + strWhere);
            }
            DataAccessor<TB_Obj_Prod_Rel> DataAccessor = GetDataAccessor(strSql);

            //执行
            List<TB_Obj_Prod_Rel> list = DataAccessor.Execute().ToList();

            return list;
        }

        #region 增删改----------------------------------------------------------
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public TB_Obj_Prod_Rel Add(TB_Obj_Prod_Rel model)
        {
            string strColumns = "";
            string strValues = "";

            if (model.SortId != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "SortId");
                // Values go in as their ToString text, not as parameters, and each one is added
                // under the same null check as its column, so positions match.
                strValues = DBHelper.BuildInsertValueSql(strValues, model.SortId.ToString());
            }
            if (model.ObjId != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "ObjId");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.ObjId.ToString());
            }
            if (model.ProdSortId != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "ProdSortId");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.ProdSortId.ToString());
            }
            if (model.ProdObjId != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "ProdObjId");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.ProdObjId.ToString());
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Obj_Prod_Rel (");
            strSql.Append(strColumns);
            strSql.Append(" )");
            strSql.Append(" values (" + strValues + ") ");

            string strReturn = "";
            // strReturn is still empty here, so this branch always runs and starts the SELECT; the
            // two checks below therefore always take their else branches.
            if (string.IsNullOrEmpty(strReturn))
            {
                strReturn += " select @@Identity as ID ";
            }
            if (string.IsNullOrEmpty(strReturn))
            {
                strReturn += " select Version+1 as Version";
            }
            else
            {
                strReturn += " ,  Version+1 as Version ";
            }
            if (string.IsNullOrEmpty(strReturn))
            {
                strReturn += " select ClassName as ClassName";
            }
            else
            {
                strReturn += " , ClassName as ClassName";
            }
            // The tail becomes "select @@Identity as ID, Version+1 as Version, ClassName as
            // ClassName from TB_Obj_Prod_Rel where OPRId=(select @@Identity)", which reads back
            // the row just inserted, so Version and ClassName come from the stored row and not
            // from the model.
            if (!string.IsNullOrEmpty(strReturn.Trim())) strReturn += " from TB_Obj_Prod_Rel where OPRId=(select @@Identity)";

            strSql.Append(strReturn);
            // The insert and the select run as one batch without parameters; the first row of the
            // first table holds the three values read below.
            DataTable dtResult = base.AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString()).Tables[0];
            if (dtResult == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }

            // Reading Rows[0] needs the select to have returned the new row; an empty table makes
            // this indexer throw.
            int nID = Convert.ToInt32(dtResult.Rows[0]["ID"]);
            model.OPRId = nID;

            // Version already arrives as stored+1, for example a stored 0 gives model.Version 1,
            // the same as GetList would give.
            int nVersion = Convert.ToInt32(dtResult.Rows[0]["Version"]);
            model.Version = nVersion;

            string strClassName = Convert.ToString(dtResult.Rows[0]["ClassName"]);
            model.ClassName = strClassName;
            return model;

        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_Obj_Prod_Rel Update(TB_Obj_Prod_Rel model)
        {
            IDbParameters dbParams = AdoTemplate.CreateDbParameters();

            string strSql = "";
            string strSqlSub = "Update TB_Obj_Prod_Rel set ";

            // Null properties are left out of SET, so only non-null fields overwrite their
            // columns.
            if (model.SortId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "SortId = @SortId");

                dbParams.Add("SortId", SqlDbType.Int).Value = model.SortId;
            }
            if (model.ObjId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "ObjId = @ObjId");

                dbParams.Add("ObjId", SqlDbType.Int).Value = model.ObjId;
            }
            if (model.ProdSortId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "ProdSortId = @ProdSortId");

                dbParams.Add("ProdSortId", SqlDbType.Int).Value = model.ProdSortId;
            }
            if (model.ProdObjId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "ProdObjId = @ProdObjId");

                dbParams.Add("ProdObjId", SqlDbType.Int).Value = model.ProdObjId;
            }

            strSql = strSqlSub + strSql;
            // Concurrency check: with stored Version 4, a model read earlier holds 5, so 4+1=5
            // matches; if another write has changed Version, no row matches. model.Version is
            // added as its integer text.
            strSql += " where OPRId=@OPRId    and Version+1= " + model.Version;
            // @@ROWCOUNT is read right after the UPDATE, so the SELECT runs only when a row was
            // updated and returns that row's Version+1; otherwise the batch returns no result set.
            strSql += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Obj_Prod_Rel where OPRId=@OPRId";

            dbParams.Add("OPRId", SqlDbType.Int).Value = model.OPRId;
            
            DBHelper.RebuildParameter(dbParams);
            object nVersion = AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(), dbParams);

            // A null scalar means the version check or the OPRId matched no row, and that is
            // reported as x0000007.
            if (nVersion == null)
            {
                //别的业务已经数据被修改很多次
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            int nTempVersion = Convert.ToInt32(nVersion);
            // The model takes the row's current Version+1, so the next Update on the same model
            // compares against current data.
            model.Version = nTempVersion;
            return model;
        }




        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_Obj_Prod_Rel where OPRId=@id ");
            IDbParameters dbParams = AdoTemplate.CreateDbParameters();
            dbParams.Add("id", SqlDbType.Int).Value = id;

            DBHelper.RebuildParameter(dbParams);
            //返回受影响行数
            int nReturn = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), dbParams);

            // Deleting an OPRId that has no row throws x0000006 instead of returning quietly.
            if (nReturn == 0)
            {
                //数据已经被修改
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }
        }

        #endregion

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TB_Obj_Prod_Rel GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // id goes into the SQL as decimal text, and Version is again shown as stored+1, ready
            // for Update.
            strSql.Append(" select OPRId,SortId,ObjId,ProdSortId,ProdObjId,Version+1 as Version,ClassName from TB_Obj_Prod_Rel where OPRId= " + id);
            Database db = DBHelper.CreateDataBase("");
            DataAccessor<TB_Obj_Prod_Rel> DataAccessor = GetDataAccessor(strSql);

            // A missing row gives null; more than one row with this OPRId makes Single throw.
            TB_Obj_Prod_Rel model = DataAccessor.Execute().DefaultIfEmpty(null).Single();

            return model;
        }

        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // 1=2 is always false, so only rows matching strWhere are deleted.
            strSql.Append("delete TB_Obj_Prod_Rel where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty condition returns before anything runs, so no rows are deleted
                // rather than all of them.
                return;
            }
            //返回受影响行数
             int nReturn = base.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }
    }
}
