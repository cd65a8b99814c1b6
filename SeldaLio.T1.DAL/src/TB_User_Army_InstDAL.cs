/*
 * Maps rows of TB_User_Army_Inst to TB_User_Army_Inst models through Spring's AdoTemplate, with a
 * list query, single-row lookup, insert, update and two deletes. Every read returns the stored
 * Version plus one, and Update accepts a model only when its Version equals the stored value plus
 * one. So a model should come from GetList, GetModel, Add or an earlier Update before it is
 * updated. GetList and DeleteByWhere put caller-supplied SQL text straight into the statement,
 * while the insert, update and delete by id bind their values as parameters.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using Microsoft.Practices.EnterpriseLibrary.Data;
//手动添加引用开始
using Spring.Data.Core;
//手动添加引用结束
//手动添加命名空间引用开始
//手动添加命名空间引用结束
namespace SeldaLio.T1.DAL
{
    public partial class TB_User_Army_InstDAL : AdoDaoSupport, ITB_User_Army_InstDAL
    {
        //手动添加一个代码块
        //手动添加一个代码块结束
        //数据库连接
        private static Database _DatabaseModel;
        /// <summary>
        /// The backing field is static, so every instance of the class shares one Database. It is
        /// created through DBHelper on the first get, and a set replaces it for all instances.
        /// </summary>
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
        /// strLockStr is placed directly after the table name and strWhere after " where ". An
        /// empty or null strWhere returns every row. The rows are mapped by the accessor
        /// GetDataAccessor builds from the SQL.
        /// </summary>
        public IList<TB_User_Army_Inst> GetList(string strLockStr, string strWhere)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" select UAIId,UID,ArmyId,ArmyCount,CityId,Version+1 as Version,ClassName from TB_User_Army_Inst "+strLockStr);
            if(!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(" where "+strWhere);
            }
            DataAccessor<TB_User_Army_Inst> dataModel = GetDataAccessor(sb);
            List<TB_User_Army_Inst> listModel = dataModel.Execute().ToList();
            return listModel;
        }
        /// <summary>
        /// Each non-null property adds its column, its @-placeholder and a BigInt parameter, in the
        /// same order. With only UID and CityId set, only those two columns are named and only
        /// those two parameters are bound. The read-back select is appended to the same batch so
        /// the new key, Version and ClassName come back in one round trip.
        /// </summary>
        public TB_User_Army_Inst Add(TB_User_Army_Inst model)
        {
            Spring.Data.Common.IDbParameters dbParams=this.AdoTemplate.CreateDbParameters();
            string strSql = "";
            string values="";
            if(model.UID!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "UID");
                values = DBHelper.BuildInsertColumnSql(values, "@UID");
                dbParams.Add("UID", System.Data.SqlDbType.BigInt).Value =model.UID;
            }
            if(model.ArmyId!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "ArmyId");
                values = DBHelper.BuildInsertColumnSql(values, "@ArmyId");
                dbParams.Add("ArmyId", System.Data.SqlDbType.BigInt).Value =model.ArmyId;
            }
            if(model.ArmyCount!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "ArmyCount");
                values = DBHelper.BuildInsertColumnSql(values, "@ArmyCount");
                dbParams.Add("ArmyCount", System.Data.SqlDbType.BigInt).Value =model.ArmyCount;
            }
            if(model.CityId!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "CityId");
                values = DBHelper.BuildInsertColumnSql(values, "@CityId");
                dbParams.Add("CityId", System.Data.SqlDbType.BigInt).Value =model.CityId;
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(" insert into TB_User_Army_Inst (");
            sb.Append(strSql);
            sb.Append(" )");
            sb.Append(" values ("+values+") ");
            string strqry="";
            //合并sql语句将新增数据的主键，版本均查询出来
            if(string.IsNullOrEmpty(strqry))
            {
                // strqry is still empty here, so this branch always runs. Each later check then
                // takes its else branch and appends with a leading comma.
                strqry=" select UAIId as UAIId, Version+1 as Version";
            }
            else
            {
                strqry +=" ,  Version+1 as Version ";
            }
            if(string.IsNullOrEmpty(strqry))
            {
                strqry +=" select ClassName as ClassName";
            }
            else
            {
                strqry +=" , ClassName as ClassName";
            }
            // @@Identity is the last identity value made in this session, so the select reads back
            // the row the insert just created.
            if(!string.IsNullOrEmpty(strqry.Trim())) strqry+=" from TB_User_Army_Inst where UAIId=(select @@Identity)";

            sb.Append(strqry);
            //执行插入语句
            DBHelper.RebuildParameter(dbParams);
            DataSet ds =this.AdoTemplate.DataSetCreate(System.Data.CommandType.Text,sb.ToString(),dbParams);
            DataTable dt=ds.Tables[0];
            if(dt==null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");//此版本的记录已经被修改，请先查询新的记录，然后重试。
            }
            //得到版本
             int intVersion= Convert.ToInt32(dt.Rows[0]["Version"]);
            model.Version = intVersion;
             //得到类名
             String strClassName= Convert.ToString(dt.Rows[0]["ClassName"]);
            model.ClassName = strClassName;
            //得到主键
            model.UAIId = Convert.ToInt64(dt.Rows[0]["UAIId"]);
            return model;
        }
        /// <summary>
        /// Only non-null properties go into the SET list. The UAIId parameter is added after the
        /// SQL is built but before execution.
        /// </summary>
        public TB_User_Army_Inst Update(TB_User_Army_Inst model)
        {
            Spring.Data.Common.IDbParameters dbParams=this.AdoTemplate.CreateDbParameters();

            string strSql = "";
            string strSql1="Update TB_User_Army_Inst set ";
            if(model.UID!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "UID = @UID");
                dbParams.Add("UID", System.Data.SqlDbType.BigInt).Value =model.UID;
            }
            if(model.ArmyId!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "ArmyId = @ArmyId");
                dbParams.Add("ArmyId", System.Data.SqlDbType.BigInt).Value =model.ArmyId;
            }
            if(model.ArmyCount!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "ArmyCount = @ArmyCount");
                dbParams.Add("ArmyCount", System.Data.SqlDbType.BigInt).Value =model.ArmyCount;
            }
            if(model.CityId!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "CityId = @CityId");
                dbParams.Add("CityId", System.Data.SqlDbType.BigInt).Value =model.CityId;
            }
            strSql=strSql1+strSql;
            // model.Version is written into the SQL as a literal. Example: a row stored with
            // Version 3 is read as 4, and an update carrying 4 matches because 3+1=4. If the
            // stored Version is no longer 3, no row matches.
            strSql= strSql + " where UAIId=@UAIId    and Version+1= " + model.Version;

            strSql +=" if @@ROWCOUNT>0 select Version+1 as Version from TB_User_Army_Inst where UAIId=@UAIId";
            dbParams.Add("UAIId",  System.Data.SqlDbType.BigInt).Value= model.UAIId;
            //修改没有知道的字段为null
            DBHelper.RebuildParameter(dbParams);

            // The select after the update runs only when @@ROWCOUNT>0, so no match gives no result
            // set and a null scalar. The null case raises x0000007.
            object objNewVersion = this.AdoTemplate.ExecuteScalar(System.Data.CommandType.Text, strSql.ToString(),dbParams);
            if(objNewVersion==null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");//此版本的记录已经被修改，请先查询新的记录，然后重试。
            }
            //得到最新版本
            int intNewVersion = Convert.ToInt32(objNewVersion);
            model.Version = intNewVersion;
            
            return model;
        }
        /// <summary>
        /// Zero affected rows means no row had that UAIId, which raises x0000006.
        /// </summary>
        public void DeleteById(long id)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete TB_User_Army_Inst where UAIId=@id ");
            Spring.Data.Common.IDbParameters dbParams=this.AdoTemplate.CreateDbParameters();
            dbParams.Add("id",System.Data.SqlDbType.BigInt).Value= id;
            
            DBHelper.RebuildParameter(dbParams);
            int i = this.AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, sb.ToString(), dbParams);
            if(i==0)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");//没有找到指定的编号的记录。
            }
        }
        public TB_User_Army_Inst GetModel(long id)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" select UAIId,UID,ArmyId,ArmyCount,CityId,Version+1 as Version,ClassName from TB_User_Army_Inst where UAIId= " + id);
            Database database = DBHelper.CreateDataBase("");
            DataAccessor<TB_User_Army_Inst> dataModel = GetDataAccessor(sb);
            // DefaultIfEmpty(null) turns no match into a null result. Single() still throws if
            // more than one row comes back.
            TB_User_Army_Inst model = dataModel.Execute().DefaultIfEmpty(null).Single();
            return model;
        }
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder sb = new StringBuilder();
            // Because 1=2 is always false, only rows matching strWhere are deleted. A null or
            // empty filter returns without running anything, so it never deletes the whole table.
            sb.Append("delete TB_User_Army_Inst where 1=2 ");
            if(!string.IsNullOrEmpty(strWhere))
            {
            sb.Append(" or (" + strWhere + ")");
            }else{
            return;
            }
            int i = this.AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, sb.ToString());
        }
    }
}
