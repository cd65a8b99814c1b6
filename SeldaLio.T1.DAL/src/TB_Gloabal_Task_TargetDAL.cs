/*
 * Reads and writes TB_Gloabal_Task_Target rows on SQL Server through Spring.NET's AdoTemplate. Add
 * and Update build their SQL only from the model's non-null properties, except SortId, which is
 * always included. Each value is bound as a named parameter, and the values the database holds are
 * copied back into the model that is returned. Version carries an offset: every select returns the
 * stored Version plus one. Update matches a row only while its stored Version plus one still
 * equals model.Version, so a model must come from GetList, GetModel, Add or an earlier Update
 * before it is updated.
 */
using SeldaLio.T1.Exception;
using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Spring.Data.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
namespace SeldaLio.T1.DAL
{
    public partial class TB_Gloabal_Task_TargetDAL : AdoDaoSupport, ITB_Gloabal_Task_TargetDAL
    {
        /// <summary>
        /// Static, so one Database instance is shared by every TB_Gloabal_Task_TargetDAL. The
        /// property below creates it through DBHelper.CreateDataBase on first read, and setting it
        /// replaces it for all instances.
        /// </summary>
        private static Database _DatabaseModel;
        public Database DatabaseModel { get { if (_DatabaseModel == null) { _DatabaseModel = DBHelper.CreateDataBase(""); } return _DatabaseModel; } set { _DatabaseModel = value; } }
        #region  扩展方法
        /// <summary>
        /// Returns every row when strWhere is null or empty; otherwise strWhere is appended as raw
        /// SQL after " where ". strLockStr is placed straight after the table name, ahead of any
        /// where clause, so it must be text SQL Server accepts in that position.
        /// </summary>
        public IList<TB_Gloabal_Task_Target> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Version+1 is selected under the name Version, so a stored 4 arrives in the model as
            // 5. Update depends on this offset for its concurrency check.
            strSql.Append(" select ID,TaskOrNpc,TaskID,SortId,ObjId,Obj_Att_Id,Judge_Type,Att_Val,Is_View,GropuID,KeyV,Version+1 as Version,ClassName from TB_Gloabal_Task_Target " + strLockStr);
            if (!(String.IsNullOrEmpty(strWhere)))
            {
                strSql.Append(" where " + strWhere);
            }
            DataAccessor<TB_Gloabal_Task_Target> TB_Gloabal_Task_TargetDataAccessor = GetDataAccessor(strSql);
            // ToList runs the accessor built by GetDataAccessor and collects all mapped rows into
            // the returned list.
            List<TB_Gloabal_Task_Target> models = TB_Gloabal_Task_TargetDataAccessor.Execute().ToList();
            return models;
        }
        #endregion  扩展方法
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public TB_Gloabal_Task_Target Add(TB_Gloabal_Task_Target model)
        {
            // colStr and valueStr grow in step. Each included column adds its name to colStr and a
            // matching @placeholder to valueStr, so the Nth column lines up with the Nth value. A
            // null property is left out, so that column gets whatever SQL Server supplies when a
            // column is omitted.
            string colStr = "";
            string valueStr = "";
            Spring.Data.Common.IDbParameters parms = AdoTemplate.CreateDbParameters();

            if (model.TaskOrNpc != null)
            {
                colStr = DBHelper.BuildInsertColumnSql(colStr, "TaskOrNpc");
                // The comma is added only once valueStr already holds a placeholder, so the list
                // never starts with a separator.
                valueStr += (valueStr.Length > 0 ? "," : "") + "@TaskOrNpc";
                parms.Add("TaskOrNpc", SqlDbType.NChar).Value = model.TaskOrNpc;
            }
            if (model.TaskID != null)
            {
                colStr = DBHelper.BuildInsertColumnSql(colStr, "TaskID");
                valueStr += (valueStr.Length > 0 ? "," : "") + "@TaskID";
                parms.Add("TaskID", SqlDbType.BigInt).Value = model.TaskID;
            }
            // SortId has no null check and is always inserted, even when it holds its type's
            // default value.
            if (1 == 1)
            {
                colStr = DBHelper.BuildInsertColumnSql(colStr, "SortId");
                valueStr += (valueStr.Length > 0 ? "," : "") + "@SortId";
                parms.Add("SortId", SqlDbType.Int).Value = model.SortId;
            }
            if (model.ObjId != null)
            {
                colStr = DBHelper.BuildInsertColumnSql(colStr, "ObjId");
                valueStr += (valueStr.Length > 0 ? "," : "") + "@ObjId";
                parms.Add("ObjId", SqlDbType.VarChar).Value = model.ObjId;
            }
            if (model.Obj_Att_Id != null)
            {
                colStr = DBHelper.BuildInsertColumnSql(colStr, "Obj_Att_Id");
                valueStr += (valueStr.Length > 0 ? "," : "") + "@Obj_Att_Id";
                parms.Add("Obj_Att_Id", SqlDbType.Int).Value = model.Obj_Att_Id;
            }
            if (model.Judge_Type != null)
            {
                colStr = DBHelper.BuildInsertColumnSql(colStr, "Judge_Type");
                valueStr += (valueStr.Length > 0 ? "," : "") + "@Judge_Type";
                parms.Add("Judge_Type", SqlDbType.NChar).Value = model.Judge_Type;
            }
            if (model.Att_Val != null)
            {
                colStr = DBHelper.BuildInsertColumnSql(colStr, "Att_Val");
                valueStr += (valueStr.Length > 0 ? "," : "") + "@Att_Val";
                parms.Add("Att_Val", SqlDbType.Float).Value = model.Att_Val;
            }
            if (model.Is_View != null)
            {
                colStr = DBHelper.BuildInsertColumnSql(colStr, "Is_View");
                valueStr += (valueStr.Length > 0 ? "," : "") + "@Is_View";
                parms.Add("Is_View", SqlDbType.NChar).Value = model.Is_View;
            }
            if (model.GropuID != null)
            {
                colStr = DBHelper.BuildInsertColumnSql(colStr, "GropuID");
                valueStr += (valueStr.Length > 0 ? "," : "") + "@GropuID";
                parms.Add("GropuID", SqlDbType.Int).Value = model.GropuID;
            }
            if (model.KeyV != null)
            {
                colStr = DBHelper.BuildInsertColumnSql(colStr, "KeyV");
                valueStr += (valueStr.Length > 0 ? "," : "") + "@KeyV";
                parms.Add("KeyV", SqlDbType.VarChar).Value = model.KeyV;
            }

            //此处采用占位符方式传入各列的值。
            StringBuilder strSql = new StringBuilder();
            // The statement becomes "insert into TB_Gloabal_Task_Target (columns ) values
            // (@placeholders) ", followed in the same batch by a select that reads the new row
            // back.
            strSql.Append(" insert into TB_Gloabal_Task_Target (");
            strSql.Append(colStr);
            strSql.Append(" )");
            strSql.Append(" values (" + valueStr + ") ");
            // isIdentityStr starts empty, so the first branch always runs and each later check
            // takes its else branch. The result is " select @@Identity as ID ,  Version+1 as
            // Version , ClassName as ClassName from TB_Gloabal_Task_Target where ID=(select
            // @@Identity)".
            string isIdentityStr = "";
            if (string.IsNullOrEmpty(isIdentityStr))
            {
                isIdentityStr += " select @@Identity as ID ";
            }
            if (string.IsNullOrEmpty(isIdentityStr))
            {
                isIdentityStr += " select Version+1 as Version";
            }
            else
            {
                isIdentityStr += " ,  Version+1 as Version ";
            }
            if (string.IsNullOrEmpty(isIdentityStr))
            {
                isIdentityStr += " select ClassName as ClassName";
            }
            else
            {
                isIdentityStr += " , ClassName as ClassName";
            }
            // The trimmed string is non-empty at this point, so the from clause is always
            // appended. The select then looks up the row whose ID equals @@Identity.
            if (!String.IsNullOrEmpty(isIdentityStr.Trim())) isIdentityStr += " from TB_Gloabal_Task_Target where ID=(select @@Identity)";
            strSql.Append(isIdentityStr);

            // RebuildParameter runs after every parameter has been added and before the batch
            // executes, so any new parameter must be added above this call.
            DBHelper.RebuildParameter(parms);
            // The insert produces no result set, so the first table is the output of the trailing
            // select.
            DataTable executeDataTable = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), parms).Tables[0];
            // A null table raises BusinessException with code x0000007.
            if (executeDataTable == null) throw new BusinessException("x0000007");
            // ID, Version and ClassName are copied from the first row onto the caller's model,
            // which is also the return value. The insert never writes Version or ClassName, so
            // these are the values the database holds for the new row. Version carries the same +1
            // offset as GetList, so the model is ready for Update.
            int result = Convert.ToInt32(executeDataTable.Rows[0]["ID"]);
            model.ID = result;

            int versionInt = Convert.ToInt32(executeDataTable.Rows[0]["Version"]);
            model.Version = versionInt;

            string ClassNameStr = Convert.ToString(executeDataTable.Rows[0]["ClassName"]);
            model.ClassName = ClassNameStr;

            return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_Gloabal_Task_Target Update(TB_Gloabal_Task_Target model)
        {
            // Each non-null property adds a "Column = @Column" clause through
            // DBHelper.BuildUpdateSql and binds a parameter. A null property therefore leaves its
            // column unchanged, and Update cannot set a column to NULL.
            Spring.Data.Common.IDbParameters parms = AdoTemplate.CreateDbParameters();
            string tempStr = "";
            string StrSql = "Update TB_Gloabal_Task_Target set ";

            if (model.TaskOrNpc != null)
            {
                tempStr = DBHelper.BuildUpdateSql(tempStr, "TaskOrNpc = @TaskOrNpc");
                parms.Add("TaskOrNpc", SqlDbType.NChar).Value = model.TaskOrNpc;
            }
            if (model.TaskID != null)
            {
                tempStr = DBHelper.BuildUpdateSql(tempStr, "TaskID = @TaskID");
                parms.Add("TaskID", SqlDbType.BigInt).Value = model.TaskID;
            }
            // SortId is always written, as in Add.
            if (1 == 1)
            {
                tempStr = DBHelper.BuildUpdateSql(tempStr, "SortId = @SortId");
                parms.Add("SortId", SqlDbType.Int).Value = model.SortId;
            }
            if (model.ObjId != null)
            {
                tempStr = DBHelper.BuildUpdateSql(tempStr, "ObjId = @ObjId");
                parms.Add("ObjId", SqlDbType.VarChar).Value = model.ObjId;
            }
            if (model.Obj_Att_Id != null)
            {
                tempStr = DBHelper.BuildUpdateSql(tempStr, "Obj_Att_Id = @Obj_Att_Id");
                parms.Add("Obj_Att_Id", SqlDbType.Int).Value = model.Obj_Att_Id;
            }
            if (model.Judge_Type != null)
            {
                tempStr = DBHelper.BuildUpdateSql(tempStr, "Judge_Type = @Judge_Type");
                parms.Add("Judge_Type", SqlDbType.NChar).Value = model.Judge_Type;
            }
            if (model.Att_Val != null)
            {
                tempStr = DBHelper.BuildUpdateSql(tempStr, "Att_Val = @Att_Val");
                parms.Add("Att_Val", SqlDbType.Float).Value = model.Att_Val;
            }
            if (model.Is_View != null)
            {
                tempStr = DBHelper.BuildUpdateSql(tempStr, "Is_View = @Is_View");
                parms.Add("Is_View", SqlDbType.NChar).Value = model.Is_View;
            }
            if (model.GropuID != null)
            {
                tempStr = DBHelper.BuildUpdateSql(tempStr, "GropuID = @GropuID");
                parms.Add("GropuID", SqlDbType.Int).Value = model.GropuID;
            }
            if (model.KeyV != null)
            {
                tempStr = DBHelper.BuildUpdateSql(tempStr, "KeyV = @KeyV");
                parms.Add("KeyV", SqlDbType.VarChar).Value = model.KeyV;
            }
            //此处先加一个update
            tempStr = StrSql + tempStr;
            // This is an optimistic concurrency check: the row changes only if its stored Version
            // plus one equals model.Version. Example: a model read when the column held 7 carries
            // 8, and the update matches only while the column still holds 7.
            tempStr += " where ID=@ID    and Version+1= " + model.Version;
            // @@ROWCOUNT is tested in the same batch. When the update matched a row, the select
            // returns that row's Version plus one as the scalar; otherwise the batch returns no
            // result.
            tempStr += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_Gloabal_Task_Target where ID=@ID";
            // ID is bound as BigInt after the set parameters and before RebuildParameter.
            parms.Add("ID", SqlDbType.BigInt).Value = model.ID;
            DBHelper.RebuildParameter(parms);
            // ExecuteScalar yields null when the select did not run, meaning the ID is missing or
            // the Version no longer matches. That case raises BusinessException x0000007.
            object version = AdoTemplate.ExecuteScalar(CommandType.Text, tempStr.ToString(), parms);
            if (version == null)
                throw new BusinessException("x0000007");
            // The re-read Version keeps the +1 offset, so the returned model can go straight into
            // another Update.
            model.Version = Convert.ToInt32(version);
            return model;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // The id is bound as a BigInt parameter rather than written into the SQL text.
            strSql.Append("delete TB_Gloabal_Task_Target where ID=@id ");
            Spring.Data.Common.IDbParameters parms = AdoTemplate.CreateDbParameters();
            parms.Add("id", SqlDbType.BigInt).Value = id;
            DBHelper.RebuildParameter(parms);
            int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), parms);
            // Zero affected rows means no row had this ID, and that raises BusinessException
            // x0000006 instead of returning silently.
            if (result == 0)
                throw new BusinessException("x0000006");
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TB_Gloabal_Task_Target GetModel(long id)
        {

            StringBuilder strSql = new StringBuilder();
            // The numeric id is concatenated into the SQL text. The same Version+1 offset as
            // GetList applies.
            strSql.Append(" select ID,TaskOrNpc,TaskID,SortId,ObjId,Obj_Att_Id,Judge_Type,Att_Val,Is_View,GropuID,KeyV,Version+1 as Version,ClassName from TB_Gloabal_Task_Target where ID= " + id);
            Database dbProvider = DBHelper.CreateDataBase("");
            DataAccessor<TB_Gloabal_Task_Target> TB_Gloabal_Task_TargetDataAccessor = GetDataAccessor(strSql);
            // DefaultIfEmpty(null).Single() returns null when no row matches and throws
            // InvalidOperationException if more than one row has this ID.
            TB_Gloabal_Task_Target model = TB_Gloabal_Task_TargetDataAccessor.Execute().DefaultIfEmpty(null).Single();
            return model;
        }
        #endregion  BasicMethod

        ///<summary>
        /// 根据指定的条件删除数据，注意该方法会不安全，仅供后台管理调试用，私用
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The base predicate 1=2 is never true, so only rows matching strWhere are deleted.
            // The parentheses keep any OR inside strWhere grouped on its own.
            strSql.Append("delete TB_Gloabal_Task_Target where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                //数据验证，防止恶意的delete整个表
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty strWhere returns without running any SQL, so nothing is deleted.
                return;
            }
            // The affected row count is not checked, so a condition that matches no rows does not
            // raise an error, unlike DeleteById.
            int rows = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }
    }
}
