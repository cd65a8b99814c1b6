/*
 * Reads, inserts, updates and deletes rows of TB_Append_Game_References. It builds the SQL text at
 * run time and runs it through the Spring AdoTemplate or a data accessor. Insert and update send
 * only the model properties that are not null, each bound to a named parameter that has the same
 * name as its column. Add returns the model filled with the new AGRId and the stored ClassName,
 * which it reads with a select sent in the same batch as the insert. Update and DeleteById raise
 * BusinessException "x0000006" when no row is affected.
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
    /// TB_Append_Game_ReferencesDAL数据访问DAL类
    /// </summary>
    public partial class TB_Append_Game_ReferencesDAL : AdoDaoSupport, SeldaLio.T1.IDAL.ITB_Append_Game_ReferencesDAL
    {
        #region 属性
		/// <summary>
		/// Static, so one Database object is shared by every instance of this DAL. The getter
		/// creates it on first use through DBHelper.CreateDataBase, and the setter replaces it for
		/// all instances.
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
        public IList<TB_Append_Game_References> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
                // strLockStr is appended as it is, right after the table name and before any where
                // clause; pass an empty string to add nothing there.
                strSql.Append(" select AGRId,CountryId,AGId,AGRPositionX,AGRPositionY,AGRDes,ClassName from TB_Append_Game_References "+strLockStr);
                    // strWhere is appended after " where " as raw SQL, so it must not contain that
                    // keyword itself; null or empty returns every row.
                    if (!string.IsNullOrEmpty(strWhere))
            {
                    strSql.Append(" where " + strWhere);
            }
            DataAccessor<TB_Append_Game_References> dataAccessor = GetDataAccessor(strSql);
            List<TB_Append_Game_References> List = dataAccessor.Execute().ToList();
            return List;
		}
				
	    /// <summary>
        /// 增加一条数据
        /// </summary>
        public TB_Append_Game_References Add(TB_Append_Game_References model)
        {
            // Only non-null properties are added. A model with just CountryId and AGId set gives
            // the value list "@CountryId,@AGId", with the matching columns from
            // DBHelper.BuildInsertColumnSql. AGRId is never inserted.
            string strClumnsInsert = "";
            string strClumnsValues = "";
            IDbParameters paras = this.AdoTemplate.CreateDbParameters();
				if (model.CountryId != null)
				{
                    strClumnsInsert = DBHelper.BuildInsertColumnSql(strClumnsInsert, "CountryId");
                    strClumnsValues = AppendInsertValueParameter(strClumnsValues, "CountryId");
                    paras.Add("CountryId", SqlDbType.Int).Value = model.CountryId;
				}
				if (model.AGId != null)
				{
                    strClumnsInsert = DBHelper.BuildInsertColumnSql(strClumnsInsert, "AGId");
                    strClumnsValues = AppendInsertValueParameter(strClumnsValues, "AGId");
                    paras.Add("AGId", SqlDbType.Int).Value = model.AGId;
				}
				if (model.AGRPositionX != null)
				{
                    strClumnsInsert = DBHelper.BuildInsertColumnSql(strClumnsInsert, "AGRPositionX");
                    strClumnsValues = AppendInsertValueParameter(strClumnsValues, "AGRPositionX");
                    paras.Add("AGRPositionX", SqlDbType.Int).Value = model.AGRPositionX;
				}
				if (model.AGRPositionY != null)
				{
                    strClumnsInsert = DBHelper.BuildInsertColumnSql(strClumnsInsert, "AGRPositionY");
                    strClumnsValues = AppendInsertValueParameter(strClumnsValues, "AGRPositionY");
                    paras.Add("AGRPositionY", SqlDbType.Int).Value = model.AGRPositionY;
				}
				if (model.AGRDes != null)
				{
                    strClumnsInsert = DBHelper.BuildInsertColumnSql(strClumnsInsert, "AGRDes");
                    strClumnsValues = AppendInsertValueParameter(strClumnsValues, "AGRDes");
                    paras.Add("AGRDes", SqlDbType.NVarChar).Value = model.AGRDes;
				}
            // Called after every parameter has been added and before the command runs.
            DBHelper.RebuildParameter(paras);
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Append_Game_References (");
            strSql.Append(strClumnsInsert);
            strSql.Append(" )");
            strSql.Append(" values (" + strClumnsValues + ") ");
            #region 取出自增ID
            // The conditions here always come out the same way, because fields starts empty. The
            // result is " select @@Identity as ID  , ClassName as ClassName from
            // TB_Append_Game_References where AGRId=(select @@Identity)", which runs in the same
            // batch right after the insert and reads back the new row.
            string fields = "";
                  			if (string.IsNullOrEmpty(fields)) 
                fields += " select @@Identity as ID ";
                            			if (string.IsNullOrEmpty(fields)) 
                fields += " select ClassName as ClassName";
                            else 
               fields += " , ClassName as ClassName";
               				            if (fields.Trim() != "") fields += @" from TB_Append_Game_References where AGRId=(select @@Identity)";
            strSql.Append(fields);
			#endregion
            // The insert returns no result set, so Tables[0] holds the rows of the trailing
            // select.
            DataTable dt= this.AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), paras).Tables[0];
			if(dt == null)
            {
                throw new BusinessException("x0000007");
            }

						// Rows[0] relies on the select having found the new row. ID becomes AGRId,
						// and ClassName, which Add never writes, is taken from the stored row.
						model.AGRId = Convert.ToInt32(dt.Rows[0]["ID"]);					model.ClassName = Convert.ToString(dt.Rows[0]["ClassName"]);			
		    return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_Append_Game_References Update(TB_Append_Game_References model)
        {
			// As in Add, only non-null properties enter the SET list, while AGRId is always bound
			// and used only in the where clause. A model with only AGRPositionX set changes just
			// that column of the row with its AGRId.
			IDbParameters paras = this.AdoTemplate.CreateDbParameters();            
            string strSqlValue = "";
            string strSql = "Update TB_Append_Game_References set ";       
				if (model.CountryId != null)
				{
					strSqlValue = DBHelper.BuildUpdateSql(strSqlValue, "CountryId = @CountryId");
                    paras.Add("CountryId", SqlDbType.Int).Value = model.CountryId;
				}
				if (model.AGId != null)
				{
					strSqlValue = DBHelper.BuildUpdateSql(strSqlValue, "AGId = @AGId");
                    paras.Add("AGId", SqlDbType.Int).Value = model.AGId;
				}
				if (model.AGRPositionX != null)
				{
					strSqlValue = DBHelper.BuildUpdateSql(strSqlValue, "AGRPositionX = @AGRPositionX");
                    paras.Add("AGRPositionX", SqlDbType.Int).Value = model.AGRPositionX;
				}
				if (model.AGRPositionY != null)
				{
					strSqlValue = DBHelper.BuildUpdateSql(strSqlValue, "AGRPositionY = @AGRPositionY");
                    paras.Add("AGRPositionY", SqlDbType.Int).Value = model.AGRPositionY;
				}
				if (model.AGRDes != null)
				{
					strSqlValue = DBHelper.BuildUpdateSql(strSqlValue, "AGRDes = @AGRDes");
                    paras.Add("AGRDes", SqlDbType.NVarChar).Value = model.AGRDes;
				}
            strSql = strSql + strSqlValue;
			strSql = strSql + " where AGRId=@AGRId  ";
				paras.Add("AGRId", SqlDbType.Int).Value = model.AGRId;
			DBHelper.RebuildParameter(paras);

			int Counts = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql, paras);
			// Zero affected rows means no row had that AGRId.
			if (Counts == 0)
			{
				throw new BusinessException("x0000006");
			}	
            return model;
		}

		/// <summary>
        /// 按Id删除一条数据
        /// </summary>
        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // AGRId is matched through the @id parameter.
            strSql.Append("delete TB_Append_Game_References where AGRId=@id ");
			IDbParameters paras = this.AdoTemplate.CreateDbParameters();			
            paras.Add("id", SqlDbType.Int).Value = id;
			DBHelper.RebuildParameter(paras);
            int Counts = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), paras);
			// Raised when no row had that id.
			if (Counts == 0)
			{
				throw new BusinessException("x0000006");
			}
		}

		/// <summary>
        /// 按Id得到一个对象实体
        /// </summary>
        public TB_Append_Game_References GetModel(long id) {
            StringBuilder strSql = new StringBuilder();
            // id is a long, so the text appended here holds only digits and possibly a minus sign.
            strSql.Append(@" select AGRId,CountryId,AGId,AGRPositionX,AGRPositionY,AGRDes,ClassName from TB_Append_Game_References where AGRId= " + id);
            Database _DatabaseModel = DBHelper.CreateDataBase("");
            DataAccessor<TB_Append_Game_References> dataAccessor = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) turns an empty result into a null return instead of an
            // exception. Single still throws if more than one row matches.
            TB_Append_Game_References model =  dataAccessor.Execute().DefaultIfEmpty(null).Single();
            return model;
        }

        /// <summary>
        /// 按条件删除对应的数据
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // "where 1=2" matches nothing, so rows are removed only through the OR'd strWhere; for
            // example, "CountryId=3" deletes only the rows with CountryId 3. An empty strWhere
            // returns before any SQL runs.
            strSql.Append("delete TB_Append_Game_References where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                return;
            }
            // The deleted-row count is not checked, so a filter that matches nothing raises no
            // error here, unlike DeleteById.
            int Counts = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }

        private static string AppendInsertValueParameter(string strValues, string paramName)
        {
            return string.IsNullOrEmpty(strValues) ? "@" + paramName : strValues + ",@" + paramName;
        }
		#endregion
    }
}
