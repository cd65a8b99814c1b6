/*
 * Reads, inserts, updates and deletes TB_Npc_Task_Over rows through Spring's AdoTemplate and maps
 * each row to a TB_Npc_Task_Over model. Every read returns the stored Version plus one. Update
 * changes a row only when its stored Version plus one equals the model's Version, so a model
 * should come from GetList, GetModel or Add before it is updated. Add and Update send only the
 * model properties that are not null, each as a typed parameter, and write back into the same
 * model instance the values the database reports. A missed row in Update or DeleteById raises a
 * BusinessException code, while GetModel returns null.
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
    /// 数据访问类TB_Npc_Task_OverDAL
    /// </summary>
    public partial class TB_Npc_Task_OverDAL : AdoDaoSupport, ITB_Npc_Task_OverDAL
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
            // The backing field is static, so every instance of this class shares one Database
            // object. The first get creates it through DBHelper.CreateDataBase, and a set replaces
            // it for all instances.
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


        #region  ITB_Npc_Task_OverDAL成员

        /// <summary>
        /// 得到对象实体
        /// </summary>
        public IList<TB_Npc_Task_Over> GetList(string strLockStr, string strWhere)
        {
            StringBuilder sqlText = new StringBuilder();

            // Version is read as the stored value plus one, which is the value Update's where
            // clause compares against. strLockStr is placed straight after the table name and
            // before any where clause, so it must be text that is valid in that position, or
            // empty.
            sqlText.Append(" select ID,UserID,Type,TaskID,time,State,DelState,Version+1 as Version,ClassName from TB_Npc_Task_Over " + strLockStr);

            // A null or empty filter adds no where clause, so every row of the table is returned.
            if (!string.IsNullOrEmpty(strWhere))
            {
                sqlText.Append(" where " + strWhere);
            }

            Microsoft.Practices.EnterpriseLibrary.Data.DataAccessor<TB_Npc_Task_Over> Accessor = GetDataAccessor(sqlText);
            // ToList materializes the mapped rows into a List, which is returned as the IList.
            List<TB_Npc_Task_Over> returnModel = Accessor.Execute().ToList();

            return returnModel;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public TB_Npc_Task_Over Add(TB_Npc_Task_Over model)
        {
            // Column names and placeholders grow side by side, one pair for each property that is
            // not null, so they stay in the same order. A null property is left out of the insert
            // entirely. For example, with only UserID and TaskID set, strValues becomes
            // "@UserID,@TaskID" and only those two parameters are added.
            string strColumns = "";
            string strValues = "";

            IDbParameters parameters = AdoTemplate.CreateDbParameters();

            if (model.UserID != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "UserID");
                strValues = BuildInsertParameterSql(strValues, "@UserID");
                parameters.Add("UserID", SqlDbType.Int).Value = model.UserID;
            }

            if (model.Type != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "Type");
                strValues = BuildInsertParameterSql(strValues, "@Type");
                parameters.Add("Type", SqlDbType.NChar).Value = model.Type;
            }

            if (model.TaskID != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "TaskID");
                strValues = BuildInsertParameterSql(strValues, "@TaskID");
                parameters.Add("TaskID", SqlDbType.Int).Value = model.TaskID;
            }

            if (model.time != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "time");
                strValues = BuildInsertParameterSql(strValues, "@time");
                parameters.Add("time", SqlDbType.DateTime).Value = model.time;
            }

            if (model.State != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "State");
                strValues = BuildInsertParameterSql(strValues, "@State");
                parameters.Add("State", SqlDbType.NChar).Value = model.State;
            }

            if (model.DelState != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "DelState");
                strValues = BuildInsertParameterSql(strValues, "@DelState");
                parameters.Add("DelState", SqlDbType.NChar).Value = model.DelState;
            }



            StringBuilder sqlText = new StringBuilder();

            sqlText.Append(" insert into TB_Npc_Task_Over (");
            sqlText.Append(strColumns);
            sqlText.Append(" )");
            sqlText.Append(" values (" + strValues + ") ");

            // ReturnStr starts empty, so the first branch always runs and the two later checks
            // always take their else branches. The resulting text is select @@Identity as ID,
            // Version+1 as Version, ClassName as ClassName from TB_Npc_Task_Over where ID=(select
            // @@Identity), which reads the new row back in the same batch as the insert.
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

            if (string.IsNullOrEmpty(ReturnStr))
            {
                ReturnStr += " select ClassName as ClassName";
            }
            else
            {
                ReturnStr += " , ClassName as ClassName";
            }

            if (string.IsNullOrEmpty(ReturnStr.Trim()) == false) ReturnStr += " from TB_Npc_Task_Over where ID=(select @@Identity)";

            sqlText.Append(ReturnStr);

            DBHelper.RebuildParameter(parameters);

            // The insert and the read-back run as one batch. The insert yields no result set, so
            // Tables[0] holds the row from the trailing select.
            DataTable returndt = AdoTemplate.DataSetCreate(CommandType.Text, sqlText.ToString(), parameters).Tables[0];
            if (returndt == null)
            {
                throw new BusinessException("x0000007");
            }

            // The new row's identity, its Version (stored value plus one, the same form GetList
            // returns) and its ClassName are copied onto the caller's model, and that same
            // instance is returned.
            int ID = Convert.ToInt32(returndt.Rows[0]["ID"]);

            model.ID = ID;

            int outVersion = Convert.ToInt32(returndt.Rows[0]["Version"]);
            model.Version = outVersion;

            string outClassName = Convert.ToString(returndt.Rows[0]["ClassName"]);
            model.ClassName = outClassName;

            return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_Npc_Task_Over Update(TB_Npc_Task_Over model)
        {
            // Only properties that are not null are written, each as a typed parameter, so a null
            // property leaves its column unchanged rather than clearing it.
            IDbParameters parameters = AdoTemplate.CreateDbParameters();

            string strSql = "";

            string strSqlSetValue = "Update TB_Npc_Task_Over set ";

            if (model.UserID != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "UserID = @UserID");
                parameters.Add("UserID", SqlDbType.Int).Value = model.UserID;
            }

            if (model.Type != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "Type = @Type");
                parameters.Add("Type", SqlDbType.NChar).Value = model.Type;
            }

            if (model.TaskID != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "TaskID = @TaskID");
                parameters.Add("TaskID", SqlDbType.Int).Value = model.TaskID;
            }

            if (model.time != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "time = @time");
                parameters.Add("time", SqlDbType.DateTime).Value = model.time;
            }

            if (model.State != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "State = @State");
                parameters.Add("State", SqlDbType.NChar).Value = model.State;
            }

            if (model.DelState != null)
            {
                strSql = DBHelper.BuildUpdateSql(strSql, "DelState = @DelState");
                parameters.Add("DelState", SqlDbType.NChar).Value = model.DelState;
            }


            strSql = strSqlSetValue + strSql;

            // The row is updated only when its stored Version plus one equals model.Version. For
            // example, a stored Version of 4 is read as 5, and an Update carrying 5 matches
            // because 4+1 = 5. model.Version is appended as text, while ID is bound as a
            // parameter.
            strSql += " where ID=@ID    and Version+1= " + model.Version;

            // When the update matched a row, the batch selects that row's Version+1. When nothing
            // matched, because of a missing ID or a stale Version, no select runs, ExecuteScalar
            // returns null and the code throws x0000007.
            strSql += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Npc_Task_Over where ID=@ID";

            parameters.Add("ID", SqlDbType.BigInt).Value = model.ID;

            DBHelper.RebuildParameter(parameters);

            object returnobj = AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(), parameters);

            if (returnobj == null)
            {
                throw new BusinessException("x0000007");
            }

            int Version = Convert.ToInt32(returnobj);
            // The model's Version is replaced with the value read back so that the model can be
            // passed to Update again. This statement itself never sets the Version column.
            model.Version = Version;

            return model;
        }


        /// <summary>
        /// 根据主键删除一条数据
        /// </summary>
        public void DeleteById(long id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_Npc_Task_Over where ID=@id ");

            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            parameters.Add("id", SqlDbType.BigInt).Value = id;

            DBHelper.RebuildParameter(parameters);

            int ResultInt = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), parameters);

            // Zero affected rows means no row had this ID, and this is reported as x0000006.
            if (ResultInt == 0)
            {
                throw new BusinessException("x0000006");
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TB_Npc_Task_Over GetModel(long id)
        {

            StringBuilder strSql = new StringBuilder();
            // Uses the same column list and Version+1 form as GetList, restricted to a single ID.
            strSql.Append(" select ID,UserID,Type,TaskID,time,State,DelState,Version+1 as Version,ClassName from TB_Npc_Task_Over where ID= " + id);

            Microsoft.Practices.EnterpriseLibrary.Data.Database dd = DBHelper.CreateDataBase("");


            Microsoft.Practices.EnterpriseLibrary.Data.DataAccessor<TB_Npc_Task_Over> Accessor = GetDataAccessor(strSql);

            // DefaultIfEmpty(null) turns an empty result into a single null, so a missing ID
            // returns null instead of throwing. Single still throws if more than one row comes
            // back.
            TB_Npc_Task_Over props = Accessor.Execute().DefaultIfEmpty(null).Single();


            return props;
        }

        /// <summary>
        /// 根据条件删除记录
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            // The condition 1=2 matches no row, so the delete removes only the rows that match
            // strWhere through the OR. The parentheses keep any OR inside strWhere from combining
            // with it.
            strSql.Append("delete TB_Npc_Task_Over where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty filter returns without deleting anything, whereas the same input
                // makes GetList return every row.
                return;
            }

            // The affected count is not checked, so a filter that matches no rows completes
            // without an exception, unlike DeleteById.
            int ResultInt = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }

        #endregion

        private static string BuildInsertParameterSql(string strValues, string parameterName)
        {
            return string.IsNullOrEmpty(strValues) ? parameterName : strValues + "," + parameterName;
        }
    }
}
