/*
 * Persists TB_User_Arms_Prop_Inst rows keyed by UAPIId through list and single reads, insert,
 * optimistic update and two kinds of delete, each built as SQL text and run through the inherited
 * AdoTemplate. Add and Update walk the nullable properties in the same fixed order. Each non-null
 * property becomes a column or assignment with a typed parameter of the same name. Each method
 * then queries the database for values it produced and writes them back onto the passed model.
 * Reads return Version as the stored value plus one, and Update matches a row only when that
 * expression equals the model's Version, so an updatable model has to come from a read, Add or an
 * earlier Update. A null insert result, a missed update and a delete by id that removes nothing
 * end in BusinessException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using SeldaLio.T1.Exception;
using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Spring.Data.Common;
using Spring.Data.Core;

namespace SeldaLio.T1.DAL
{
    //TB_User_Arms_Prop_Inst 数据层。
    public partial class TB_User_Arms_Prop_InstDAL : AdoDaoSupport,ITB_User_Arms_Prop_InstDAL
    {

        #region 数据库连接
        /// <summary>
        /// Static, so every instance of this class shares one database object; the getter creates
        /// it lazily and the setter replaces it for all instances at once.
        /// </summary>
        private static Microsoft.Practices.EnterpriseLibrary.Data.Database _DatabaseModel;
        /// <summary>
        /// 创建或检索和当前平台绑定的数据库对象
        /// </summary>
        public Microsoft.Practices.EnterpriseLibrary.Data.Database DatabaseModel
        {
            get
            {
                // Only creates the object when none has been assigned or created yet.
                if (_DatabaseModel == null)
                {
                    _DatabaseModel = DBHelper.CreateDataBase("");
                }
                return _DatabaseModel;
            }
            set { _DatabaseModel = value; }
        }

        #endregion

       #region  Method

       #region GetList : TB_User_Arms_Prop_InstList
       /// <summary>
       /// Returns matching rows as a list, or the whole table when strWhere is null or empty.
       /// strLockStr goes verbatim right after the table name and strWhere verbatim after "where",
       /// so each must be a valid SQL fragment or empty. Version is read as the stored value plus
       /// one, the form Update compares against; ClassName is read as stored.
       /// </summary>
       public IList<TB_User_Arms_Prop_Inst> GetList(string strLockStr, string strWhere)
        {
		       StringBuilder strSql=new StringBuilder();
               strSql.Append(" select UAPIId,UID,CityID,Hp,Recovery,Dodge,MoveSpeed,ViewScope,IsAttackFloor,AttackFTime,AttackLandSpeed,AttackFRange,AttackFHitOdds,AttackFScope,AttackLandMin,AttackLandMax,AttackFLimitOdds,AttackFLimitCount,IsAttackAir,AttackATime,AttackAirSpeed,AttackARange,AttackAHitOdds,AttackAScope,AttackAirMin,AttackAirMax,AttackALimitOdds,AttackALimitCount,Version+1 as Version,ClassName from TB_User_Arms_Prop_Inst "+ strLockStr);
               if (!string.IsNullOrEmpty(strWhere))
               {
                   strSql.Append(" where " + strWhere);
               }
               DataAccessor<TB_User_Arms_Prop_Inst> template = this.GetDataAccessor(strSql);
               List<TB_User_Arms_Prop_Inst> list =template.Execute().ToList();
               return list;
        }
        #endregion  Method

        #region Add : TB_User_Arms_Prop_InstAdd
     	/// <summary>
     	/// Inserts one row from the model's non-null properties and returns the same model instance
     	/// with UAPIId, Version and ClassName filled from the stored row. Properties left null are
     	/// omitted from the insert, so their columns take the database default.
     	/// </summary>
     	public  TB_User_Arms_Prop_Inst Add(TB_User_Arms_Prop_Inst model)
		{
			
			// strColumn and strValue grow in step: each non-null property appends its column name
			// to one and its @ placeholder to the other, so position n in both lists names the
			// same column and the insert pairs them correctly.
			string strColumn="";
            string strValue = "";
            StringBuilder strSql;
            IDbParameters parameter=this.AdoTemplate.CreateDbParameters();
                      
           // Each parameter name equals the placeholder AppendInsertValue produces, which is how
           // the value binds. UID and CityID are bound as BigInt. Example: with only UID and Hp
           // set, strValue ends as "@UID,@Hp".
           if (model.UID != null)
           {
               strColumn=DBHelper.BuildInsertColumnSql(strColumn, "UID");
               strValue = AppendInsertValue(strValue, "UID");
               parameter.Add("UID", SqlDbType.BigInt).Value = model.UID;
           }
           if (model.CityID != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "CityID");
               strValue = AppendInsertValue(strValue, "CityID");
               parameter.Add("CityID", SqlDbType.BigInt).Value = model.CityID;
           }
           // Hp through ViewScope are bound as Int.
           if (model.Hp != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "Hp");
               strValue = AppendInsertValue(strValue, "Hp");
               parameter.Add("Hp", SqlDbType.Int).Value = model.Hp;
           }
           if (model.Recovery != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "Recovery");
               strValue = AppendInsertValue(strValue, "Recovery");
               parameter.Add("Recovery", SqlDbType.Int).Value = model.Recovery;
           }
           if (model.Dodge != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "Dodge");
               strValue = AppendInsertValue(strValue, "Dodge");
               parameter.Add("Dodge", SqlDbType.Int).Value = model.Dodge;
           }
           if (model.MoveSpeed != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "MoveSpeed");
               strValue = AppendInsertValue(strValue, "MoveSpeed");
               parameter.Add("MoveSpeed", SqlDbType.Int).Value = model.MoveSpeed;
           }
           if (model.ViewScope != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "ViewScope");
               strValue = AppendInsertValue(strValue, "ViewScope");
               parameter.Add("ViewScope", SqlDbType.Int).Value = model.ViewScope;
           }
           // IsAttackFloor is bound as NChar, as is IsAttackAir further down.
           if (model.IsAttackFloor != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "IsAttackFloor");
               strValue = AppendInsertValue(strValue, "IsAttackFloor");
               parameter.Add("IsAttackFloor", SqlDbType.NChar).Value = model.IsAttackFloor;
           }
           // AttackFTime is bound as BigInt, as is AttackATime, while the speed, range, scope,
           // min, max and count settings are Int.
           if (model.AttackFTime != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AttackFTime");
               strValue = AppendInsertValue(strValue, "AttackFTime");
               parameter.Add("AttackFTime", SqlDbType.BigInt).Value = model.AttackFTime;
           }
           if (model.AttackLandSpeed != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AttackLandSpeed");
               strValue = AppendInsertValue(strValue, "AttackLandSpeed");
               parameter.Add("AttackLandSpeed", SqlDbType.Int).Value = model.AttackLandSpeed;
           }
           if (model.AttackFRange != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AttackFRange");
               strValue = AppendInsertValue(strValue, "AttackFRange");
               parameter.Add("AttackFRange", SqlDbType.Int).Value = model.AttackFRange;
           }
           // The odds properties, here AttackFHitOdds and later AttackFLimitOdds, AttackAHitOdds
           // and AttackALimitOdds, are bound as Float.
           if (model.AttackFHitOdds != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AttackFHitOdds");
               strValue = AppendInsertValue(strValue, "AttackFHitOdds");
               parameter.Add("AttackFHitOdds", SqlDbType.Float).Value = model.AttackFHitOdds;
           }
           if (model.AttackFScope != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AttackFScope");
               strValue = AppendInsertValue(strValue, "AttackFScope");
               parameter.Add("AttackFScope", SqlDbType.Int).Value = model.AttackFScope;
           }
           if (model.AttackLandMin != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AttackLandMin");
               strValue = AppendInsertValue(strValue, "AttackLandMin");
               parameter.Add("AttackLandMin", SqlDbType.Int).Value = model.AttackLandMin;
           }
           if (model.AttackLandMax != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AttackLandMax");
               strValue = AppendInsertValue(strValue, "AttackLandMax");
               parameter.Add("AttackLandMax", SqlDbType.Int).Value = model.AttackLandMax;
           }
           if (model.AttackFLimitOdds != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AttackFLimitOdds");
               strValue = AppendInsertValue(strValue, "AttackFLimitOdds");
               parameter.Add("AttackFLimitOdds", SqlDbType.Float).Value = model.AttackFLimitOdds;
           }
           if (model.AttackFLimitCount != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AttackFLimitCount");
               strValue = AppendInsertValue(strValue, "AttackFLimitCount");
               parameter.Add("AttackFLimitCount", SqlDbType.Int).Value = model.AttackFLimitCount;
           }
           // The air group repeats the floor group's pattern: NChar flag, BigInt time, Int speed,
           // range, scope, min, max and count, Float odds.
           if (model.IsAttackAir != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "IsAttackAir");
               strValue = AppendInsertValue(strValue, "IsAttackAir");
               parameter.Add("IsAttackAir", SqlDbType.NChar).Value = model.IsAttackAir;
           }
           if (model.AttackATime != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AttackATime");
               strValue = AppendInsertValue(strValue, "AttackATime");
               parameter.Add("AttackATime", SqlDbType.BigInt).Value = model.AttackATime;
           }
           if (model.AttackAirSpeed != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AttackAirSpeed");
               strValue = AppendInsertValue(strValue, "AttackAirSpeed");
               parameter.Add("AttackAirSpeed", SqlDbType.Int).Value = model.AttackAirSpeed;
           }
           if (model.AttackARange != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AttackARange");
               strValue = AppendInsertValue(strValue, "AttackARange");
               parameter.Add("AttackARange", SqlDbType.Int).Value = model.AttackARange;
           }
           if (model.AttackAHitOdds != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AttackAHitOdds");
               strValue = AppendInsertValue(strValue, "AttackAHitOdds");
               parameter.Add("AttackAHitOdds", SqlDbType.Float).Value = model.AttackAHitOdds;
           }
           if (model.AttackAScope != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AttackAScope");
               strValue = AppendInsertValue(strValue, "AttackAScope");
               parameter.Add("AttackAScope", SqlDbType.Int).Value = model.AttackAScope;
           }
           if (model.AttackAirMin != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AttackAirMin");
               strValue = AppendInsertValue(strValue, "AttackAirMin");
               parameter.Add("AttackAirMin", SqlDbType.Int).Value = model.AttackAirMin;
           }
           if (model.AttackAirMax != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AttackAirMax");
               strValue = AppendInsertValue(strValue, "AttackAirMax");
               parameter.Add("AttackAirMax", SqlDbType.Int).Value = model.AttackAirMax;
           }
           if (model.AttackALimitOdds != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AttackALimitOdds");
               strValue = AppendInsertValue(strValue, "AttackALimitOdds");
               parameter.Add("AttackALimitOdds", SqlDbType.Float).Value = model.AttackALimitOdds;
           }
           if (model.AttackALimitCount != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "AttackALimitCount");
               strValue = AppendInsertValue(strValue, "AttackALimitCount");
               parameter.Add("AttackALimitCount", SqlDbType.Int).Value = model.AttackALimitCount;
           }
			// The insert is followed in the same batch by a select that reads the new row back.
			strSql=new StringBuilder();
			strSql.Append(" insert into TB_User_Arms_Prop_Inst (");
            strSql.Append(strColumn);
			strSql.Append(" )");
            strSql.Append(" values (" + strValue + ") ");
            string sqlReturn = "";
           // sqlReturn starts empty, so this branch always runs and the following two always take
           // their else arms, giving "select @@Identity as ID , Version+1 as Version , ClassName
           // as ClassName".
           if(string.IsNullOrEmpty(sqlReturn))
           {
               sqlReturn += " select @@Identity as ID ";
           }
            if(string.IsNullOrEmpty(sqlReturn))
              {
                  sqlReturn+=" select Version+1 as Version";
              }
              else
              {
                  sqlReturn+=" ,  Version+1 as Version ";
              }
              if(string.IsNullOrEmpty(sqlReturn))
              {
                  sqlReturn+=" select ClassName as ClassName";
              }
              else
              {
                  sqlReturn+=" , ClassName as ClassName";
              }
            // Reads the row whose UAPIId equals the identity just generated; Version and ClassName
            // are never inserted, so this is how their database-assigned values reach the model.
            if (!string.IsNullOrEmpty(sqlReturn.Trim()))
                sqlReturn += " from TB_User_Arms_Prop_Inst where UAPIId=(select @@Identity)";
            strSql.Append(sqlReturn);

            DBHelper.RebuildParameter(parameter);
            // Tables[0] is the trailing select's result, since the insert returns no result set.
            DataTable dt = this.AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), parameter).Tables[0];
            if (dt == null)
            {
                throw new BusinessException("x0000007");
            }

           // Takes the first row: the identity is converted to Int32 and stored as UAPIId, Version
           // already carries the plus one, and ClassName is copied as text.
           int ID = Convert.ToInt32(dt.Rows[0]["ID"]);
           model.UAPIId = ID;
             int Version = Convert.ToInt32(dt.Rows[0]["Version"]);
             model.Version = Convert.ToInt32(Version);
             string ClassName = Convert.ToString(dt.Rows[0]["ClassName"]);
             model.ClassName = ClassName;

			 return model;
        }
        #endregion  Method

        #region Update : TB_User_Arms_Prop_Inst
		/// <summary>
		/// Applies the model's non-null properties to the row with its UAPIId and returns the model
		/// with Version refreshed; null properties are left out of the set list, so their stored
		/// values stay.
		/// </summary>
		public TB_User_Arms_Prop_Inst Update(TB_User_Arms_Prop_Inst model)
		{
            
			IDbParameters parameter=this.AdoTemplate.CreateDbParameters();
            string strColumn = "";
            // DBHelper.BuildUpdateSql joins assignments such as "UID = @UID" into strColumn, which
            // is appended after "set".
            string strSql = "Update TB_User_Arms_Prop_Inst set ";
            
            
            object obj;
           // Each block pairs an assignment with a parameter of the same name and SqlDbType as in
           // Add, so both methods bind any column identically.
           if (model.UID != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "UID = @UID");
               parameter.Add("UID", SqlDbType.BigInt).Value = model.UID;
           }
           if (model.CityID != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "CityID = @CityID");
               parameter.Add("CityID", SqlDbType.BigInt).Value = model.CityID;
           }
           if (model.Hp != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "Hp = @Hp");
               parameter.Add("Hp", SqlDbType.Int).Value = model.Hp;
           }
           if (model.Recovery != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "Recovery = @Recovery");
               parameter.Add("Recovery", SqlDbType.Int).Value = model.Recovery;
           }
           if (model.Dodge != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "Dodge = @Dodge");
               parameter.Add("Dodge", SqlDbType.Int).Value = model.Dodge;
           }
           if (model.MoveSpeed != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "MoveSpeed = @MoveSpeed");
               parameter.Add("MoveSpeed", SqlDbType.Int).Value = model.MoveSpeed;
           }
           if (model.ViewScope != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "ViewScope = @ViewScope");
               parameter.Add("ViewScope", SqlDbType.Int).Value = model.ViewScope;
           }
           if (model.IsAttackFloor != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "IsAttackFloor = @IsAttackFloor");
               parameter.Add("IsAttackFloor", SqlDbType.NChar).Value = model.IsAttackFloor;
           }
           // AttackFTime stays BigInt here too, matching Add.
           if (model.AttackFTime != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "AttackFTime = @AttackFTime");
               parameter.Add("AttackFTime", SqlDbType.BigInt).Value = model.AttackFTime;
           }
           if (model.AttackLandSpeed != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "AttackLandSpeed = @AttackLandSpeed");
               parameter.Add("AttackLandSpeed", SqlDbType.Int).Value = model.AttackLandSpeed;
           }
           if (model.AttackFRange != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "AttackFRange = @AttackFRange");
               parameter.Add("AttackFRange", SqlDbType.Int).Value = model.AttackFRange;
           }
           // AttackFHitOdds is bound as Float, as in Add.
           if (model.AttackFHitOdds != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "AttackFHitOdds = @AttackFHitOdds");
               parameter.Add("AttackFHitOdds", SqlDbType.Float).Value = model.AttackFHitOdds;
           }
           if (model.AttackFScope != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "AttackFScope = @AttackFScope");
               parameter.Add("AttackFScope", SqlDbType.Int).Value = model.AttackFScope;
           }
           if (model.AttackLandMin != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "AttackLandMin = @AttackLandMin");
               parameter.Add("AttackLandMin", SqlDbType.Int).Value = model.AttackLandMin;
           }
           if (model.AttackLandMax != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "AttackLandMax = @AttackLandMax");
               parameter.Add("AttackLandMax", SqlDbType.Int).Value = model.AttackLandMax;
           }
           if (model.AttackFLimitOdds != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "AttackFLimitOdds = @AttackFLimitOdds");
               parameter.Add("AttackFLimitOdds", SqlDbType.Float).Value = model.AttackFLimitOdds;
           }
           if (model.AttackFLimitCount != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "AttackFLimitCount = @AttackFLimitCount");
               parameter.Add("AttackFLimitCount", SqlDbType.Int).Value = model.AttackFLimitCount;
           }
           // The air group repeats the floor group's assignment pattern and parameter types.
           if (model.IsAttackAir != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "IsAttackAir = @IsAttackAir");
               parameter.Add("IsAttackAir", SqlDbType.NChar).Value = model.IsAttackAir;
           }
           if (model.AttackATime != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "AttackATime = @AttackATime");
               parameter.Add("AttackATime", SqlDbType.BigInt).Value = model.AttackATime;
           }
           if (model.AttackAirSpeed != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "AttackAirSpeed = @AttackAirSpeed");
               parameter.Add("AttackAirSpeed", SqlDbType.Int).Value = model.AttackAirSpeed;
           }
           if (model.AttackARange != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "AttackARange = @AttackARange");
               parameter.Add("AttackARange", SqlDbType.Int).Value = model.AttackARange;
           }
           if (model.AttackAHitOdds != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "AttackAHitOdds = @AttackAHitOdds");
               parameter.Add("AttackAHitOdds", SqlDbType.Float).Value = model.AttackAHitOdds;
           }
           if (model.AttackAScope != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "AttackAScope = @AttackAScope");
               parameter.Add("AttackAScope", SqlDbType.Int).Value = model.AttackAScope;
           }
           if (model.AttackAirMin != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "AttackAirMin = @AttackAirMin");
               parameter.Add("AttackAirMin", SqlDbType.Int).Value = model.AttackAirMin;
           }
           if (model.AttackAirMax != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "AttackAirMax = @AttackAirMax");
               parameter.Add("AttackAirMax", SqlDbType.Int).Value = model.AttackAirMax;
           }
           if (model.AttackALimitOdds != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "AttackALimitOdds = @AttackALimitOdds");
               parameter.Add("AttackALimitOdds", SqlDbType.Float).Value = model.AttackALimitOdds;
           }
           if (model.AttackALimitCount != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "AttackALimitCount = @AttackALimitCount");
               parameter.Add("AttackALimitCount", SqlDbType.Int).Value = model.AttackALimitCount;
           }
			// The set list comes first, then the key and version condition, then the read-back.
			strSql=strSql+strColumn;
 			// Concurrency check: model.Version is the stored Version plus one from the last read,
 			// so the update hits the row only if the stored Version has not moved. Example: stored
 			// 7 is read as 8; an update carrying 8 matches, while a copy still carrying 7 matches
 			// nothing.
 			strSql= strSql + " where UAPIId=@UAPIId    and Version+1= " + model.Version;
           // The read-back runs only when the update changed a row. Otherwise no result set is
           // produced and ExecuteScalar returns null, which becomes the exception below.
           strSql+=" if @@ROWCOUNT>0 select Version+1 as Version from TB_User_Arms_Prop_Inst where UAPIId=@UAPIId";
			// Added after the column parameters; @UAPIId serves both the update's and the
			// read-back's where clause.
			parameter.Add("UAPIId", SqlDbType.BigInt).Value = model.UAPIId;
			DBHelper.RebuildParameter(parameter);
             obj = this.AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(), parameter);
            if (obj == null)
            {
                throw new BusinessException("x0000007");
            }
            
                // The scalar is the row's Version in read form, stored value plus one, so the
                // returned model can be updated again directly.
                int ceshi = Convert.ToInt32(obj);
                model.Version = Convert.ToInt32(ceshi);
			return model;
		}
		#endregion  Method

        #region Delete : TB_User_Arms_Prop_Inst
		/// <summary>
		/// Deletes the row with this UAPIId; zero affected rows means no such row, reported as
		/// BusinessException.
		/// </summary>
		public void DeleteById(Int64 id)
		{

			StringBuilder strSql= new StringBuilder();
 			strSql.Append("delete TB_User_Arms_Prop_Inst where UAPIId=@id ");
			IDbParameters parameter=this.AdoTemplate.CreateDbParameters();
			parameter.Add("id", SqlDbType.BigInt).Value = id;
			DBHelper.RebuildParameter(parameter);
			int rows=this.AdoTemplate.ExecuteNonQuery(CommandType.Text,strSql.ToString(),parameter);
             if (rows == 0)
            {
                throw new BusinessException("x0000006");
            }
		}
        #endregion  Method

        #region GetModel : TB_User_Arms_Prop_Inst
     	/// <summary>
     	/// id is an Int64 written into the text as a number. DefaultIfEmpty(null) turns an empty
     	/// result into a single null, so Single returns null for a missing row and throws only if
     	/// more than one row matches.
     	/// </summary>
     	public TB_User_Arms_Prop_Inst GetModel(Int64 id)
		{
		    StringBuilder strSql=new StringBuilder();
            strSql.Append(" select UAPIId,UID,CityID,Hp,Recovery,Dodge,MoveSpeed,ViewScope,IsAttackFloor,AttackFTime,AttackLandSpeed,AttackFRange,AttackFHitOdds,AttackFScope,AttackLandMin,AttackLandMax,AttackFLimitOdds,AttackFLimitCount,IsAttackAir,AttackATime,AttackAirSpeed,AttackARange,AttackAHitOdds,AttackAScope,AttackAirMin,AttackAirMax,AttackALimitOdds,AttackALimitCount,Version+1 as Version,ClassName from TB_User_Arms_Prop_Inst where UAPIId= " + id);
            Database db = DBHelper.CreateDataBase("");
            DataAccessor<TB_User_Arms_Prop_Inst> template = this.GetDataAccessor(strSql);
            TB_User_Arms_Prop_Inst model = template.Execute().DefaultIfEmpty(null).Single<TB_User_Arms_Prop_Inst>();
            return model;
		}
        #endregion  Method
		



		#region DeleteByWhere : TB_User_Arms_Prop_Inst
		public  void DeleteByWhere(string strWhere)
		{
			// Null or empty strWhere ends the call before any SQL is built, so a missing filter
			// never deletes the whole table.
			if(string.IsNullOrEmpty(strWhere))
		    {
		        return;
		    }
			StringBuilder strSql= new StringBuilder();
            // 1=2 is always false, so the statement deletes exactly the rows matching strWhere;
            // the parentheses keep an OR inside strWhere grouped as one condition. The
            // affected-row count is not checked, so matching nothing raises no error.
            strSql.Append("delete TB_User_Arms_Prop_Inst where 1=2 ");
 			strSql.Append(" or ("+ strWhere+")" );
			int rows = this.AdoTemplate.ExecuteNonQuery(CommandType.Text,strSql.ToString());
		}
		#endregion  Method

		private static string AppendInsertValue(string strValue, string parameterName)
		{
			return string.IsNullOrEmpty(strValue) ? "@" + parameterName : strValue + ",@" + parameterName;
		}

#endregion  Method


    }
}
