/*
 * Reads, adds, checks and deletes rows of the TB_User_Queue2 table, whose only column used here is
 * UserId. Each method builds SQL text and runs it through the Spring AdoTemplate, or through
 * GetDataAccessor for the methods that return models. Add inserts a row of default values and
 * copies the new identity back into the model. Update and DeleteById throw BusinessException
 * "x0000006" when no row has the key. DeleteByWhere leaves the table untouched for an empty
 * filter. DatabaseModel lazily creates one static Database that every instance shares.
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
    /// 数据访问类:第二队列
    /// </summary>
    public partial class TB_User_Queue2DAL : AdoDaoSupport, IDAL.ITB_User_Queue2DAL
    {
        /// <summary>
        /// Static, so one value is shared by every instance, and the setter replaces it for all of
        /// them.
        /// </summary>
        private static Microsoft.Practices.EnterpriseLibrary.Data.Database _DatabaseModel = null;
        /// <summary>
        /// 数据库连接对象
        /// </summary>
        public Microsoft.Practices.EnterpriseLibrary.Data.Database DatabaseModel
        {
            get
            {
                // The Database is created on the first read, and again on any read after the
                // setter has stored null.
                if (_DatabaseModel == null)
                {
                    _DatabaseModel = DBHelper.CreateDataBase();
                }
                return TB_User_Queue2DAL._DatabaseModel;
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
        public IList<SeldaLio.T1.Model.TB_User_Queue2> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The lock text goes between the table name and the where clause, so an empty string
            // gives a plain select.
            strSql.Append(" select UserId from TB_User_Queue2 " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            DataAccessor<SeldaLio.T1.Model.TB_User_Queue2> da = GetDataAccessor(strSql);
            List<SeldaLio.T1.Model.TB_User_Queue2> ret = da.Execute().ToList<SeldaLio.T1.Model.TB_User_Queue2>();

            return ret;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public SeldaLio.T1.Model.TB_User_Queue2 Add(SeldaLio.T1.Model.TB_User_Queue2 model)
        {
            string strSqlFields = "";
            string strSqlValues = "";
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_User_Queue2");
            strSql.Append(strSqlFields);
            // Both fragment strings are empty, so the statement is "insert into TB_User_Queue2
            // default values", which inserts a row holding only generated values.
            strSql.Append(" default values ");
            strSql.Append(strSqlValues);

            string strWhere = "";
            // strWhere is always empty here, so the batch ends with " select @@Identity as ID
            // from TB_User_Queue2 where UserId=(select @@Identity)". For example, an insert that
            // generates 42 returns one row with ID 42.
            if (string.IsNullOrEmpty(strWhere))
            {
                strWhere += " select @@Identity as ID ";
            }
            if (!string.IsNullOrEmpty(strWhere.Trim()))
                strWhere += " from TB_User_Queue2 where UserId=(select @@Identity)";
            strSql.Append(strWhere);
            System.Data.DataTable dt = AdoTemplate.DataSetCreate(System.Data.CommandType.Text, strSql.ToString()).Tables[0];
            if (dt == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            // The first row's ID is converted to int and becomes the model's key.
            int ID = Convert.ToInt32(dt.Rows[0]["ID"]);
            model.UserId = ID;
            return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public SeldaLio.T1.Model.TB_User_Queue2 Update(SeldaLio.T1.Model.TB_User_Queue2 model)
        {
            Spring.Data.Common.IDbParameters parameter = AdoTemplate.CreateDbParameters();
            string strSql = "";
            // The table holds only its key, so there is nothing to set: the row is counted instead.
            string _strSql = "select count(*) from TB_User_Queue2";
            strSql = _strSql + strSql;

            strSql += " where UserId=@UserId  ";
            parameter.Add("UserId", System.Data.SqlDbType.Int).Value = model.UserId;
            DBHelper.RebuildParameter(parameter);
            // The scalar is the number of rows with this UserId, not a count of changed rows. Zero
            // means the key does not exist. Otherwise the model is returned unchanged.
            int rowsAffected = Convert.ToInt32(AdoTemplate.ExecuteScalar(System.Data.CommandType.Text, strSql, parameter));
            if (rowsAffected == 0)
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
            strSql.Append("delete TB_User_Queue2 where UserId=@id ");
            Spring.Data.Common.IDbParameters parameter = AdoTemplate.CreateDbParameters();
            parameter.Add("id", System.Data.SqlDbType.Int).Value = id;
            DBHelper.RebuildParameter(parameter);
            int rowsAffected = AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, strSql.ToString(), parameter);
            // Deleting no rows is treated as a missing key and uses the same error code as Update.
            if (rowsAffected == 0)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public SeldaLio.T1.Model.TB_User_Queue2 GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select UserId from TB_User_Queue2 where UserId= " + id);
            Database database = DBHelper.CreateDataBase();
            DataAccessor<SeldaLio.T1.Model.TB_User_Queue2> da = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) turns an empty result into a single null, so the method returns
            // null for an unknown id. Single still throws if two rows share the id.
            SeldaLio.T1.Model.TB_User_Queue2 model = da.Execute().DefaultIfEmpty(null).Single<SeldaLio.T1.Model.TB_User_Queue2>();

            return model;
        }


        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // "1=2" is always false, so only rows that match the appended filter are deleted. The
            // parentheses keep the filter's own and/or grouping. For example, "UserId>5" gives
            // "delete TB_User_Queue2 where 1=2  or (UserId>5)".
            strSql.Append("delete TB_User_Queue2 where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty filter returns before any SQL runs, so no row is deleted.
                return;
            }
            // Unlike DeleteById, this method does not check the affected count, so matching no
            // rows is not an error.
            int rowsAffected = AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, strSql.ToString());
        }

        #endregion BasicMethod

    }
}
