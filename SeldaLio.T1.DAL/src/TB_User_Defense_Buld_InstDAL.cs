/*
 * Maps rows of TB_User_Defense_Buld_Inst to TB_User_Defense_Buld_Inst models through Spring's
 * AdoTemplate, with list and single-row reads, insert, update and delete. Reads return the stored
 * Version plus one, and Update matches a row only when the model's Version equals the stored value
 * plus one. A concurrent change is therefore detected as zero affected rows and reported as
 * x0000007. Insert and update bind only the non-null properties: BuldInstID as BigInt, the two
 * IsAttack flags as NChar and every other numeric column as Float. GetList and DeleteByWhere take
 * raw SQL fragments from the caller.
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
    public partial class TB_User_Defense_Buld_InstDAL : AdoDaoSupport, ITB_User_Defense_Buld_InstDAL
    {
        //手动添加一个代码块
        //手动添加一个代码块结束
        //数据库连接
        private static Database _DatabaseModel;
        /// <summary>
        /// The backing field is static, so all instances share one Database. The getter creates it
        /// through DBHelper the first time it is read while null. The setter replaces it for every
        /// instance at once.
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
        /// strLockStr is inserted directly after the table name, before any where clause. strWhere
        /// is added after " where " only when it is non-empty, so a null or empty strWhere returns
        /// all rows. GetDataAccessor turns the built SQL into an accessor whose Execute result is
        /// copied into a List.
        /// </summary>
        public IList<TB_User_Defense_Buld_Inst> GetList(string strLockStr, string strWhere)
        {
            StringBuilder sb = new StringBuilder();
            // The select lists 28 columns ending in Version and ClassName. Version is returned as
            // Version+1, which is the value Update later compares against.
            sb.Append(" select ID,BuldInstID,Dodge,MoveSpeed,ViewScope,IsAttackFloor,AttackFTime,AttackLandSpeed,AttackFRange,AttackFHitOdds,AttackFScope,AttackLandMin,AttackLandMax,AttackFLimitOdds,AttackFLimitCount,IsAttackAir,AttackATime,AttackAirSpeed,AttackARange,AttackAHitOdds,AttackAScope,AttackAirMin,AttackAirMax,AttackALimitOdds,AttackALimitCount,Recovery,Version+1 as Version,ClassName from TB_User_Defense_Buld_Inst "+strLockStr);
            // The where keyword is added only with a filter. A filter string must therefore not
            // start with "where" itself.
            if(!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(" where "+strWhere);
            }
            DataAccessor<TB_User_Defense_Buld_Inst> dataModel = GetDataAccessor(sb);
            List<TB_User_Defense_Buld_Inst> listModel = dataModel.Execute().ToList();
            return listModel;
        }
        /// <summary>
        /// The column list and the placeholder list are built side by side, one entry per non-null
        /// property, in the fixed order of the if blocks below. This keeps each column paired with
        /// its @-value. A select is then appended to the same batch so the new ID, Version and
        /// ClassName come back together with the insert.
        /// </summary>
        public TB_User_Defense_Buld_Inst Add(TB_User_Defense_Buld_Inst model)
        {
            Spring.Data.Common.IDbParameters dbParams=this.AdoTemplate.CreateDbParameters();
            string strSql = "";
            string values="";
            // Each block does three things in step: it appends the column name, appends the
            // matching @-placeholder and binds the parameter under the same name. Skipping any one
            // of the three would misalign columns and values.
            if(model.BuldInstID!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "BuldInstID");
                values = DBHelper.BuildInsertColumnSql(values, "@BuldInstID");
                dbParams.Add("BuldInstID", System.Data.SqlDbType.BigInt).Value =model.BuldInstID;
            }
            // Dodge and the other numeric stats below are bound as SqlDbType.Float. BuldInstID is
            // the only BigInt column in this insert.
            if(model.Dodge!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "Dodge");
                values = DBHelper.BuildInsertColumnSql(values, "@Dodge");
                dbParams.Add("Dodge", System.Data.SqlDbType.Float).Value =model.Dodge;
            }
            if(model.MoveSpeed!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "MoveSpeed");
                values = DBHelper.BuildInsertColumnSql(values, "@MoveSpeed");
                dbParams.Add("MoveSpeed", System.Data.SqlDbType.Float).Value =model.MoveSpeed;
            }
            if(model.ViewScope!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "ViewScope");
                values = DBHelper.BuildInsertColumnSql(values, "@ViewScope");
                dbParams.Add("ViewScope", System.Data.SqlDbType.Float).Value =model.ViewScope;
            }
            // The floor-attack flag is bound as NChar rather than as a numeric type. This
            // distinguishes it from the Float stats around it.
            if(model.IsAttackFloor!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "IsAttackFloor");
                values = DBHelper.BuildInsertColumnSql(values, "@IsAttackFloor");
                dbParams.Add("IsAttackFloor", System.Data.SqlDbType.NChar).Value =model.IsAttackFloor;
            }
            if(model.AttackFTime!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "AttackFTime");
                values = DBHelper.BuildInsertColumnSql(values, "@AttackFTime");
                dbParams.Add("AttackFTime", System.Data.SqlDbType.Float).Value =model.AttackFTime;
            }
            if(model.AttackLandSpeed!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "AttackLandSpeed");
                values = DBHelper.BuildInsertColumnSql(values, "@AttackLandSpeed");
                dbParams.Add("AttackLandSpeed", System.Data.SqlDbType.Float).Value =model.AttackLandSpeed;
            }
            if(model.AttackFRange!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "AttackFRange");
                values = DBHelper.BuildInsertColumnSql(values, "@AttackFRange");
                dbParams.Add("AttackFRange", System.Data.SqlDbType.Float).Value =model.AttackFRange;
            }
            if(model.AttackFHitOdds!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "AttackFHitOdds");
                values = DBHelper.BuildInsertColumnSql(values, "@AttackFHitOdds");
                dbParams.Add("AttackFHitOdds", System.Data.SqlDbType.Float).Value =model.AttackFHitOdds;
            }
            if(model.AttackFScope!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "AttackFScope");
                values = DBHelper.BuildInsertColumnSql(values, "@AttackFScope");
                dbParams.Add("AttackFScope", System.Data.SqlDbType.Float).Value =model.AttackFScope;
            }
            if(model.AttackLandMin!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "AttackLandMin");
                values = DBHelper.BuildInsertColumnSql(values, "@AttackLandMin");
                dbParams.Add("AttackLandMin", System.Data.SqlDbType.Float).Value =model.AttackLandMin;
            }
            if(model.AttackLandMax!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "AttackLandMax");
                values = DBHelper.BuildInsertColumnSql(values, "@AttackLandMax");
                dbParams.Add("AttackLandMax", System.Data.SqlDbType.Float).Value =model.AttackLandMax;
            }
            if(model.AttackFLimitOdds!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "AttackFLimitOdds");
                values = DBHelper.BuildInsertColumnSql(values, "@AttackFLimitOdds");
                dbParams.Add("AttackFLimitOdds", System.Data.SqlDbType.Float).Value =model.AttackFLimitOdds;
            }
            if(model.AttackFLimitCount!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "AttackFLimitCount");
                values = DBHelper.BuildInsertColumnSql(values, "@AttackFLimitCount");
                dbParams.Add("AttackFLimitCount", System.Data.SqlDbType.Float).Value =model.AttackFLimitCount;
            }
            // The air-attack flag is NChar, matching IsAttackFloor above.
            if(model.IsAttackAir!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "IsAttackAir");
                values = DBHelper.BuildInsertColumnSql(values, "@IsAttackAir");
                dbParams.Add("IsAttackAir", System.Data.SqlDbType.NChar).Value =model.IsAttackAir;
            }
            if(model.AttackATime!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "AttackATime");
                values = DBHelper.BuildInsertColumnSql(values, "@AttackATime");
                dbParams.Add("AttackATime", System.Data.SqlDbType.Float).Value =model.AttackATime;
            }
            if(model.AttackAirSpeed!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "AttackAirSpeed");
                values = DBHelper.BuildInsertColumnSql(values, "@AttackAirSpeed");
                dbParams.Add("AttackAirSpeed", System.Data.SqlDbType.Float).Value =model.AttackAirSpeed;
            }
            if(model.AttackARange!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "AttackARange");
                values = DBHelper.BuildInsertColumnSql(values, "@AttackARange");
                dbParams.Add("AttackARange", System.Data.SqlDbType.Float).Value =model.AttackARange;
            }
            if(model.AttackAHitOdds!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "AttackAHitOdds");
                values = DBHelper.BuildInsertColumnSql(values, "@AttackAHitOdds");
                dbParams.Add("AttackAHitOdds", System.Data.SqlDbType.Float).Value =model.AttackAHitOdds;
            }
            if(model.AttackAScope!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "AttackAScope");
                values = DBHelper.BuildInsertColumnSql(values, "@AttackAScope");
                dbParams.Add("AttackAScope", System.Data.SqlDbType.Float).Value =model.AttackAScope;
            }
            if(model.AttackAirMin!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "AttackAirMin");
                values = DBHelper.BuildInsertColumnSql(values, "@AttackAirMin");
                dbParams.Add("AttackAirMin", System.Data.SqlDbType.Float).Value =model.AttackAirMin;
            }
            if(model.AttackAirMax!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "AttackAirMax");
                values = DBHelper.BuildInsertColumnSql(values, "@AttackAirMax");
                dbParams.Add("AttackAirMax", System.Data.SqlDbType.Float).Value =model.AttackAirMax;
            }
            if(model.AttackALimitOdds!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "AttackALimitOdds");
                values = DBHelper.BuildInsertColumnSql(values, "@AttackALimitOdds");
                dbParams.Add("AttackALimitOdds", System.Data.SqlDbType.Float).Value =model.AttackALimitOdds;
            }
            if(model.AttackALimitCount!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "AttackALimitCount");
                values = DBHelper.BuildInsertColumnSql(values, "@AttackALimitCount");
                dbParams.Add("AttackALimitCount", System.Data.SqlDbType.Float).Value =model.AttackALimitCount;
            }
            // Recovery is the last optional column. After it, strSql holds the column names and
            // values holds the matching placeholders.
            if(model.Recovery!=null)
            {
                strSql= DBHelper.BuildInsertColumnSql(strSql, "Recovery");
                values = DBHelper.BuildInsertColumnSql(values, "@Recovery");
                dbParams.Add("Recovery", System.Data.SqlDbType.Float).Value =model.Recovery;
            }
            // The statement is assembled as "insert into ... (columns ) values (placeholders)".
            // The read-back select is appended to the same batch.
            StringBuilder sb = new StringBuilder();
            sb.Append(" insert into TB_User_Defense_Buld_Inst (");
            sb.Append(strSql);
            sb.Append(" )");
            sb.Append(" values ("+values+") ");
            string strqry="";
            //合并sql语句将新增数据的主键，版本均查询出来
            if(string.IsNullOrEmpty(strqry))
            {
                // strqry starts empty, so this branch always runs and the first selected column is
                // @@Identity as ID. Here the key comes from the session's last identity value
                // rather than from the ID column.
                strqry= " select @@Identity as ID ";
            }
            // strqry is never empty at this point, so the else branch always runs. It appends
            // Version+1 with a leading comma.
            if(string.IsNullOrEmpty(strqry))
            {
                strqry=" select Version+1 as Version";
            }
            else
            {
                strqry +=" ,  Version+1 as Version ";
            }
            // Again strqry is non-empty, so ClassName is appended with a leading comma.
            if(string.IsNullOrEmpty(strqry))
            {
                strqry +=" select ClassName as ClassName";
            }
            else
            {
                strqry +=" , ClassName as ClassName";
            }
            // The condition always holds here. The filter ID=(select @@Identity) limits the
            // read-back to the row the insert just created.
            if(!string.IsNullOrEmpty(strqry.Trim())) strqry+=" from TB_User_Defense_Buld_Inst where ID=(select @@Identity)";

            sb.Append(strqry);
            //执行插入语句
            DBHelper.RebuildParameter(dbParams);
            // DataSetCreate runs the insert and the select as one batch. The first table holds the
            // select's single row.
            DataSet ds =this.AdoTemplate.DataSetCreate(System.Data.CommandType.Text,sb.ToString(),dbParams);
            DataTable dt=ds.Tables[0];
            // A null table raises x0000007, the same code Update uses for a version mismatch.
            if(dt==null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");//此版本的记录已经被修改，请先查询新的记录，然后重试。
            }
             // The ID comes back as the @@Identity value and is converted to Int32 before being
             // stored on the model. Update later binds it as BigInt.
             int intID= Convert.ToInt32(dt.Rows[0]["ID"]);
            model.ID = intID;
            //得到版本
             int intVersion= Convert.ToInt32(dt.Rows[0]["Version"]);
            // The Version stored here is already the database value plus one, so the model can go
            // straight to Update.
            model.Version = intVersion;
             //得到类名
             String strClassName= Convert.ToString(dt.Rows[0]["ClassName"]);
            model.ClassName = strClassName;
            // The same model instance is returned with ID, Version and ClassName filled in from
            // the database.
            return model;
        }
        /// <summary>
        /// A SET clause is built from each non-null property, and the statement is restricted by ID
        /// and by the Version check. A second statement reads the new Version only if a row
        /// changed. Null properties are left out of SET, so those columns keep their stored values.
        /// </summary>
        public TB_User_Defense_Buld_Inst Update(TB_User_Defense_Buld_Inst model)
        {
            Spring.Data.Common.IDbParameters dbParams=this.AdoTemplate.CreateDbParameters();

            string strSql = "";
            string strSql1="Update TB_User_Defense_Buld_Inst set ";
            // Same column order and SqlDbType mapping as Add. Each block appends "Column =
            // @Column" and binds one parameter.
            if(model.BuldInstID!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "BuldInstID = @BuldInstID");
                dbParams.Add("BuldInstID", System.Data.SqlDbType.BigInt).Value =model.BuldInstID;
            }
            if(model.Dodge!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "Dodge = @Dodge");
                dbParams.Add("Dodge", System.Data.SqlDbType.Float).Value =model.Dodge;
            }
            if(model.MoveSpeed!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "MoveSpeed = @MoveSpeed");
                dbParams.Add("MoveSpeed", System.Data.SqlDbType.Float).Value =model.MoveSpeed;
            }
            if(model.ViewScope!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "ViewScope = @ViewScope");
                dbParams.Add("ViewScope", System.Data.SqlDbType.Float).Value =model.ViewScope;
            }
            // Both IsAttack flags are bound as NChar here too, to match Add.
            if(model.IsAttackFloor!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "IsAttackFloor = @IsAttackFloor");
                dbParams.Add("IsAttackFloor", System.Data.SqlDbType.NChar).Value =model.IsAttackFloor;
            }
            if(model.AttackFTime!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "AttackFTime = @AttackFTime");
                dbParams.Add("AttackFTime", System.Data.SqlDbType.Float).Value =model.AttackFTime;
            }
            if(model.AttackLandSpeed!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "AttackLandSpeed = @AttackLandSpeed");
                dbParams.Add("AttackLandSpeed", System.Data.SqlDbType.Float).Value =model.AttackLandSpeed;
            }
            if(model.AttackFRange!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "AttackFRange = @AttackFRange");
                dbParams.Add("AttackFRange", System.Data.SqlDbType.Float).Value =model.AttackFRange;
            }
            if(model.AttackFHitOdds!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "AttackFHitOdds = @AttackFHitOdds");
                dbParams.Add("AttackFHitOdds", System.Data.SqlDbType.Float).Value =model.AttackFHitOdds;
            }
            if(model.AttackFScope!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "AttackFScope = @AttackFScope");
                dbParams.Add("AttackFScope", System.Data.SqlDbType.Float).Value =model.AttackFScope;
            }
            if(model.AttackLandMin!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "AttackLandMin = @AttackLandMin");
                dbParams.Add("AttackLandMin", System.Data.SqlDbType.Float).Value =model.AttackLandMin;
            }
            if(model.AttackLandMax!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "AttackLandMax = @AttackLandMax");
                dbParams.Add("AttackLandMax", System.Data.SqlDbType.Float).Value =model.AttackLandMax;
            }
            if(model.AttackFLimitOdds!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "AttackFLimitOdds = @AttackFLimitOdds");
                dbParams.Add("AttackFLimitOdds", System.Data.SqlDbType.Float).Value =model.AttackFLimitOdds;
            }
            if(model.AttackFLimitCount!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "AttackFLimitCount = @AttackFLimitCount");
                dbParams.Add("AttackFLimitCount", System.Data.SqlDbType.Float).Value =model.AttackFLimitCount;
            }
            if(model.IsAttackAir!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "IsAttackAir = @IsAttackAir");
                dbParams.Add("IsAttackAir", System.Data.SqlDbType.NChar).Value =model.IsAttackAir;
            }
            if(model.AttackATime!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "AttackATime = @AttackATime");
                dbParams.Add("AttackATime", System.Data.SqlDbType.Float).Value =model.AttackATime;
            }
            if(model.AttackAirSpeed!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "AttackAirSpeed = @AttackAirSpeed");
                dbParams.Add("AttackAirSpeed", System.Data.SqlDbType.Float).Value =model.AttackAirSpeed;
            }
            if(model.AttackARange!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "AttackARange = @AttackARange");
                dbParams.Add("AttackARange", System.Data.SqlDbType.Float).Value =model.AttackARange;
            }
            if(model.AttackAHitOdds!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "AttackAHitOdds = @AttackAHitOdds");
                dbParams.Add("AttackAHitOdds", System.Data.SqlDbType.Float).Value =model.AttackAHitOdds;
            }
            if(model.AttackAScope!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "AttackAScope = @AttackAScope");
                dbParams.Add("AttackAScope", System.Data.SqlDbType.Float).Value =model.AttackAScope;
            }
            if(model.AttackAirMin!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "AttackAirMin = @AttackAirMin");
                dbParams.Add("AttackAirMin", System.Data.SqlDbType.Float).Value =model.AttackAirMin;
            }
            if(model.AttackAirMax!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "AttackAirMax = @AttackAirMax");
                dbParams.Add("AttackAirMax", System.Data.SqlDbType.Float).Value =model.AttackAirMax;
            }
            if(model.AttackALimitOdds!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "AttackALimitOdds = @AttackALimitOdds");
                dbParams.Add("AttackALimitOdds", System.Data.SqlDbType.Float).Value =model.AttackALimitOdds;
            }
            if(model.AttackALimitCount!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "AttackALimitCount = @AttackALimitCount");
                dbParams.Add("AttackALimitCount", System.Data.SqlDbType.Float).Value =model.AttackALimitCount;
            }
            if(model.Recovery!=null)
            {
                strSql=DBHelper.BuildUpdateSql(strSql, "Recovery = @Recovery");
                dbParams.Add("Recovery", System.Data.SqlDbType.Float).Value =model.Recovery;
            }
            // The prefix goes in front only after all SET items are collected. strSql alone holds
            // just the comma-joined assignments.
            strSql=strSql1+strSql;
            // model.Version is written as a literal, not bound as a parameter. Example: a row
            // stored with Version 5 is read as 6, and an update carrying Version 6 matches because
            // 5+1=6. If another writer has moved the stored Version to 6, then 6+1=7 no longer
            // equals 6, and no row is updated.
            strSql= strSql + " where ID=@ID    and Version+1= " + model.Version;

            // @@ROWCOUNT is read immediately after the update, so the select runs only when the
            // update matched a row. Otherwise the batch returns no result set.
            strSql +=" if @@ROWCOUNT>0 select Version+1 as Version from TB_User_Defense_Buld_Inst where ID=@ID";
            // The ID parameter is added last, after the SQL text is complete. Both the update's
            // where clause and the follow-up select use it.
            dbParams.Add("ID",  System.Data.SqlDbType.BigInt).Value= model.ID;
            //修改没有知道的字段为null
            DBHelper.RebuildParameter(dbParams);

            // ExecuteScalar returns the first column of the first row, which is the new Version+1.
            // It returns null when the select did not run.
            object objNewVersion = this.AdoTemplate.ExecuteScalar(System.Data.CommandType.Text, strSql.ToString(),dbParams);
            // A null scalar means the ID/Version pair matched no row, so the update is rejected
            // with x0000007.
            if(objNewVersion==null)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000007");//此版本的记录已经被修改，请先查询新的记录，然后重试。
            }
            //得到最新版本
            int intNewVersion = Convert.ToInt32(objNewVersion);
            // The model now carries the refreshed Version, so it can be passed to Update again
            // without re-reading it.
            model.Version = intNewVersion;
            
            return model;
        }
        /// <summary>
        /// Deletes one row by ID using a bound BigInt parameter.
        /// </summary>
        public void DeleteById(long id)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete TB_User_Defense_Buld_Inst where ID=@id ");
            Spring.Data.Common.IDbParameters dbParams=this.AdoTemplate.CreateDbParameters();
            dbParams.Add("id",System.Data.SqlDbType.BigInt).Value= id;
            
            DBHelper.RebuildParameter(dbParams);
            int i = this.AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, sb.ToString(), dbParams);
            // No affected rows means the ID did not exist, which is reported as x0000006.
            if(i==0)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");//没有找到指定的编号的记录。
            }
        }
        /// <summary>
        /// The id is a long concatenated into the SQL. The select uses the same column list and
        /// Version+1 offset as GetList, so the result can be passed to Update.
        /// </summary>
        public TB_User_Defense_Buld_Inst GetModel(long id)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" select ID,BuldInstID,Dodge,MoveSpeed,ViewScope,IsAttackFloor,AttackFTime,AttackLandSpeed,AttackFRange,AttackFHitOdds,AttackFScope,AttackLandMin,AttackLandMax,AttackFLimitOdds,AttackFLimitCount,IsAttackAir,AttackATime,AttackAirSpeed,AttackARange,AttackAHitOdds,AttackAScope,AttackAirMin,AttackAirMax,AttackALimitOdds,AttackALimitCount,Recovery,Version+1 as Version,ClassName from TB_User_Defense_Buld_Inst where ID= " + id);
            Database database = DBHelper.CreateDataBase("");
            DataAccessor<TB_User_Defense_Buld_Inst> dataModel = GetDataAccessor(sb);
            // DefaultIfEmpty(null) makes a missing ID return null instead of throwing. Single()
            // still throws if more than one row has the ID.
            TB_User_Defense_Buld_Inst model = dataModel.Execute().DefaultIfEmpty(null).Single();
            return model;
        }
        /// <summary>
        /// Deletes every row matching a caller-supplied SQL condition. The number of deleted rows
        /// is not checked, so matching nothing is not an error.
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder sb = new StringBuilder();
            // 1=2 is always false, so the delete removes only the rows matched by the "or (...)"
            // part that follows.
            sb.Append("delete TB_User_Defense_Buld_Inst where 1=2 ");
            if(!string.IsNullOrEmpty(strWhere))
            {
            sb.Append(" or (" + strWhere + ")");
            }else{
            // A null or empty filter returns without executing anything, so this method never
            // deletes the whole table.
            return;
            }
            int i = this.AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, sb.ToString());
        }
    }
}
