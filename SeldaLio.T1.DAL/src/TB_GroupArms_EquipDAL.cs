/*
 * Reads and writes rows of TB_GroupArms_Equip through Spring's AdoTemplate and maps them to
 * TB_GroupArms_Equip models. Every read returns the stored Version plus one, and Update expects
 * that same incremented value in the model. A model passed to Update should therefore come from
 * GetList, GetModel or Add. Add and Update write the generated key and the new Version back onto
 * the model they were given. A missing result raises BusinessException x0000007, and a delete by
 * id that removes nothing raises x0000006.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Spring.Data.Common;
using Spring.Data.Core;
using SeldaLio.T1.Model;
using SeldaLio.T1.IDAL;
using SeldaLio.T1.Exception;
namespace SeldaLio.T1.DAL
{
    /// <summary>
    /// 数据访问类:[T:ERP]TB_GroupArms_EquipDAL
    /// </summary>
    public partial class TB_GroupArms_EquipDAL : AdoDaoSupport, ITB_GroupArms_EquipDAL
    {
        /// <summary>
        /// Static, so one Database instance is shared by every TB_GroupArms_EquipDAL object; it
        /// stays null until the getter first runs or the setter assigns it.
        /// </summary>
        private static Database _DatabaseModel = null;
        public Database DatabaseModel
        {
            get
            {                
               // Created lazily on the first read from DBHelper.CreateDataBase; after that the
               // same instance is returned until the setter replaces it.
               if (_DatabaseModel==null)
               {
                   _DatabaseModel = DBHelper.CreateDataBase("");
                   return _DatabaseModel;
               }               
               return _DatabaseModel;
            }
            set
            {
                _DatabaseModel = value;
            }
        }

        #region  BasicMethod

        /// <summary>
        /// 神将分组装备数据列表
        /// </summary>
        /// <param name="strLockStr">table lock 数据访问锁</param>
        /// <param name="strWhere">条件参数</param>
        /// <returns>实体列表集合</returns>
        public IList<TB_GroupArms_Equip> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // strLockStr is placed straight after the table name, before any where clause. Version
            // is read as the stored value plus one, the value that Update later compares against.
            strSql.Append(" select GAEId,GAIId,EIId,Version+1 as Version from TB_GroupArms_Equip " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is raw SQL text added after "where"; a null or empty condition returns
                // every row.
                strSql.Append(" where " + strWhere);
            }            
             DataAccessor<TB_GroupArms_Equip> dataAccessor = GetDataAccessor(strSql);
            // Runs the query and turns the whole result into a list; no matching rows gives an
            // empty list.
            List<TB_GroupArms_Equip> objectlist = dataAccessor.Execute().ToList();
            return objectlist;
        }
        
	    /// <summary>
	    /// 神将分组装备数据表添加
        /// </summary>
        /// <param name="model">增加后数据实体模型</param>
        /// <returns>增加后数据实体模型</returns>
	    public TB_GroupArms_Equip Add(TB_GroupArms_Equip model)
		{       

            string strColumns = "";
            string strValues = "";
            //GAIId,EIId,Version
            if (model.GAIId != null)
            {
                // Only non-null properties get a column and a value, so a null property leaves
                // that column out of the insert; each value goes in as its ToString text.
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "GAIId");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.GAIId.ToString());
            }

            if (model.EIId != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "EIId");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.EIId.ToString());
            }


			StringBuilder strSql=new StringBuilder();
			strSql.Append(" insert into TB_GroupArms_Equip (");
			strSql.Append(strColumns);
			strSql.Append(" )");
			strSql.Append(" values (" + strValues + ") ");

            // strReturn starts empty, so the first test always adds the identity column and the
            // second test takes the else branch. The resulting tail is " select @@Identity as ID ,
            // Version+1 as Version from TB_GroupArms_Equip where GAEId=(select @@Identity)", run
            // in the same batch as the insert.
            string strReturn = "";
            if (string.IsNullOrEmpty(strReturn))
            {
                strReturn += " select @@Identity as ID ";
            }

            if (string.IsNullOrEmpty(strReturn))
            {
                strReturn += " select Version+1 as Version";
            }
            else
            {
                strReturn += " ,  Version+1 as Version ";
            }

            if (!string.IsNullOrEmpty(strReturn.Trim()))
                strReturn += " from TB_GroupArms_Equip where GAEId=(select @@Identity)";

			strSql.Append(strReturn);


            // The select at the end of the batch fills the first table; ID and Version are read
            // from its first row.
            DataTable insertDataTable = base.AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString()).Tables[0];
			//继承后增加返回model字段数据处理
            if (insertDataTable == null)
            {
                throw new BusinessException("x0000007");
            }
            // The new key and the incremented Version are written onto the passed model, which is
            // then returned; a stored Version of n comes back as n+1.
            int outID = Convert.ToInt32(insertDataTable.Rows[0]["ID"]);
            model.GAEId = outID;
            int outVersion = Convert.ToInt32(insertDataTable.Rows[0]["Version"]);
            model.Version = outVersion;
			return model;
		}
        
		/// <summary>
		/// 神将分组装备数据表属性更新
		/// </summary>
        /// <param name="model">更新后数据实体模型</param>
        /// <returns>更新后数据实体模型</returns>
        public TB_GroupArms_Equip Update(TB_GroupArms_Equip model)
		{
            // As in Add, only non-null properties enter the set clause, each bound as an Int
            // parameter.
            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            string strSet = "";
            string strSql = "Update TB_GroupArms_Equip set ";

            if (model.GAIId != null)
            {
                strSet = DBHelper.BuildUpdateSql(strSet, "GAIId = @GAIId");
                parameters.Add("GAIId", SqlDbType.Int).Value = model.GAIId;
            }

            if (model.EIId != null)
            {
                strSet = DBHelper.BuildUpdateSql(strSet, "EIId = @EIId");
                parameters.Add("EIId", SqlDbType.Int).Value = model.EIId;
            }

            strSql = strSql + strSet;
            strSql = strSql + " where GAEId=@GAEId ";
            // Version check: the row is updated only if its stored Version plus one equals
            // model.Version, the value every read hands out. For example, a stored Version of 4
            // matches a model holding 5.
            strSql = strSql + "    and Version+1= " + model.Version;            
			// When no row matched, @@ROWCOUNT is 0, so no select runs, no value comes back and
			// x0000007 is thrown. Otherwise the row's Version+1 is the returned scalar.
			strSql = strSql + @" if @@ROWCOUNT > 0 select Version+1 as Version from TB_GroupArms_Equip where GAEId=@GAEId";
            parameters.Add("GAEId", SqlDbType.Int).Value = model.GAEId;

            //解决日期空值问题
            DBHelper.RebuildParameter(parameters);
            object returnValue = base.AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(),parameters);
            if (returnValue == null)
            {
                throw new BusinessException("x0000007");
            }
            int outVersion = Convert.ToInt32(returnValue);
            model.Version = outVersion;
            return model;
		}
        
		/// <summary>
		/// 神将分组装备数据表删除
		/// </summary>
        /// <param name="id">数据实主键id</param>
		public void DeleteById(long id)
		{                	
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete TB_GroupArms_Equip where GAEId=@id ");            
            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            // The long id is bound as an Int parameter.
            parameters.Add("id", SqlDbType.Int).Value = id;

            //解决日期空值问题
            DBHelper.RebuildParameter(parameters);

            int rows = base.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(),parameters);
            // If no row was deleted, for example because the id is unknown, x0000006 is thrown.
            if (rows == 0)
            {
                throw new BusinessException("x0000006");
            }
		}
        
		/// <summary>
		/// 神将分组装备数据表获取实体
		/// </summary>
        /// <param name="id">数据实主键id</param>
        /// <returns>数据实体模型</returns>
		public TB_GroupArms_Equip GetModel(long id)
		{			
			StringBuilder strSql=new StringBuilder();
            // The id goes into the SQL text as a number; GAEId is the key, so at most one row is
            // expected.
            strSql.Append(" select GAEId,GAIId,EIId,Version+1 as Version from TB_GroupArms_Equip where GAEId= " + id);			
			
            
			Database database = DBHelper.CreateDataBase("");            
			DataAccessor<TB_GroupArms_Equip> dataAccessor = GetDataAccessor(strSql);
			// DefaultIfEmpty(null).Single() returns null when nothing matches and the model when
			// one row matches; more than one row makes Single throw.
			TB_GroupArms_Equip model=dataAccessor.Execute().DefaultIfEmpty(null).Single();
			return model;           
		}
        
		/// <summary>
		/// 神将分组装备数据表根据查询条件批量删除
		/// </summary>
        /// <param name="strWhere">删除查询条件</param>
		public void DeleteByWhere(string strWhere)
		{            
            StringBuilder strSql = new StringBuilder();
            // 1=2 is never true, so only rows that satisfy the OR-ed condition are deleted.
            strSql.Append("delete TB_GroupArms_Equip where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty condition returns without running any SQL, so nothing is
                // deleted.
                return;
            }

            // The affected row count is not checked here, so deleting zero rows raises nothing.
            int rows = base.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        
		}

		#endregion  BasicMethod
    }
}
