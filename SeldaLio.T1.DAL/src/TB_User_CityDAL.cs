/*
 * Reads and writes rows of the TB_User_City table through Spring.NET's AdoTemplate, mapping them
 * to and from TB_User_City models. Add and Update build their SQL only from the model's non-null
 * properties, with one typed parameter per column, and call DBHelper.RebuildParameter on the
 * parameter set just before the command runs. Every read returns the stored Version plus one under
 * the name Version, and Update demands that same value back. A model should therefore come from
 * GetList, GetModel, Add or an earlier Update before it is updated. Add and Update write the
 * values they read back into the model they were given and return that same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SeldaLio.T1.Model;
using SeldaLio.T1.IDAL;
using Spring.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using SeldaLio.T1.Exception;
using Spring.Data.Core;
using System.Data.SqlClient;

namespace SeldaLio.T1.DAL
{
    public partial class TB_User_CityDAL : AdoDaoSupport, ITB_User_CityDAL
    {
        /// <summary>
        /// Static, so one Database is shared by every instance of this DAL; the setter replaces it
        /// for all of them, not just the current one.
        /// </summary>
        private static Database _DatabaseModel = null;
        /// <summary>
        /// Returns the shared Database, creating it through DBHelper.CreateDataBase on the first
        /// get if nothing has been assigned yet.
        /// </summary>
        public Database DatabaseModel
        {
            get
            {
                // A value set through the setter beforehand means the factory is never called;
                // otherwise the first created instance is kept and reused.
                if (_DatabaseModel==null)
                {
                    _DatabaseModel = DBHelper.CreateDataBase("");
                }
                return _DatabaseModel;
            }
            set { _DatabaseModel = value; }
        }
        private static string BuildInsertParameterSql(string strFiledValues, string strParameterName)
        {
            return string.IsNullOrEmpty(strFiledValues) ? "@" + strParameterName : strFiledValues + ",@" + strParameterName;
        }
        /// <summary>
        /// Returns all rows matching strWhere, or every row when strWhere is null or empty.
        /// strLockStr is placed straight after the table name and strWhere after the WHERE keyword,
        /// both as raw SQL text, so callers must pass valid SQL fragments.
        /// </summary>
        public IList<TB_User_City> GetList(string strLockStr,string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Version comes back as the stored value plus one; Update compares against exactly
            // this incremented value, so models read here can be passed to it as they are.
            strSql.Append(" select CityID,CityName,CityLevel,UID,IsMainCity,MapX,MapY,MaxArmsNum,CurMoneyNum,MaxMoneyNum,MaxBuildNum,MaxScienceNum,CurOilOutPut,CurOilReserve,MaxOilReserve,CurSellOilNum,MaxSellOilNum,MaxSaveArmTypeMun,MaxSaveArmsMun,MaxLockHeroNum,CurBuildQueue,CurArmQueue,CurScienceQueue,Version+1 as Version,ClassName from TB_User_City " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                // Example: with an empty strLockStr and strWhere "UID=3", the query ends "from
                // TB_User_City  where UID=3".
                strSql.Append(" where " + strWhere);
            }
             // The accessor from GetDataAccessor runs this SQL, and ToList copies its results into
             // a List, which is what the IList return type hands back.
             var accessor = GetDataAccessor(strSql);
		     var result = accessor.Execute();
		     var resultList = result.ToList();
            return resultList;
        }
        public   TB_User_City Add(TB_User_City model)
        {
		    IDbParameters dbParameters = AdoTemplate.CreateDbParameters();
		    // strFiledNames and strFiledValues grow in step. Each non-null property appends its
		    // column name to the first, its @ placeholder to the second, and adds a matching typed
		    // parameter.
		    string strFiledNames  ="";
		    string strFiledValues="";

                // Each block repeats the same three steps. The SqlDbType is set per column:
                // NVarChar for CityName, NChar for IsMainCity, BigInt for UID and the three oil
                // output and reserve fields, and Int for the rest.
                if (model.CityName != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "CityName");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "CityName");
                            dbParameters.Add("CityName", SqlDbType.NVarChar).Value = model.CityName;
                                        }
                if (model.CityLevel != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "CityLevel");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "CityLevel");
                            dbParameters.Add("CityLevel", SqlDbType.Int).Value = model.CityLevel;
                                        }
                if (model.UID != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "UID");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "UID");
                            dbParameters.Add("UID", SqlDbType.BigInt).Value = model.UID;
                                        }
                if (model.IsMainCity != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "IsMainCity");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "IsMainCity");
                            dbParameters.Add("IsMainCity", SqlDbType.NChar).Value = model.IsMainCity;
                                        }
                if (model.MapX != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "MapX");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "MapX");
                            dbParameters.Add("MapX", SqlDbType.Int).Value = model.MapX;
                                        }
                if (model.MapY != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "MapY");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "MapY");
                            dbParameters.Add("MapY", SqlDbType.Int).Value = model.MapY;
                                        }
                if (model.MaxArmsNum != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "MaxArmsNum");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "MaxArmsNum");
                            dbParameters.Add("MaxArmsNum", SqlDbType.Int).Value = model.MaxArmsNum;
                                        }
                if (model.CurMoneyNum != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "CurMoneyNum");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "CurMoneyNum");
                            dbParameters.Add("CurMoneyNum", SqlDbType.Int).Value = model.CurMoneyNum;
                                        }
                if (model.MaxMoneyNum != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "MaxMoneyNum");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "MaxMoneyNum");
                            dbParameters.Add("MaxMoneyNum", SqlDbType.Int).Value = model.MaxMoneyNum;
                                        }
                if (model.MaxBuildNum != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "MaxBuildNum");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "MaxBuildNum");
                            dbParameters.Add("MaxBuildNum", SqlDbType.Int).Value = model.MaxBuildNum;
                                        }
                if (model.MaxScienceNum != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "MaxScienceNum");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "MaxScienceNum");
                            dbParameters.Add("MaxScienceNum", SqlDbType.Int).Value = model.MaxScienceNum;
                                        }
                if (model.CurOilOutPut != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "CurOilOutPut");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "CurOilOutPut");
                            dbParameters.Add("CurOilOutPut", SqlDbType.BigInt).Value = model.CurOilOutPut;
                                        }
                if (model.CurOilReserve != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "CurOilReserve");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "CurOilReserve");
                            dbParameters.Add("CurOilReserve", SqlDbType.BigInt).Value = model.CurOilReserve;
                                        }
                if (model.MaxOilReserve != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "MaxOilReserve");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "MaxOilReserve");
                            dbParameters.Add("MaxOilReserve", SqlDbType.BigInt).Value = model.MaxOilReserve;
                                        }
                if (model.CurSellOilNum != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "CurSellOilNum");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "CurSellOilNum");
                            dbParameters.Add("CurSellOilNum", SqlDbType.Int).Value = model.CurSellOilNum;
                                        }
                if (model.MaxSellOilNum != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "MaxSellOilNum");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "MaxSellOilNum");
                            dbParameters.Add("MaxSellOilNum", SqlDbType.Int).Value = model.MaxSellOilNum;
                                        }
                if (model.MaxSaveArmTypeMun != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "MaxSaveArmTypeMun");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "MaxSaveArmTypeMun");
                            dbParameters.Add("MaxSaveArmTypeMun", SqlDbType.Int).Value = model.MaxSaveArmTypeMun;
                                        }
                if (model.MaxSaveArmsMun != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "MaxSaveArmsMun");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "MaxSaveArmsMun");
                            dbParameters.Add("MaxSaveArmsMun", SqlDbType.Int).Value = model.MaxSaveArmsMun;
                                        }
                if (model.MaxLockHeroNum != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "MaxLockHeroNum");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "MaxLockHeroNum");
                            dbParameters.Add("MaxLockHeroNum", SqlDbType.Int).Value = model.MaxLockHeroNum;
                                        }
                if (model.CurBuildQueue != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "CurBuildQueue");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "CurBuildQueue");
                            dbParameters.Add("CurBuildQueue", SqlDbType.Int).Value = model.CurBuildQueue;
                                        }
                if (model.CurArmQueue != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "CurArmQueue");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "CurArmQueue");
                            dbParameters.Add("CurArmQueue", SqlDbType.Int).Value = model.CurArmQueue;
                                        }
                // Version and ClassName are not written by the insert; both are read back from the
                // new row after it.
                if (model.CurScienceQueue != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "CurScienceQueue");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "CurScienceQueue");
                            dbParameters.Add("CurScienceQueue", SqlDbType.Int).Value = model.CurScienceQueue;
                                        }

		    // The INSERT and the follow-up SELECT go out as one batch on one command, so
		    // @@Identity is read in the same session that did the insert.
		    StringBuilder strSql = new StringBuilder();
		    strSql.Append(" insert into TB_User_City (");
		    strSql.Append(strFiledNames);
		    strSql.Append(" )");
		    strSql.Append(" values (" + strFiledValues + ") ");
		    // strDoId starts empty, so the first branch always runs and the two later checks
		    // always take their else side. The finished text is " select @@Identity as ID  ,
		    // Version+1 as Version  , ClassName as ClassName from TB_User_City where
		    // CityID=(select @@Identity)".
		    string strDoId = "";
		    if (string.IsNullOrEmpty(strDoId))
		    {
				strDoId += " select @@Identity as ID ";
			}
		    if (string.IsNullOrEmpty(strDoId))
		    {
				strDoId += " select Version+1 as Version";
			}
		    else
			{
				strDoId += " ,  Version+1 as Version ";
			}
		    if (string.IsNullOrEmpty(strDoId))
		    {
				strDoId += " select ClassName as ClassName";
			}
		    else
			{
				strDoId += " , ClassName as ClassName";
			}
			// The FROM filter picks the new row by its identity, so ID, Version+1 and ClassName
			// all come from the row just inserted.
			if (!string.IsNullOrEmpty(strDoId.Trim())) strDoId += " from TB_User_City where CityID=(select @@Identity)";
		    strSql.Append(strDoId);
		    // Called on the finished parameter set right before execution, the same order used in
		    // Update and DeleteById.
		    DBHelper.RebuildParameter(dbParameters);
		    // DataSetCreate collects the batch's result sets. The INSERT yields none, so Tables[0]
		    // is the SELECT holding ID, Version and ClassName.
		    DataTable dtRcv = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), dbParameters).Tables[0];
		    if (dtRcv == null)
		    {
			    throw (new BusinessException("x0000007"));
		    }
		       
		
			    // @@Identity comes back as a numeric value, and Convert.ToInt32 turns it into the
			    // Int32 stored in CityID. Version is likewise the stored value plus one, ready for
			    // a later Update.
			    Int32 id = Convert.ToInt32(dtRcv.Rows[0]["ID"]);
			    model.CityID = id;
		                Int32 Version = Convert.ToInt32(dtRcv.Rows[0]["Version"]);
                model.Version = Version;
		                String ClassName = Convert.ToString(dtRcv.Rows[0]["ClassName"]);
                model.ClassName = ClassName;
		    
		
		    // Returns the instance that was passed in, now carrying CityID, Version and ClassName
		    // from the database.
		    return model;
        }
        /// <summary>
        /// Writes every non-null property to the row with model.CityID, but only if that row's
        /// stored Version plus one equals model.Version, the value the read methods return. On
        /// success the fresh Version+1 goes back into the model. When no row matches, because the
        /// id is wrong or the Version differs, nothing is selected and a BusinessException is
        /// thrown.
        /// </summary>
        public  TB_User_City Update(TB_User_City model)
        {
		    IDbParameters dbParameters = AdoTemplate.CreateDbParameters();
		    // strFiledValues gathers one "Column = @Column" fragment per non-null property through
		    // DBHelper.BuildUpdateSql; columns whose property is null keep their current value in
		    // the row.
		    string strFiledValues = "";
		    string strSql = "Update TB_User_City set ";

                if (model.CityName != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "CityName = @CityName");
                            	    dbParameters.Add("CityName", SqlDbType.NVarChar).Value = model.CityName;
                                }
                if (model.CityLevel != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "CityLevel = @CityLevel");
                            	    dbParameters.Add("CityLevel", SqlDbType.Int).Value = model.CityLevel;
                                }
                if (model.UID != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "UID = @UID");
                            	    dbParameters.Add("UID", SqlDbType.BigInt).Value = model.UID;
                                }
                if (model.IsMainCity != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "IsMainCity = @IsMainCity");
                            	    dbParameters.Add("IsMainCity", SqlDbType.NChar).Value = model.IsMainCity;
                                }
                if (model.MapX != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "MapX = @MapX");
                            	    dbParameters.Add("MapX", SqlDbType.Int).Value = model.MapX;
                                }
                if (model.MapY != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "MapY = @MapY");
                            	    dbParameters.Add("MapY", SqlDbType.Int).Value = model.MapY;
                                }
                if (model.MaxArmsNum != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "MaxArmsNum = @MaxArmsNum");
                            	    dbParameters.Add("MaxArmsNum", SqlDbType.Int).Value = model.MaxArmsNum;
                                }
                if (model.CurMoneyNum != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "CurMoneyNum = @CurMoneyNum");
                            	    dbParameters.Add("CurMoneyNum", SqlDbType.Int).Value = model.CurMoneyNum;
                                }
                if (model.MaxMoneyNum != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "MaxMoneyNum = @MaxMoneyNum");
                            	    dbParameters.Add("MaxMoneyNum", SqlDbType.Int).Value = model.MaxMoneyNum;
                                }
                if (model.MaxBuildNum != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "MaxBuildNum = @MaxBuildNum");
                            	    dbParameters.Add("MaxBuildNum", SqlDbType.Int).Value = model.MaxBuildNum;
                                }
                if (model.MaxScienceNum != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "MaxScienceNum = @MaxScienceNum");
                            	    dbParameters.Add("MaxScienceNum", SqlDbType.Int).Value = model.MaxScienceNum;
                                }
                if (model.CurOilOutPut != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "CurOilOutPut = @CurOilOutPut");
                            	    dbParameters.Add("CurOilOutPut", SqlDbType.BigInt).Value = model.CurOilOutPut;
                                }
                if (model.CurOilReserve != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "CurOilReserve = @CurOilReserve");
                            	    dbParameters.Add("CurOilReserve", SqlDbType.BigInt).Value = model.CurOilReserve;
                                }
                if (model.MaxOilReserve != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "MaxOilReserve = @MaxOilReserve");
                            	    dbParameters.Add("MaxOilReserve", SqlDbType.BigInt).Value = model.MaxOilReserve;
                                }
                if (model.CurSellOilNum != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "CurSellOilNum = @CurSellOilNum");
                            	    dbParameters.Add("CurSellOilNum", SqlDbType.Int).Value = model.CurSellOilNum;
                                }
                if (model.MaxSellOilNum != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "MaxSellOilNum = @MaxSellOilNum");
                            	    dbParameters.Add("MaxSellOilNum", SqlDbType.Int).Value = model.MaxSellOilNum;
                                }
                if (model.MaxSaveArmTypeMun != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "MaxSaveArmTypeMun = @MaxSaveArmTypeMun");
                            	    dbParameters.Add("MaxSaveArmTypeMun", SqlDbType.Int).Value = model.MaxSaveArmTypeMun;
                                }
                if (model.MaxSaveArmsMun != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "MaxSaveArmsMun = @MaxSaveArmsMun");
                            	    dbParameters.Add("MaxSaveArmsMun", SqlDbType.Int).Value = model.MaxSaveArmsMun;
                                }
                if (model.MaxLockHeroNum != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "MaxLockHeroNum = @MaxLockHeroNum");
                            	    dbParameters.Add("MaxLockHeroNum", SqlDbType.Int).Value = model.MaxLockHeroNum;
                                }
                if (model.CurBuildQueue != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "CurBuildQueue = @CurBuildQueue");
                            	    dbParameters.Add("CurBuildQueue", SqlDbType.Int).Value = model.CurBuildQueue;
                                }
                if (model.CurArmQueue != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "CurArmQueue = @CurArmQueue");
                            	    dbParameters.Add("CurArmQueue", SqlDbType.Int).Value = model.CurArmQueue;
                                }
                // CityID, Version and ClassName are never set by this statement. CityID only
                // identifies the row, and Version only takes part in the WHERE check.
                if (model.CurScienceQueue != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "CurScienceQueue = @CurScienceQueue");
                            	    dbParameters.Add("CurScienceQueue", SqlDbType.Int).Value = model.CurScienceQueue;
                                }
		    strSql += strFiledValues;
            // model.Version is concatenated into the text rather than bound as a parameter.
            // Example: a row stored with Version 4 is read as Version 5, so the clause reads
            // "Version+1= 5" and matches only while the stored value is still 4.
            strSql += " where CityID=@CityID    and Version+1= " + model.Version;
            // @@ROWCOUNT holds the rows touched by the UPDATE just before it, so the SELECT runs
            // only when a row matched. Otherwise the batch returns no result and ExecuteScalar
            // yields null.
            strSql += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_User_City where CityID=@CityID";
	        // CityID is bound as BigInt after the SET parameters, and both the WHERE clause and
	        // the follow-up SELECT use it.
	        dbParameters.Add("CityID", SqlDbType.BigInt).Value = model.CityID;
            DBHelper.RebuildParameter(dbParameters);
            // ExecuteScalar returns the first column of the first row, which here is the refreshed
            // Version+1.
            object objRcv = AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(), dbParameters);
            if (objRcv == null)
            {
                throw (new BusinessException("x0000007"));
            }
                // The returned value replaces the caller's Version, so the same model can be
                // updated again without reading it first.
                Int32 Version = Convert.ToInt32(objRcv);
                model.Version = Version;
               
            return model;
        }
        /// <summary>
        /// Deletes the row whose CityID equals id and throws BusinessException when no row was
        /// deleted, so a missing or already deleted id is reported rather than passed over
        /// silently.
        /// </summary>
        public  void 	DeleteById  (long id)
        {
		    StringBuilder strSql=new StringBuilder();
		    strSql.Append("delete TB_User_City where CityID=@id ");
            IDbParameters	dbParameters =AdoTemplate.CreateDbParameters();
		    dbParameters.Add("id",SqlDbType.BigInt).Value =id;
            DBHelper.RebuildParameter(dbParameters);
		    // ExecuteNonQuery returns the number of affected rows, and that count decides the
		    // exception below.
		    int rows = AdoTemplate.ExecuteNonQuery(CommandType.Text,strSql.ToString(),dbParameters);
		    if (rows == 0)
		    {
			    throw (new BusinessException("x0000006"));
		    }
        }

        /// <summary>
        /// Returns the row with this CityID, or null when none exists. DefaultIfEmpty(null) turns
        /// an empty result into a single null, and Single throws InvalidOperationException if more
        /// than one row comes back.
        /// </summary>
        public  TB_User_City GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
		    // id is a long, so concatenating it adds only digits and a sign to the SQL. Version
		    // again comes back as Version+1 for use with Update.
		    strSql.Append(" select CityID,CityName,CityLevel,UID,IsMainCity,MapX,MapY,MaxArmsNum,CurMoneyNum,MaxMoneyNum,MaxBuildNum,MaxScienceNum,CurOilOutPut,CurOilReserve,MaxOilReserve,CurSellOilNum,MaxSellOilNum,MaxSaveArmTypeMun,MaxSaveArmsMun,MaxLockHeroNum,CurBuildQueue,CurArmQueue,CurScienceQueue,Version+1 as Version,ClassName from TB_User_City where CityID= "+ id);
            var database=DBHelper.CreateDataBase("");
            var accessor = GetDataAccessor(strSql);
            var result = accessor.Execute().DefaultIfEmpty(null).Single();
            return result;
        }

        /// <summary>
        /// Deletes the rows matching strWhere and does nothing when strWhere is null or empty. The
        /// fixed 1=2 is always false, so only the caller's condition selects rows: "UID=7" gives
        /// "delete TB_User_City where 1=2  or (UID=7)".
        /// </summary>
        public  void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_User_City where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append( " or ("+ strWhere+")");
            }
            else
            {
                // An empty condition sends no command to the database at all.
                return;
            }
            // Unlike DeleteById, zero affected rows raises no exception here.
            int rows = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }
    }
}
