/*
 * Reads, inserts, updates and deletes rows of TB_User_Prop, building SQL text from the model's
 * non-null properties and running it through the Spring AdoTemplate or a data accessor. Every read
 * returns the Version column as Version+1. Update writes only when the stored Version+1 still
 * equals model.Version. Add and Update both return the model refreshed from the database: Add with
 * the new OPId, Version and ClassName, and Update with the current Version+1.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using SeldaLio.T1.Model;
using Spring.Data.Core;
using Spring.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using SeldaLio.T1.Exception;
namespace SeldaLio.T1.DAL
{
    /// <summary>
    /// TB_User_PropDAL数据访问DAL类
    /// </summary>
    public partial class TB_User_PropDAL : AdoDaoSupport, SeldaLio.T1.IDAL.ITB_User_PropDAL
    {
        #region 属性
		/// <summary>
		/// Static, so every instance of this DAL shares one Database object, created on first get
		/// and replaced for all instances by the setter.
		/// </summary>
		private static Database _DatabaseModel;
		/// <summary>
		/// 获取或设置 Database 实例化对象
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
		#endregion

		#region 方法
		/// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<TB_User_Prop> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
                // Version is read as Version+1, so a stored 4 reaches the model as 5, which is the
                // value Update compares against. strLockStr follows the table name, and strWhere
                // follows " where ", with null or empty returning all rows.
                strSql.Append(" select OPId,OPName,OPDesc,InstTableName,InstColName,Version+1 as Version,ClassName from TB_User_Prop "+strLockStr);
                    if (!string.IsNullOrEmpty(strWhere))
            {
                    strSql.Append(" where " + strWhere);
            }
            DataAccessor<TB_User_Prop> dataAccessor = GetDataAccessor(strSql);
            List<TB_User_Prop> List = dataAccessor.Execute().ToList();
            return List;
		}
				
	    /// <summary>
        /// 增加一条数据
        /// </summary>
        public TB_User_Prop Add(TB_User_Prop model)
        {
            // Only non-null properties become columns; OPId, Version and ClassName are never
            // inserted.
            string strClumnsInsert = "";
            string strClumnsValues = "";
            IDbParameters paras = this.AdoTemplate.CreateDbParameters();
				if (model.OPName != null)
				{
                    strClumnsInsert = DBHelper.BuildInsertColumnSql(strClumnsInsert, "OPName");
                    strClumnsValues = AppendInsertValueParameter(strClumnsValues, "OPName");
                    paras.Add("OPName", SqlDbType.NVarChar).Value = model.OPName;
				}
				if (model.OPDesc != null)
				{
                    strClumnsInsert = DBHelper.BuildInsertColumnSql(strClumnsInsert, "OPDesc");
                    strClumnsValues = AppendInsertValueParameter(strClumnsValues, "OPDesc");
                    // OPDesc is bound as NText, while the other text columns are bound as
                    // NVarChar.
                    paras.Add("OPDesc", SqlDbType.NText).Value = model.OPDesc;
				}
				if (model.InstTableName != null)
				{
                    strClumnsInsert = DBHelper.BuildInsertColumnSql(strClumnsInsert, "InstTableName");
                    strClumnsValues = AppendInsertValueParameter(strClumnsValues, "InstTableName");
                    paras.Add("InstTableName", SqlDbType.NVarChar).Value = model.InstTableName;
				}
				if (model.InstColName != null)
				{
                    strClumnsInsert = DBHelper.BuildInsertColumnSql(strClumnsInsert, "InstColName");
                    strClumnsValues = AppendInsertValueParameter(strClumnsValues, "InstColName");
                    paras.Add("InstColName", SqlDbType.NVarChar).Value = model.InstColName;
				}
            DBHelper.RebuildParameter(paras);
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_User_Prop (");
            strSql.Append(strClumnsInsert);
            strSql.Append(" )");
            strSql.Append(" values (" + strClumnsValues + ") ");
            #region 取出自增ID
            // Always produces " select @@Identity as ID  ,  Version+1 as Version  , ClassName as
            // ClassName from TB_User_Prop where OPId=(select @@Identity)", so the row just
            // inserted is read back in the same batch.
            string fields = "";
                  			if (string.IsNullOrEmpty(fields)) 
                fields += " select @@Identity as ID ";
            if (string.IsNullOrEmpty(fields)) 
                fields += " select Version+1 as Version";
                else 
               fields += " ,  Version+1 as Version ";
                              			if (string.IsNullOrEmpty(fields)) 
                fields += " select ClassName as ClassName";
                            else 
               fields += " , ClassName as ClassName";
               				            if (fields.Trim() != "") fields += @" from TB_User_Prop where OPId=(select @@Identity)";
            strSql.Append(fields);
			#endregion
            DataTable dt= this.AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), paras).Tables[0];
			if(dt == null)
            {
                throw new BusinessException("x0000007");
            }

			// The model leaves with the new OPId and with Version already shifted by one, in the
			// form Update expects.
			model.OPId = Convert.ToInt32(dt.Rows[0]["ID"]);			model.Version = Convert.ToInt32(dt.Rows[0]["Version"]);					model.ClassName = Convert.ToString(dt.Rows[0]["ClassName"]);			
		    return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_User_Prop Update(TB_User_Prop model)
        {
			IDbParameters paras = this.AdoTemplate.CreateDbParameters();            
            string strSqlValue = "";
            string strSql = "Update TB_User_Prop set ";       
				if (model.OPName != null)
				{
					strSqlValue = DBHelper.BuildUpdateSql(strSqlValue, "OPName = @OPName");
                    paras.Add("OPName", SqlDbType.NVarChar).Value = model.OPName;
				}
				if (model.OPDesc != null)
				{
					strSqlValue = DBHelper.BuildUpdateSql(strSqlValue, "OPDesc = @OPDesc");
                    paras.Add("OPDesc", SqlDbType.NText).Value = model.OPDesc;
				}
				if (model.InstTableName != null)
				{
					strSqlValue = DBHelper.BuildUpdateSql(strSqlValue, "InstTableName = @InstTableName");
                    paras.Add("InstTableName", SqlDbType.NVarChar).Value = model.InstTableName;
				}
				if (model.InstColName != null)
				{
					strSqlValue = DBHelper.BuildUpdateSql(strSqlValue, "InstColName = @InstColName");
                    paras.Add("InstColName", SqlDbType.NVarChar).Value = model.InstColName;
				}
            strSql = strSql + strSqlValue;
			// With a stored Version of 4 and a model read as 5, Version+1 = 5 matches and the row
			// is updated. If the stored Version is 5 by then, 6 does not equal 5 and no row
			// changes.
			strSql = strSql+" where OPId=@OPId    and Version+1= "+model.Version;
			    // The batch returns Version+1 only when a row was updated. On a version mismatch
			    // or an unknown OPId, ExecuteScalar gets null and Update throws "x0000007".
			    strSql=strSql + " if @@ROWCOUNT > 0 select Version+1 as Version from TB_User_Prop where OPId=@OPId";
				paras.Add("OPId", SqlDbType.Int).Value = model.OPId;
			DBHelper.RebuildParameter(paras);

			object obj = this.AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(), paras);
			if (obj == null)
			{
				throw new BusinessException("x0000007");
			}
			// The returned value replaces model.Version, so an unchanged row can be updated again
			// with this model without reading it first.
			model.Version = Convert.ToInt32(obj);
            return model;
		}

		/// <summary>
        /// 按Id删除一条数据
        /// </summary>
        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // OPId is matched through the @id parameter.
            strSql.Append("delete TB_User_Prop where OPId=@id ");
			IDbParameters paras = this.AdoTemplate.CreateDbParameters();			
            paras.Add("id", SqlDbType.Int).Value = id;
			DBHelper.RebuildParameter(paras);
            int Counts = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), paras);
			if (Counts == 0)
			{
				// Raised when no row had that id.
				throw new BusinessException("x0000006");
			}
		}

		/// <summary>
        /// 按Id得到一个对象实体
        /// </summary>
        public TB_User_Prop GetModel(long id) {
            StringBuilder strSql = new StringBuilder();
            // id is a long, so the appended text is purely numeric; Version is shifted by one here
            // as in GetList.
            strSql.Append(@" select OPId,OPName,OPDesc,InstTableName,InstColName,Version+1 as Version,ClassName from TB_User_Prop where OPId= " + id);
            Database _DatabaseModel = DBHelper.CreateDataBase("");
            DataAccessor<TB_User_Prop> dataAccessor = GetDataAccessor(strSql);
            // Returns null when no row matches and throws when more than one row does.
            TB_User_Prop model =  dataAccessor.Execute().DefaultIfEmpty(null).Single();
            return model;
        }

        /// <summary>
        /// 按条件删除对应的数据
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // "where 1=2" alone matches nothing, so only rows satisfying the OR'd strWhere are
            // deleted, and an empty strWhere returns without running SQL.
            strSql.Append("delete TB_User_Prop where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                return;
            }
            // The count is discarded, so deleting nothing raises no error here.
            int Counts = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }

        private static string AppendInsertValueParameter(string strValues, string paramName)
        {
            return string.IsNullOrEmpty(strValues) ? "@" + paramName : strValues + ",@" + paramName;
        }
		#endregion
    }
}
