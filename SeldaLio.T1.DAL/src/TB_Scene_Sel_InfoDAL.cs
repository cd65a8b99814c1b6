/*
 * Reads, inserts, updates and deletes TB_Scene_Sel_Info rows by building SQL text and running it
 * through the inherited AdoTemplate. Add and Update write only the model's non-null properties,
 * each bound as a named parameter. Each then queries back values the database produced and stores
 * them on the passed model. Every read returns Version as the stored value plus one, and Update
 * changes a row only when that same expression equals the model's Version, so a model must come
 * from GetList, GetModel, Add or an earlier Update before it is updated. A null insert result, a
 * missed update and a delete by id that removes nothing raise BusinessException.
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
    //TB_Scene_Sel_Info 数据层。
    public partial class TB_Scene_Sel_InfoDAL : AdoDaoSupport,ITB_Scene_Sel_InfoDAL
    {

        #region 数据库连接
        /// <summary>
        /// Static, so one database object is shared by every instance of this class; the getter
        /// creates it on first read and the setter replaces it for all instances at once.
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

       #region GetList : TB_Scene_Sel_InfoList
       /// <summary>
       /// Returns matching rows as a list, or the whole table when strWhere is null or empty.
       /// strLockStr is placed verbatim between the table name and any where clause, and strWhere
       /// verbatim after "where", so each must be a valid SQL fragment or empty. Version is read as
       /// the stored value plus one, the form Update compares against.
       /// </summary>
       public IList<TB_Scene_Sel_Info> GetList(string strLockStr, string strWhere)
        {
		       StringBuilder strSql=new StringBuilder();
               strSql.Append(" select ID,SceneId,Coutent,NextID,Event,Url,KeyV,Version+1 as Version,ClassName from TB_Scene_Sel_Info "+ strLockStr);
               if (!string.IsNullOrEmpty(strWhere))
               {
                   strSql.Append(" where " + strWhere);
               }
               DataAccessor<TB_Scene_Sel_Info> template = this.GetDataAccessor(strSql);
               List<TB_Scene_Sel_Info> list =template.Execute().ToList();
               return list;
        }
        #endregion  Method

        #region Add : TB_Scene_Sel_InfoAdd
     	/// <summary>
     	/// Inserts one row built from the model's non-null properties and returns the same model
     	/// instance with ID, Version and ClassName filled from the stored row. Null properties are
     	/// left out of the insert, so their columns take the database default.
     	/// </summary>
     	public  TB_Scene_Sel_Info Add(TB_Scene_Sel_Info model)
		{
			
			string strColumn="";
            string strValue = "";
            StringBuilder strSql;
            IDbParameters parameter=this.AdoTemplate.CreateDbParameters();
                      
           // Each block appends a column name, a matching @ placeholder and a parameter of the
           // same name; the column and value lists pair by position, so both must grow in the same
           // order. Example: with only SceneId and Url set, strValue ends as "@SceneId,@Url".
           if (model.SceneId != null)
           {
               strColumn=DBHelper.BuildInsertColumnSql(strColumn, "SceneId");
               strValue = AppendInsertValue(strValue, "SceneId");
               parameter.Add("SceneId", SqlDbType.BigInt).Value = model.SceneId;
           }
           if (model.Coutent != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "Coutent");
               strValue = AppendInsertValue(strValue, "Coutent");
               parameter.Add("Coutent", SqlDbType.VarChar).Value = model.Coutent;
           }
           if (model.NextID != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "NextID");
               strValue = AppendInsertValue(strValue, "NextID");
               parameter.Add("NextID", SqlDbType.BigInt).Value = model.NextID;
           }
           if (model.Event != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "Event");
               strValue = AppendInsertValue(strValue, "Event");
               parameter.Add("Event", SqlDbType.NChar).Value = model.Event;
           }
           if (model.Url != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "Url");
               strValue = AppendInsertValue(strValue, "Url");
               parameter.Add("Url", SqlDbType.VarChar).Value = model.Url;
           }
           if (model.KeyV != null)
           {
               strColumn = DBHelper.BuildInsertColumnSql(strColumn, "KeyV");
               strValue = AppendInsertValue(strValue, "KeyV");
               parameter.Add("KeyV", SqlDbType.VarChar).Value = model.KeyV;
           }
			strSql=new StringBuilder();
			strSql.Append(" insert into TB_Scene_Sel_Info (");
            strSql.Append(strColumn);
			strSql.Append(" )");
            strSql.Append(" values (" + strValue + ") ");
            // sqlReturn starts empty, so this branch always runs and the next two always take
            // their else arms, giving "select @@Identity as ID , Version+1 as Version , ClassName
            // as ClassName".
            string sqlReturn = "";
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
            // Reads back the row whose ID equals the identity just generated; Version and
            // ClassName are never in the insert list, so this is how their database-assigned
            // values reach the model.
            if (!string.IsNullOrEmpty(sqlReturn.Trim()))
                sqlReturn += " from TB_Scene_Sel_Info where ID=(select @@Identity)";
            strSql.Append(sqlReturn);

            DBHelper.RebuildParameter(parameter);
            // The insert and the trailing select run as one batch; Tables[0] holds the select's
            // result because the insert returns no result set.
            DataTable dt = this.AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), parameter).Tables[0];
            if (dt == null)
            {
                throw new BusinessException("x0000007");
            }

           // Takes the first row; the identity is converted to Int32 before being stored as ID.
           int ID = Convert.ToInt32(dt.Rows[0]["ID"]);
           model.ID = ID;
             int Version = Convert.ToInt32(dt.Rows[0]["Version"]);
             model.Version = Convert.ToInt32(Version);
             string ClassName = Convert.ToString(dt.Rows[0]["ClassName"]);
             model.ClassName = ClassName;

			 return model;
        }
        #endregion  Method

        #region Update : TB_Scene_Sel_Info
		/// <summary>
		/// Writes the model's non-null properties to the row with its ID and returns the model with
		/// Version refreshed; null properties are not written, so their stored values stay.
		/// </summary>
		public TB_Scene_Sel_Info Update(TB_Scene_Sel_Info model)
		{
            
			IDbParameters parameter=this.AdoTemplate.CreateDbParameters();
            string strColumn = "";
            string strSql = "Update TB_Scene_Sel_Info set ";
            
            
            object obj;
           if (model.SceneId != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "SceneId = @SceneId");
               parameter.Add("SceneId", SqlDbType.BigInt).Value = model.SceneId;
           }
           if (model.Coutent != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "Coutent = @Coutent");
               parameter.Add("Coutent", SqlDbType.VarChar).Value = model.Coutent;
           }
           if (model.NextID != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "NextID = @NextID");
               parameter.Add("NextID", SqlDbType.BigInt).Value = model.NextID;
           }
           if (model.Event != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "Event = @Event");
               parameter.Add("Event", SqlDbType.NChar).Value = model.Event;
           }
           if (model.Url != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "Url = @Url");
               parameter.Add("Url", SqlDbType.VarChar).Value = model.Url;
           }
           if (model.KeyV != null)
           {
               strColumn=DBHelper.BuildUpdateSql(strColumn, "KeyV = @KeyV");
               parameter.Add("KeyV", SqlDbType.VarChar).Value = model.KeyV;
           }
			strSql=strSql+strColumn;
 			// Optimistic check: the row matches only when its stored Version plus one equals
 			// model.Version, the value reads return. Example: stored Version 4 is read as 5; an
 			// update carrying 5 matches, one still carrying 4 matches nothing.
 			strSql= strSql + " where ID=@ID    and Version+1= " + model.Version;
           // The select runs only when the update changed a row, so a missing ID or a stale
           // version leaves ExecuteScalar with null, which raises the exception below.
           strSql+=" if @@ROWCOUNT > 0 select Version+1 as Version from TB_Scene_Sel_Info where ID=@ID";
			// Binds @ID, used by both the update's and the read-back's where clause.
			parameter.Add("ID", SqlDbType.BigInt).Value = model.ID;
			DBHelper.RebuildParameter(parameter);
             obj = this.AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(), parameter);
            if (obj == null)
            {
                throw new BusinessException("x0000007");
            }
            
                int ceshi = Convert.ToInt32(obj);
                model.Version = Convert.ToInt32(ceshi);
			return model;
		}
		#endregion  Method

        #region Delete : TB_Scene_Sel_Info
		/// <summary>
		/// Deletes by primary key; zero affected rows means no row had that id, reported as
		/// BusinessException.
		/// </summary>
		public void DeleteById(Int64 id)
		{

			StringBuilder strSql= new StringBuilder();
 			strSql.Append("delete TB_Scene_Sel_Info where ID=@id ");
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

        #region GetModel : TB_Scene_Sel_Info
     	/// <summary>
     	/// id is written into the text as a number. DefaultIfEmpty(null) makes Single return null
     	/// when no row matches, while more than one matching row makes Single throw.
     	/// </summary>
     	public TB_Scene_Sel_Info GetModel(Int64 id)
		{
		    StringBuilder strSql=new StringBuilder();
            strSql.Append(" select ID,SceneId,Coutent,NextID,Event,Url,KeyV,Version+1 as Version,ClassName from TB_Scene_Sel_Info where ID= " + id);
            Database db = DBHelper.CreateDataBase("");
            DataAccessor<TB_Scene_Sel_Info> template = this.GetDataAccessor(strSql);
            TB_Scene_Sel_Info model = template.Execute().DefaultIfEmpty(null).Single<TB_Scene_Sel_Info>();
            return model;
		}
        #endregion  Method
		



		#region DeleteByWhere : TB_Scene_Sel_Info
		/// <summary>
		/// Null or empty strWhere returns before any SQL is built, so a missing filter never
		/// deletes the whole table.
		/// </summary>
		public  void DeleteByWhere(string strWhere)
		{
			if(string.IsNullOrEmpty(strWhere))
		    {
		        return;
		    }
			StringBuilder strSql= new StringBuilder();
            // 1=2 is always false, so only rows matching strWhere are deleted; the parentheses
            // keep any OR inside strWhere grouped as one condition. The affected-row count is not
            // checked, so matching nothing raises no error.
            strSql.Append("delete TB_Scene_Sel_Info where 1=2 ");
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
