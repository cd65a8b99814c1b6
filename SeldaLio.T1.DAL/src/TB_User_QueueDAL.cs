/*
 * Data access for the TB_User_Queue table, whose only column is UserId. Queries take SQL text
 * built here and pass it to GetDataAccessor to map rows onto TB_User_Queue objects, while writes
 * go through AdoTemplate. Add inserts a row of default values and writes the generated key back
 * onto the model. Update changes nothing and only checks that the row exists. Both delete methods
 * remove rows by key or by a caller-supplied filter.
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
    /// 对象“TB_User_Queue”的数据访问层，提供基础的数据访问操作。
    /// </summary>
    public partial class TB_User_QueueDAL : AdoDaoSupport, ITB_User_QueueDAL
    {
        /// <summary>
        /// Static, so every instance shares one Database; the setter replaces it for all of them.
        /// </summary>
        private static Database _DatabaseModel;  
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
        #region  接口方法
        #region  枚举查询列表
        /// <summary>
        /// 获取对象列表
        /// </summary>
        public IList<TB_User_Queue> GetList(string strLockStr,string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select UserId ");
            // strLockStr goes straight after the table name, before any where clause; an empty
            // string gives a plain select.
            strSql.Append(" from TB_User_Queue " + strLockStr);
            // A null or empty filter returns every row.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            DataAccessor<TB_User_Queue> accessor = GetDataAccessor(strSql);
            List<TB_User_Queue> results = accessor.Execute().ToList();
            return results;
        }
        #endregion
        #region Insert方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public TB_User_Queue Add( TB_User_Queue model )
        {

            #region 构造语句
            string CommIDs = "";
            string CommIdValues = "";

            StringBuilder insertSql = new StringBuilder();
            insertSql.Append(" insert into TB_User_Queue");
            // CommIDs and CommIdValues are empty, so the statement becomes "insert into
            // TB_User_Queue default values" and the database generates UserId.
            insertSql.Append(CommIDs);
            insertSql.Append(" default values ");
            insertSql.Append(CommIdValues);

            string getIdentitSql = "";


            getIdentitSql += " select @@Identity as ID ";

            // The check always passes because text was just added, so the select reads @@Identity
            // back through the row whose UserId equals it.
            if (!string.IsNullOrEmpty(getIdentitSql.Trim()))
                getIdentitSql += " from TB_User_Queue where UserId=(select @@Identity)";
            insertSql.Append(getIdentitSql);
        
            #endregion
            #region 返回对象
            // Tables[0] holds the result of the appended select, since the insert itself returns
            // no rows.
            DataTable returnTab = this.AdoTemplate.DataSetCreate(CommandType.Text, insertSql.ToString()).Tables[0];
            if (returnTab == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }
            int insertId = Convert.ToInt32(returnTab.Rows[0]["ID"]);
            // The generated key is stored on the caller's model, which is also returned.
            model.UserId = insertId;

            return model;
            #endregion
        }
        #endregion

        #region Update方法
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_User_Queue Update( TB_User_Queue model )
        {
            #region 构造语句
            IDbParameters mySqlParameters =((AdoAccessor)this.AdoTemplate).CreateDbParameters();
            string ConnetStr = "";
            // The table holds only its key, so there is nothing to set: the row is counted instead.
            string commond = "select count(*) from TB_User_Queue";



            ConnetStr = commond + ConnetStr;

            ConnetStr = ConnetStr + " where UserId=@UserId  ";

            mySqlParameters.Add("UserId", SqlDbType.Int).Value = model.UserId;

            DBHelper.RebuildParameter(mySqlParameters);
            #endregion
            #region 返回对象
            int returnval = Convert.ToInt32(this.AdoTemplate.ExecuteScalar(CommandType.Text, ConnetStr, mySqlParameters));
            // A count of zero means no row has this UserId. This raises the same business code as
            // DeleteById.
            if (returnval == 0)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }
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
            strSql.Append("delete TB_User_Queue ");
            // SQL Server accepts "delete TB_User_Queue" without FROM.
            strSql.Append("where UserId=@id ");
            IDbParameters mySqlParameters =((AdoAccessor)this.AdoTemplate).CreateDbParameters();
            mySqlParameters.Add("id", SqlDbType.Int).Value = id;
            DBHelper.RebuildParameter(mySqlParameters);
            #endregion
            #region 返回对象
            int rows = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), mySqlParameters);
            // Deleting zero rows, meaning the key was absent, raises a business exception.
            if (rows == 0)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }
            #endregion
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TB_User_Queue GetModel(long id)
        {
            #region 构造语句
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select UserId ");
            strSql.Append(" from TB_User_Queue");
            // The id is written into the SQL text as a number, for example "where UserId=42".
            strSql.Append(" where UserId=" + id);
            Database database = SeldaLio.T1.DAL.DBHelper.CreateDataBase("");
            DataAccessor<TB_User_Queue> accessor = GetDataAccessor(strSql);
            // With no row, DefaultIfEmpty(null) yields a single null, so the method returns null.
            // Two or more rows make Single throw.
            TB_User_Queue model = accessor.Execute().DefaultIfEmpty(null).Single();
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
            strSql.Append("delete TB_User_Queue ");
            // "where 1=2" alone matches nothing, so only the ORed filter selects rows. For
            // example, "UserId>5" gives "where 1=2 or (UserId>5)".
            strSql.Append(" where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // An empty filter returns before any statement runs, so the table is left
                // untouched.
                return;
            }
            #endregion
            // The affected-row count is not checked. Unlike DeleteById, no exception is raised
            // when nothing matches.
            int rows = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }

        #endregion  BasicMethod
        #endregion
    }
}
