/*
 * Reads and writes rows of TB_HeroAttributeRecruit through Spring's AdoTemplate and maps them to
 * TB_HeroAttributeRecruit models. Every read hands out Version as the stored value plus one, and
 * Update uses that value for its version check. A model passed to Update should therefore first be
 * read, or returned by Add. Add and Update write the generated HACId and the new Version back onto
 * the passed model. An empty result raises BusinessException x0000007, and a delete by id that
 * removes no row raises x0000006.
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
    /// 数据访问类:[T:ERP]TB_HeroAttributeRecruitDAL
    /// </summary>
    public partial class TB_HeroAttributeRecruitDAL : AdoDaoSupport, ITB_HeroAttributeRecruitDAL
    {
        /// <summary>
        /// Static, so all TB_HeroAttributeRecruitDAL objects share one Database instance; it is
        /// null until the getter first runs or the setter assigns it.
        /// </summary>
        private static Database _DatabaseModel = null;
        public Database DatabaseModel
        {
            get
            {                
               // On the first read the instance is created from DBHelper.CreateDataBase and kept;
               // later reads return the kept instance unless the setter replaced it.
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
        /// 阿拉丁神灯酬谢随从属性取值范围数据列表
        /// </summary>
        /// <param name="strLockStr">table lock 数据访问锁</param>
        /// <param name="strWhere">条件参数</param>
        /// <returns>实体列表集合</returns>
        public IList<TB_HeroAttributeRecruit> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // strLockStr follows the table name directly, ahead of any where clause. Version is
            // read as the stored value plus one, which Update later expects back in the model.
            strSql.Append(" select HACId,HAID,HAMinValue,HAMaxValue,HACRecruitMin,HACRecruitMax,Version+1 as Version from TB_HeroAttributeRecruit " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is raw SQL appended after "where"; when it is null or empty, the whole
                // table is returned.
                strSql.Append(" where " + strWhere);
            }            
             DataAccessor<TB_HeroAttributeRecruit> dataAccessor = GetDataAccessor(strSql);
            // Runs the query and builds the complete list; no rows gives an empty list, not null.
            List<TB_HeroAttributeRecruit> objectlist = dataAccessor.Execute().ToList();
            return objectlist;
        }
        
	    /// <summary>
	    /// 阿拉丁神灯酬谢随从属性取值范围数据表添加
        /// </summary>
        /// <param name="model">增加后数据实体模型</param>
        /// <returns>增加后数据实体模型</returns>
	    public TB_HeroAttributeRecruit Add(TB_HeroAttributeRecruit model)
		{       

            string strColumns = "";
            string strValues = "";
            //HAID,HAMinValue,HAMaxValue,HACRecruitMin,HACRecruitMax,Version
            if (model.HAID != null)
            {
                // Each of the five properties is added only when non-null, so null properties are
                // left out of the insert. Values are written as their ToString text through the
                // DBHelper builders.
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "HAID");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.HAID.ToString());
            }

            if (model.HAMinValue != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "HAMinValue");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.HAMinValue.ToString());
            }

            if (model.HAMaxValue != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "HAMaxValue");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.HAMaxValue.ToString());
            }

            if (model.HACRecruitMin != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "HACRecruitMin");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.HACRecruitMin.ToString());
            }

            if (model.HACRecruitMax != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "HACRecruitMax");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.HACRecruitMax.ToString());
            }


			StringBuilder strSql=new StringBuilder();
			strSql.Append(" insert into TB_HeroAttributeRecruit (");
			strSql.Append(strColumns);
			strSql.Append(" )");
			strSql.Append(" values (" + strValues + ") ");

            // strReturn starts empty, so only the if branch runs. The tail becomes " select HACId,
            // Version+1 as Version from TB_HeroAttributeRecruit where HACId=(select @@Identity)",
            // which reads back the inserted row in the same batch.
            string strReturn = "";

            if (string.IsNullOrEmpty(strReturn))
            {
                strReturn += " select HACId, Version+1 as Version";
            }
            else
            {
                strReturn += " ,  Version+1 as Version ";
            }

            if (!string.IsNullOrEmpty(strReturn.Trim()))
                strReturn += " from TB_HeroAttributeRecruit where HACId=(select @@Identity)";

			strSql.Append(strReturn);


            // The trailing select fills the first table of the data set; its first row holds HACId
            // and Version.
            DataTable insertDataTable = base.AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString()).Tables[0];
			//继承后增加返回model字段数据处理
            if (insertDataTable == null)
            {
                throw new BusinessException("x0000007");
            }
            // Version comes back already incremented, so a stored Version of n is set on the model
            // as n+1.
            int outVersion = Convert.ToInt32(insertDataTable.Rows[0]["Version"]);
            // The key is read from the HACId column itself rather than from an ID alias.
            model.HACId = Convert.ToInt32(insertDataTable.Rows[0]["HACId"]);
            model.Version = outVersion;
			return model;
		}
        
		/// <summary>
		/// 阿拉丁神灯酬谢随从属性取值范围数据表属性更新
		/// </summary>
        /// <param name="model">更新后数据实体模型</param>
        /// <returns>更新后数据实体模型</returns>
        public TB_HeroAttributeRecruit Update(TB_HeroAttributeRecruit model)
		{
            // Only non-null properties enter the set clause, each bound as an Int parameter; HACId
            // is added last for the where clause.
            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            string strSet = "";
            string strSql = "Update TB_HeroAttributeRecruit set ";

            if (model.HAID != null)
            {
                strSet = DBHelper.BuildUpdateSql(strSet, "HAID = @HAID");
                parameters.Add("HAID", SqlDbType.Int).Value = model.HAID;
            }

            if (model.HAMinValue != null)
            {
                strSet = DBHelper.BuildUpdateSql(strSet, "HAMinValue = @HAMinValue");
                parameters.Add("HAMinValue", SqlDbType.Int).Value = model.HAMinValue;
            }

            if (model.HAMaxValue != null)
            {
                strSet = DBHelper.BuildUpdateSql(strSet, "HAMaxValue = @HAMaxValue");
                parameters.Add("HAMaxValue", SqlDbType.Int).Value = model.HAMaxValue;
            }

            if (model.HACRecruitMin != null)
            {
                strSet = DBHelper.BuildUpdateSql(strSet, "HACRecruitMin = @HACRecruitMin");
                parameters.Add("HACRecruitMin", SqlDbType.Int).Value = model.HACRecruitMin;
            }

            if (model.HACRecruitMax != null)
            {
                strSet = DBHelper.BuildUpdateSql(strSet, "HACRecruitMax = @HACRecruitMax");
                parameters.Add("HACRecruitMax", SqlDbType.Int).Value = model.HACRecruitMax;
            }

            strSql = strSql + strSet;
            strSql = strSql + " where HACId=@HACId ";
            // Version check: the update applies only when the stored Version plus one equals
            // model.Version. For example, a model read from a row with Version 2 holds 3 and
            // matches.
            strSql = strSql + "    and Version+1= " + model.Version;            
			// If nothing matched, @@ROWCOUNT is 0, the select is skipped and no scalar comes back,
			// which leads to x0000007. Otherwise the row's Version+1 is returned.
			strSql = strSql + @" if @@ROWCOUNT > 0 select Version+1 as Version from TB_HeroAttributeRecruit where HACId=@HACId";
            parameters.Add("HACId", SqlDbType.Int).Value = model.HACId;

            //解决日期空值问题
            DBHelper.RebuildParameter(parameters);
            object returnValue = base.AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(),parameters);
            if (returnValue == null)
            {
                throw new BusinessException("x0000007");
            }
            int outVersion = Convert.ToInt32(returnValue);
            // The model is updated in place with the new Version and returned, so it can be passed
            // to Update again.
            model.Version = outVersion;
            return model;
		}
        
		/// <summary>
		/// 阿拉丁神灯酬谢随从属性取值范围数据表删除
		/// </summary>
        /// <param name="id">数据实主键id</param>
		public void DeleteById(long id)
		{                	
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete TB_HeroAttributeRecruit where HACId=@id ");            
            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            // The long id is bound as an Int parameter.
            parameters.Add("id", SqlDbType.Int).Value = id;

            //解决日期空值问题
            DBHelper.RebuildParameter(parameters);

            int rows = base.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(),parameters);
            // A delete that removes no row, such as one for an unknown id, raises x0000006.
            if (rows == 0)
            {
                throw new BusinessException("x0000006");
            }
		}
        
		/// <summary>
		/// 阿拉丁神灯酬谢随从属性取值范围数据表获取实体
		/// </summary>
        /// <param name="id">数据实主键id</param>
        /// <returns>数据实体模型</returns>
		public TB_HeroAttributeRecruit GetModel(long id)
		{			
			StringBuilder strSql=new StringBuilder();
            // The id is concatenated into the SQL as a number; HACId is the key, so one row or
            // none is expected.
            strSql.Append(" select HACId,HAID,HAMinValue,HAMaxValue,HACRecruitMin,HACRecruitMax,Version+1 as Version from TB_HeroAttributeRecruit where HACId= " + id);			
			
            
			Database database = DBHelper.CreateDataBase("");            
			DataAccessor<TB_HeroAttributeRecruit> dataAccessor = GetDataAccessor(strSql);
			// DefaultIfEmpty(null).Single() gives null when there is no match and the model when
			// there is one; more than one row makes Single throw.
			TB_HeroAttributeRecruit model=dataAccessor.Execute().DefaultIfEmpty(null).Single();
			return model;           
		}
        
		/// <summary>
		/// 阿拉丁神灯酬谢随从属性取值范围数据表根据查询条件批量删除
		/// </summary>
        /// <param name="strWhere">删除查询条件</param>
		public void DeleteByWhere(string strWhere)
		{            
            StringBuilder strSql = new StringBuilder();
            // 1=2 is always false, so the delete reaches only rows matching the OR-ed condition.
            strSql.Append("delete TB_HeroAttributeRecruit where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // An empty or null condition returns before any SQL runs, so nothing is deleted.
                return;
            }

            // The row count is not examined here, so deleting zero rows raises no error.
            int rows = base.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        
		}

		#endregion  BasicMethod
    }
}
