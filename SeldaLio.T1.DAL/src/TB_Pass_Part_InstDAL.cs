/*
 * Data access for the TB_Pass_Part_Inst table, sharing one lazily created Database and SQL
 * execution through the inherited AdoTemplate. Reads return Versioin+1, and Update puts that value
 * back into its where clause, so a row changed since it was read matches nothing. Add inserts only
 * the non-null fields and reads back the new identity and ClassName in the same batch. Update and
 * DeleteById throw BusinessException when no row is affected.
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
    public partial class TB_Pass_Part_InstDAL : AdoDaoSupport, ITB_Pass_Part_InstDAL
    {
        /// <summary>
        /// Static, so every instance shares it, and the setter replaces it for all of them.
        /// </summary>
        static Database _DatabaseModel;

        public Database DatabaseModel
        {
            get
            {
                // Created by DBHelper.CreateDataBase on the first read only; later reads return
                // the same instance.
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
        public IList<TB_Pass_Part_Inst> GetList(string strLockStr,string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // strLockStr is placed straight after the table name, before any where clause, and is
            // not checked.
            strSql.Append(" select PPIId,PIId,PPId,PPIState,Versioin+1 as Versioin,ClassName from TB_Pass_Part_Inst " + strLockStr);
            // An empty or null strWhere returns every row.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            DataAccessor<TB_Pass_Part_Inst> DataAccessor = GetDataAccessor(strSql);

            //执行
            List<TB_Pass_Part_Inst> list = DataAccessor.Execute().ToList();

            return list;
        }

        #region 增删改----------------------------------------------------------
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public TB_Pass_Part_Inst Add(TB_Pass_Part_Inst model)
        {
            string strColumns = "";
            string strValues = "";
            IDbParameters dbParams = AdoTemplate.CreateDbParameters();

            // Each field is added only when non-null, so columns left null fall back to the
            // table's defaults.
            if (model.PIId != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "PIId");
                // Builds the values list to match the column list, for example "@PIId" and then
                // "@PIId,@PPId".
                strValues = AppendInsertParameter(strValues, "PIId");
                dbParams.Add("PIId", SqlDbType.BigInt).Value = model.PIId;
            }
            if (model.PPId != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "PPId");
                strValues = AppendInsertParameter(strValues, "PPId");
                dbParams.Add("PPId", SqlDbType.Int).Value = model.PPId;
            }
            if (model.PPIState != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "PPIState");
                strValues = AppendInsertParameter(strValues, "PPIState");
                dbParams.Add("PPIState", SqlDbType.NChar).Value = model.PPIState;
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Pass_Part_Inst (");
            strSql.Append(strColumns);
            strSql.Append(" )");
            strSql.Append(" values (" + strValues + ") ");

            string strReturn = "";
            // strReturn is always empty here, so this branch always runs, and the else below then
            // appends ClassName.
            if (string.IsNullOrEmpty(strReturn))
            {
                strReturn += " select @@Identity as ID ";
            }
            if (string.IsNullOrEmpty(strReturn))
            {
                strReturn += " select ClassName as ClassName";
            }
            else
            {
                strReturn += " , ClassName as ClassName";
            }
            // The batch ends with "select @@Identity as ID , ClassName as ClassName from
            // TB_Pass_Part_Inst where PPIId=(select @@Identity)", which reads back the row just
            // inserted.
            if (!string.IsNullOrEmpty(strReturn.Trim())) strReturn += " from TB_Pass_Part_Inst where PPIId=(select @@Identity)";

            strSql.Append(strReturn);
            DBHelper.RebuildParameter(dbParams);
            // Tables[0] holds the result of the trailing select, since the insert returns no rows.
            DataTable dtResult = base.AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), dbParams).Tables[0];
            if (dtResult == null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");
            }

            // The identity is converted to int and written back into the model, along with the
            // ClassName the database stored.
            int nID = Convert.ToInt32(dtResult.Rows[0]["ID"]);
            model.PPIId = nID;



            string strClassName = Convert.ToString(dtResult.Rows[0]["ClassName"]);
            model.ClassName = strClassName;
            return model;

        }

        private static string AppendInsertParameter(string strValues, string strName)
        {
            return string.IsNullOrEmpty(strValues) ? "@" + strName : strValues + ",@" + strName;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_Pass_Part_Inst Update(TB_Pass_Part_Inst model)
        {
            IDbParameters dbParams = AdoTemplate.CreateDbParameters();

            string strSql = "";
            string strSqlSub = "Update TB_Pass_Part_Inst set ";
            string strWhereVersion = "";

            // Only non-null fields go into the set list, so null properties leave their columns
            // unchanged.
            if (model.PIId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "PIId = @PIId");

                dbParams.Add("PIId", SqlDbType.BigInt).Value = model.PIId;
            }
            if (model.PPId != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "PPId = @PPId");

                dbParams.Add("PPId", SqlDbType.Int).Value = model.PPId;
            }
            if (model.PPIState != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "PPIState = @PPIState");

                dbParams.Add("PPIState", SqlDbType.NChar).Value = model.PPIState;
            }
            // The version check applies only when Versioin is set; without it the update matches
            // on PPIId alone.
            if (model.Versioin != null)
            {
                // Versioin comes from a read that returned Versioin+1, so the match holds only
                // while the stored value is unchanged.
                strWhereVersion = " and Versioin+1=@Versioin ";

                dbParams.Add("Versioin", SqlDbType.Timestamp).Value = model.Versioin;
            }

            strSql = strSqlSub + strSql;
            strSql += " where PPIId=@PPIId  " + strWhereVersion;

            // PPIId is always bound, even though it is never in the set list.
            dbParams.Add("PPIId", SqlDbType.BigInt).Value = model.PPIId;
            
            DBHelper.RebuildParameter(dbParams);
            int nReturnCount = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql, dbParams);

            // Zero rows means either no row has this PPIId or its version has changed; both raise
            // the same exception.
            if (nReturnCount == 0)
            {
                //数据已经被修改
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }
            return model;
        }




        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_Pass_Part_Inst where PPIId=@id ");
            IDbParameters dbParams = AdoTemplate.CreateDbParameters();
            dbParams.Add("id", SqlDbType.BigInt).Value = id;

            DBHelper.RebuildParameter(dbParams);
            //返回受影响行数
            int nReturn = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), dbParams);

            // A missing id raises the same exception as Update's version conflict.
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
        public TB_Pass_Part_Inst GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select PPIId,PIId,PPId,PPIState,Versioin+1 as Versioin,ClassName from TB_Pass_Part_Inst where PPIId= " + id);
            Database db = DBHelper.CreateDataBase("");
            DataAccessor<TB_Pass_Part_Inst> DataAccessor = GetDataAccessor(strSql);

            // Returns null when no row matches, and Single throws if more than one row does.
            TB_Pass_Part_Inst model = DataAccessor.Execute().DefaultIfEmpty(null).Single();

            return model;
        }

        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // 1=2 is always false, so only rows matching strWhere are deleted.
            strSql.Append("delete TB_Pass_Part_Inst where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // An empty condition returns before any SQL runs, so nothing is deleted.
                return;
            }
            //返回受影响行数
             int nReturn = base.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }
    }
}
