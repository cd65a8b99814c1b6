/*
 * Reads and writes rows of TB_Army_Country, which pair an ArmysId with a CountryId. It builds SQL
 * Server text batches and runs them through the inherited AdoTemplate. GetList, GetModel, Add and
 * Update all hand the row's version back as the stored Version plus one. Update only matches a row
 * whose stored Version plus one equals the model's Version, so a model should come from one of
 * those calls before it is updated. Add and Update write the generated key, version and ClassName
 * back into the model they were given and return that same object.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using Spring.Data.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SeldaLio.T1.DAL
{
    /// <summary>
    /// 数据访问类:兵种国度匹配表
    /// </summary>
    public partial class TB_Army_CountryDAL : AdoDaoSupport, IDAL.ITB_Army_CountryDAL
    {
        /// <summary>
        /// Static, so one Database instance is shared by every TB_Army_CountryDAL object; the
        /// getter creates it on first use and the setter replaces it for all of them.
        /// </summary>
        private static Microsoft.Practices.EnterpriseLibrary.Data.Database _DatabaseModel = null;
        /// <summary>
        /// 数据库连接对象
        /// </summary>
        public Microsoft.Practices.EnterpriseLibrary.Data.Database DatabaseModel
        {
            get
            {
                // Stays null until the first read of this property, unless a value was assigned
                // through the setter before that.
                if (_DatabaseModel == null)
                {
                    _DatabaseModel = DBHelper.CreateDataBase();
                }
                return TB_Army_CountryDAL._DatabaseModel;
            }
            set
            {
                _DatabaseModel = value;
            }
        }

        #region  BasicMethod
        /// <summary>
        /// lockstr为需要主键锁定的语句:比如与（with (holdlock,nowait) ）,还有不锁定主键，仅仅只用nowait:nowait
        /// </summary>
        public IList<SeldaLio.T1.Model.TB_Army_Country> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // strLockStr is placed straight after the table name, so it has to be a table hint
            // such as with (nowait) or an empty string. Version is returned as stored value plus
            // one, which is the form Update compares against.
            strSql.Append(" select ACId,ArmysId,CountryId,Version+1 as Version,ClassName from TB_Army_Country " + strLockStr);
            // A null or empty filter lists every row; otherwise strWhere is added unchanged after
            // where.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            DataAccessor<SeldaLio.T1.Model.TB_Army_Country> da = GetDataAccessor(strSql);
            List<SeldaLio.T1.Model.TB_Army_Country> ret = da.Execute().ToList<SeldaLio.T1.Model.TB_Army_Country>();

            return ret;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public SeldaLio.T1.Model.TB_Army_Country Add(SeldaLio.T1.Model.TB_Army_Country model)
        {
            string strSqlFields = "";
            string strSqlValues = "";
            // Only non-null properties become columns, so a property left null is not named in the
            // insert and the table decides that column's value. Values are written into the SQL
            // text from ToString rather than bound as parameters.
            if (model.ArmysId != null)
            {
                strSqlFields = DBHelper.BuildInsertColumnSql(strSqlFields, "ArmysId");
                strSqlValues = DBHelper.BuildInsertValueSql(strSqlValues, model.ArmysId.ToString());
            }
            if (model.CountryId != null)
            {
                strSqlFields = DBHelper.BuildInsertColumnSql(strSqlFields, "CountryId");
                strSqlValues = DBHelper.BuildInsertValueSql(strSqlValues, model.CountryId.ToString());
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Army_Country (");
            strSql.Append(strSqlFields);
            strSql.Append(" )");
            strSql.Append(" values (" + strSqlValues + ") ");

            // strWhere starts empty, so the first branch always runs and the later checks take
            // their comma branches. The result is select @@Identity as ID, Version+1 as Version,
            // ClassName as ClassName, read from the new row.
            string strWhere = "";
            if (string.IsNullOrEmpty(strWhere))
            {
                strWhere += " select @@Identity as ID ";
            }
            if (string.IsNullOrEmpty(strWhere))
            {
                strWhere += " select Version+1 as Version";
            }
            else
            {
                strWhere += " ,  Version+1 as Version ";
            }
            if (string.IsNullOrEmpty(strWhere))
            {
                strWhere += " select ClassName as ClassName";
            }
            else
            {
                strWhere += " , ClassName as ClassName";
            }
            if (!string.IsNullOrEmpty(strWhere.Trim()))
                strWhere += " from TB_Army_Country where ACId=(select @@Identity)";
            strSql.Append(strWhere);
            // The insert itself yields no result set, so Tables[0] is the follow-up select and row
            // 0 holds the new row's values.
            System.Data.DataTable dt = AdoTemplate.DataSetCreate(System.Data.CommandType.Text, strSql.ToString()).Tables[0];
            if (dt == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            // The identity becomes ACId, and Version and ClassName are taken from the stored row,
            // so the returned model reflects what the database actually saved.
            int ID = Convert.ToInt32(dt.Rows[0]["ID"]);
            model.ACId = ID;
            int Version = Convert.ToInt32(dt.Rows[0]["Version"]);
            model.Version = Version;
            string ClassName = Convert.ToString(dt.Rows[0]["ClassName"]);
            model.ClassName = ClassName;
            return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public SeldaLio.T1.Model.TB_Army_Country Update(SeldaLio.T1.Model.TB_Army_Country model)
        {
            Spring.Data.Common.IDbParameters parameter = AdoTemplate.CreateDbParameters();
            string strSql = "";
            string _strSql = "Update TB_Army_Country set ";
            object obj;
            int Version;

            // As in Add, only non-null fields are assigned, so a null property leaves that column
            // unchanged.
            if (model.ArmysId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "ArmysId = @ArmysId");
                parameter.Add("ArmysId", System.Data.SqlDbType.BigInt).Value = model.ArmysId;
            }

            if (model.CountryId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "CountryId = @CountryId");
                parameter.Add("CountryId", System.Data.SqlDbType.BigInt).Value = model.CountryId;
            }

            strSql = _strSql + strSql;

            // Optimistic check: the row changes only if its stored Version plus one equals
            // model.Version, the value reads return. Example: stored Version 5 makes GetModel
            // return 6, and 5+1=6 matches, so the update applies; if stored Version is no longer
            // 5, no row matches.
            strSql += " where ACId=@ACId    and Version+1= " + model.Version; ;
            // The follow-up select runs only when the update touched a row. A version mismatch or
            // unknown ACId therefore returns no scalar, obj is null and BusinessException x0000007
            // is thrown.
            strSql += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Army_Country where ACId=@ACId";
            parameter.Add("ACId", System.Data.SqlDbType.BigInt).Value = model.ACId;
            DBHelper.RebuildParameter(parameter);
            obj = AdoTemplate.ExecuteScalar(System.Data.CommandType.Text, strSql.ToString(), parameter);
            if (obj == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            else
            {
                // The returned value is again stored Version plus one, so the model is ready for a
                // further Update.
                Version = Convert.ToInt32(obj);
            }
            model.Version = Version;
            return model;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // Deletes by ACId through a BigInt parameter; zero rows affected means no row had that
            // ACId and is reported as BusinessException x0000006.
            strSql.Append("delete TB_Army_Country where ACId=@id ");
            Spring.Data.Common.IDbParameters parameter = AdoTemplate.CreateDbParameters();
            parameter.Add("id", System.Data.SqlDbType.BigInt).Value = id;
            DBHelper.RebuildParameter(parameter);
            int rowsAffected = AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, strSql.ToString(), parameter);
            if (rowsAffected == 0)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public SeldaLio.T1.Model.TB_Army_Country GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // id is a long, so it enters the SQL text as plain digits.
            strSql.Append(" select ACId,ArmysId,CountryId,Version+1 as Version,ClassName from TB_Army_Country where ACId= " + id);
            Database database = DBHelper.CreateDataBase();
            DataAccessor<SeldaLio.T1.Model.TB_Army_Country> da = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) turns no match into a null result instead of an exception,
            // while Single still throws if more than one row comes back.
            SeldaLio.T1.Model.TB_Army_Country model = da.Execute().DefaultIfEmpty(null).Single<SeldaLio.T1.Model.TB_Army_Country>();

            return model;
        }


        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // 1=2 is never true, so only rows matching strWhere are deleted; a null or empty
            // filter returns before anything runs instead of clearing the table.
            strSql.Append("delete TB_Army_Country where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                return;
            }
            // The affected count is not checked, so matching no rows is not an error here, unlike
            // DeleteById.
            int rowsAffected = AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, strSql.ToString());
        }

        #endregion BasicMethod

    }
}
