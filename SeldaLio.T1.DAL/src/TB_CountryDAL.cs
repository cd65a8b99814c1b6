/*
 * Reads, inserts, updates and deletes TB_Country rows through Spring's AdoTemplate, building the
 * SQL text by hand. Insert and update include only the columns whose model property is non-null,
 * each paired with a named parameter, and pass the parameters through DBHelper.RebuildParameter
 * before running. Insert appends a select to the same batch so the new identity and ClassName can
 * be written back into the model. Selects return Vesion one higher than the stored value, and
 * update or delete by id raise BusinessException when no row is affected.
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
    public partial class TB_CountryDAL : AdoDaoSupport, ITB_CountryDAL
    {
        /// <summary>
        /// Static, so every instance shares one Database; the getter creates it with
        /// DBHelper.CreateDataBase("") on first use, and the setter can replace it for all
        /// instances.
        /// </summary>
        private static Database _DatabaseModel = null;
        public Database DatabaseModel
        {
            get
            {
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
        /// strLockStr is placed straight after the table name and before any where clause; strWhere
        /// is appended as raw SQL, and an empty strWhere returns all rows.
        /// </summary>
        public IList<TB_Country> GetList(string strLockStr,string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select CountryId,CountryName,CountryDesc,Vesion+1 as Vesion,ClassName from TB_Country " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
             var accessor = GetDataAccessor(strSql);
		     var result = accessor.Execute();
		     var resultList = result.ToList();
            return resultList;
        }
        public   TB_Country Add(TB_Country model)
        {
		    IDbParameters dbParameters = AdoTemplate.CreateDbParameters();
		    string strFiledNames  ="";
		    string strFiledValues="";

                // Null properties are left out of both the column and values lists, so those
                // columns get no value from this insert.
                if (model.CountryName != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "CountryName");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "CountryName");
                            dbParameters.Add("CountryName", SqlDbType.NVarChar).Value = model.CountryName;
                                        }
                if (model.CountryDesc != null)
                        {
                                                        strFiledNames = DBHelper.BuildInsertColumnSql(strFiledNames, "CountryDesc");
                            strFiledValues = BuildInsertParameterSql(strFiledValues, "CountryDesc");
                            dbParameters.Add("CountryDesc", SqlDbType.NText).Value = model.CountryDesc;
                                        }

		    StringBuilder strSql = new StringBuilder();
		    strSql.Append(" insert into TB_Country (");
		    strSql.Append(strFiledNames);
		    strSql.Append(" )");
		    strSql.Append(" values (" + strFiledValues + ") ");
		    // strDoId starts empty, so the first branch always runs and the else branch then adds
		    // ClassName, giving " select @@Identity as ID , ClassName as ClassName from TB_Country
		    // where CountryId=(select @@Identity)".
		    string strDoId = "";
		    if (string.IsNullOrEmpty(strDoId))
		    {
				strDoId += " select @@Identity as ID ";
			}
		    if (string.IsNullOrEmpty(strDoId))
		    {
				strDoId += " select ClassName as ClassName";
			}
		    else
			{
				strDoId += " , ClassName as ClassName";
			}
			if (!string.IsNullOrEmpty(strDoId.Trim())) strDoId += " from TB_Country where CountryId=(select @@Identity)";
		    strSql.Append(strDoId);
		    DBHelper.RebuildParameter(dbParameters);
		    // The insert produces no result set, so table 0 is the trailing select's row carrying
		    // ID and ClassName.
		    DataTable dtRcv = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), dbParameters).Tables[0];
		    if (dtRcv == null)
		    {
			    throw (new BusinessException("x0000007"));
		    }
		       
		
			    // The identity is written back as CountryId and ClassName is read from the
			    // inserted row, so the caller gets the stored values.
			    Int32 id = Convert.ToInt32(dtRcv.Rows[0]["ID"]);
			    model.CountryId = id;
		                String ClassName = Convert.ToString(dtRcv.Rows[0]["ClassName"]);
                model.ClassName = ClassName;
		    
		
		    return model;
        }
        /// <summary>
        /// Only non-null properties are set, and CountryId is always bound as the key for the where
        /// clause.
        /// </summary>
        public  TB_Country Update(TB_Country model)
        {
		    IDbParameters dbParameters = AdoTemplate.CreateDbParameters();
		    string strFiledValues = "";
		    string strSql = "Update TB_Country set ";

                if (model.CountryName != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "CountryName = @CountryName");
                            	    dbParameters.Add("CountryName", SqlDbType.NVarChar).Value = model.CountryName;
                                }
                if (model.CountryDesc != null)
                        {
                                    strFiledValues = DBHelper.BuildUpdateSql(strFiledValues, "CountryDesc = @CountryDesc");
                            	    dbParameters.Add("CountryDesc", SqlDbType.NText).Value = model.CountryDesc;
                                }
		    strSql += strFiledValues;
            strSql += " where CountryId=@CountryId  ";
	        dbParameters.Add("CountryId", SqlDbType.Int).Value = model.CountryId;
            DBHelper.RebuildParameter(dbParameters);
		    int rows = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql, dbParameters);
		    // Zero affected rows means no row had this CountryId.
		    if (rows == 0)
		    {
			    throw (new BusinessException("x0000006"));
		    }
		    return model;
        }
        /// <summary>
        /// The long id is bound as a SqlDbType.Int parameter; no row deleted raises
        /// BusinessException x0000006.
        /// </summary>
        public  void 	DeleteById  (long id)
        {
		    StringBuilder strSql=new StringBuilder();
		    strSql.Append("delete TB_Country where CountryId=@id ");
            IDbParameters	dbParameters =AdoTemplate.CreateDbParameters();
		    dbParameters.Add("id",SqlDbType.Int).Value =id;
            DBHelper.RebuildParameter(dbParameters);
		    int rows = AdoTemplate.ExecuteNonQuery(CommandType.Text,strSql.ToString(),dbParameters);
		    if (rows == 0)
		    {
			    throw (new BusinessException("x0000006"));
		    }
        }

        public  TB_Country GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
		    // The id is written into the SQL text as a number rather than bound as a parameter.
		    strSql.Append(" select CountryId,CountryName,CountryDesc,Vesion+1 as Vesion,ClassName from TB_Country where CountryId= "+ id);
            var database=DBHelper.CreateDataBase("");
            var accessor = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) makes a missing row return null, while Single still throws if
            // more than one row matches.
            var result = accessor.Execute().DefaultIfEmpty(null).Single();
            return result;
        }

        public  void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // "1=2" is always false, so only rows matching strWhere are deleted; an empty strWhere
            // returns before any SQL runs.
            strSql.Append("delete TB_Country where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append( " or ("+ strWhere+")");
            }
            else
            {
                return;
            }
            // The affected row count is not checked, so matching no rows raises no exception.
            int rows = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }
    }
}
