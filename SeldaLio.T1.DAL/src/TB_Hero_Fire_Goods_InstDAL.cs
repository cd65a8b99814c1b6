/*
 * Reads and writes rows of TB_Hero_Fire_Goods_Inst through Spring's AdoTemplate and maps them to
 * TB_Hero_Fire_Goods_Inst models. Reads return Version as the stored value plus one, and Update
 * matches the row against that value. A model passed to Update should therefore come from a read
 * or from Add. Add and Update write the new HFGIId and Version back onto the given model. An empty
 * result raises BusinessException x0000007, and a delete by id that removes nothing raises
 * x0000006.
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
    /// 数据访问类:TB_Hero_Fire_Goods_InstDAL
    /// </summary>
    public partial class TB_Hero_Fire_Goods_InstDAL : AdoDaoSupport, ITB_Hero_Fire_Goods_InstDAL
    {
        /// <summary>
        /// Static, so one Database instance is shared by all TB_Hero_Fire_Goods_InstDAL objects; it
        /// stays null until first read or set.
        /// </summary>
        private static Database _DatabaseModel = null;
        public Database DatabaseModel
        {
            get
            {                
               // Built lazily on the first read through DBHelper.CreateDataBase and reused
               // afterwards unless the setter replaces it.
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
        /// 父类雇佣批次产出装备表
        /// </summary>
        /// <param name="strLockStr">table lock 数据访问锁</param>
        /// <param name="strWhere">条件参数</param>
        /// <returns>实体表集合</returns>
        public IList<TB_Hero_Fire_Goods_Inst> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // strLockStr is placed right after the table name, before any where clause. Version is
            // returned as the stored value plus one for Update to check against.
            strSql.Append(" select HFGIId,HFGIGoodsId,HFGISort,Version+1 as Version from TB_Hero_Fire_Goods_Inst " + strLockStr);
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is raw SQL text; a null or empty value returns every row.
                strSql.Append(" where " + strWhere);
            }            
             DataAccessor<TB_Hero_Fire_Goods_Inst> dataAccessor = GetDataAccessor(strSql);
            // Executes the query and materializes all rows into a list; no rows gives an empty
            // list.
            List<TB_Hero_Fire_Goods_Inst> objectlist = dataAccessor.Execute().ToList();
            return objectlist;
        }
        
	    /// <summary>
	    /// 增加一条父类雇佣批次产出装备表
        /// </summary>
        /// <param name="model">父类雇佣批次产出装备表模型对象</param>
        /// <returns>添加后实体模型</returns>
	    public TB_Hero_Fire_Goods_Inst Add(TB_Hero_Fire_Goods_Inst model)
		{       

            string strColumns = "";
            string strValues = "";
            //HFGIGoodsId,HFGISort,Version
            if (model.HFGIGoodsId != null)
            {
                // Only non-null properties get a column and a value, written as their ToString
                // text, so a null property is left out of the insert.
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "HFGIGoodsId");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.HFGIGoodsId.ToString());
            }

            if (model.HFGISort != null)
            {
                strColumns = DBHelper.BuildInsertColumnSql(strColumns, "HFGISort");
                strValues = DBHelper.BuildInsertValueSql(strValues, model.HFGISort.ToString());
            }


			StringBuilder strSql=new StringBuilder();
			strSql.Append(" insert into TB_Hero_Fire_Goods_Inst (");
			strSql.Append(strColumns);
			strSql.Append(" )");
			strSql.Append(" values (" + strValues + ") ");

            // strReturn starts empty, so the identity column is always added and the second test
            // takes the else branch. The tail becomes " select @@Identity as ID ,  Version+1 as
            // Version from TB_Hero_Fire_Goods_Inst where HFGIId=(select @@Identity)", run in the
            // same batch as the insert.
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
                strReturn += " from TB_Hero_Fire_Goods_Inst where HFGIId=(select @@Identity)";

			strSql.Append(strReturn);


            // The trailing select fills the first table; ID and Version come from its first row.
            DataTable insertDataTable = base.AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString()).Tables[0];
			//继承后增加返回model字段数据处理
            if (insertDataTable == null)
            {
                throw new BusinessException("x0000007");
            }
            // The new key and the incremented Version (stored n returned as n+1) are written onto
            // the passed model, which is then returned.
            int outID = Convert.ToInt32(insertDataTable.Rows[0]["ID"]);
            model.HFGIId = outID;
            int outVersion = Convert.ToInt32(insertDataTable.Rows[0]["Version"]);
            model.Version = outVersion;
			return model;
		}
        
		/// <summary>
		/// 更新一条数据
		/// </summary>
        /// <param name="model">父类雇佣批次产出装备表模型对象</param>
        /// <returns>更新后实体模型</returns>
        public TB_Hero_Fire_Goods_Inst Update(TB_Hero_Fire_Goods_Inst model)
		{
            // Only non-null properties enter the set clause, each bound as an Int parameter.
            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            string strSet = "";
            string strSql = "Update TB_Hero_Fire_Goods_Inst set ";

            if (model.HFGIGoodsId != null)
            {
                strSet = DBHelper.BuildUpdateSql(strSet, "HFGIGoodsId = @HFGIGoodsId");
                parameters.Add("HFGIGoodsId", SqlDbType.Int).Value = model.HFGIGoodsId;
            }

            if (model.HFGISort != null)
            {
                strSet = DBHelper.BuildUpdateSql(strSet, "HFGISort = @HFGISort");
                parameters.Add("HFGISort", SqlDbType.Int).Value = model.HFGISort;
            }

            strSql = strSql + strSet;
            strSql = strSql + " where HFGIId=@HFGIId ";
            // Version check: the row is updated only when its stored Version plus one equals
            // model.Version. For example, a stored Version of 7 needs a model holding 8.
            strSql = strSql + "    and Version+1= " + model.Version;            
			// With no matching row, @@ROWCOUNT is 0, the select is skipped and no scalar returns,
			// which throws x0000007. Otherwise the row's Version+1 is returned.
			strSql = strSql + @" if @@ROWCOUNT > 0 select Version+1 as Version from TB_Hero_Fire_Goods_Inst where HFGIId=@HFGIId";
            parameters.Add("HFGIId", SqlDbType.Int).Value = model.HFGIId;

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
		/// 删除一条数据
		/// </summary>
		public void DeleteById(long id)
		{                	
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete TB_Hero_Fire_Goods_Inst where HFGIId=@id ");            
            IDbParameters parameters = AdoTemplate.CreateDbParameters();
            // The long id is bound as an Int parameter.
            parameters.Add("id", SqlDbType.Int).Value = id;

            //解决日期空值问题
            DBHelper.RebuildParameter(parameters);

            int rows = base.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(),parameters);
            // If no row was deleted, x0000006 is thrown.
            if (rows == 0)
            {
                throw new BusinessException("x0000006");
            }
		}
        
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TB_Hero_Fire_Goods_Inst GetModel(long id)
		{			
			StringBuilder strSql=new StringBuilder();
            // The id is written into the SQL as a number; HFGIId is the key, so one row or none is
            // expected.
            strSql.Append(" select HFGIId,HFGIGoodsId,HFGISort,Version+1 as Version from TB_Hero_Fire_Goods_Inst where HFGIId= " + id);			
			
            
			Database database = DBHelper.CreateDataBase("");            
			DataAccessor<TB_Hero_Fire_Goods_Inst> dataAccessor = GetDataAccessor(strSql);
			// DefaultIfEmpty(null).Single() returns null when nothing matches and the model when
			// one row matches; more than one row makes Single throw.
			TB_Hero_Fire_Goods_Inst model=dataAccessor.Execute().DefaultIfEmpty(null).Single();
			return model;           
		}
        
		/// <summary>
		/// 批量删除一批数据
		/// </summary>
		public void DeleteByWhere(string strWhere)
		{            
            StringBuilder strSql = new StringBuilder();
            // 1=2 is never true, so only rows matching the OR-ed condition are deleted.
            strSql.Append("delete TB_Hero_Fire_Goods_Inst where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty condition returns without running SQL, so nothing is deleted.
                return;
            }

            // The affected row count is not checked, so deleting zero rows raises nothing.
            int rows = base.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        
		}

		#endregion  BasicMethod
    }
}
