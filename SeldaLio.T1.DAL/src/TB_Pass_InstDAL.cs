/*
 * Reads and writes rows of the TB_Pass_Inst table through Spring's AdoTemplate, building each SQL
 * statement as text. Add and Update include only the model fields that are non-null, and each such
 * field gets a matching named parameter. The queries put caller-supplied filter text straight into
 * the SQL. Add and Update pass their parameters through DBHelper.RebuildParameter before running.
 * Update and DeleteById raise BusinessException "x0000006" when no row was affected.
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
    /// TB_Pass_InstDAL数据访问DAL类
    /// </summary>
    public partial class TB_Pass_InstDAL : AdoDaoSupport, SeldaLio.T1.IDAL.ITB_Pass_InstDAL
    {
        #region 属性
		/// <summary>
		/// Static, so one instance is shared by every TB_Pass_Inst instance and any value set
		/// through the property replaces it for all of them.
		/// </summary>
		private static Database _DatabaseModel;
		/// <summary>
		/// 获取或设置 Database 实例化对象
		/// </summary>
		public Database DatabaseModel
		{
			get
			{
				// Created lazily on the first read, using DBHelper.CreateDataBase with an empty
				// name.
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
        public IList<TB_Pass_Inst> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
                // The returned Versioin is the stored value plus one. strLockStr is placed right
                // after the table name, before any where clause.
                strSql.Append(" select PIId,AGIId,PassId,PIState,Versioin+1 as Versioin,ClassName from TB_Pass_Inst "+strLockStr);
                    if (!string.IsNullOrEmpty(strWhere))
            {
                    // strWhere is used as raw SQL text; a null or empty value returns every row.
                    strSql.Append(" where " + strWhere);
            }
            DataAccessor<TB_Pass_Inst> dataAccessor = GetDataAccessor(strSql);
            List<TB_Pass_Inst> List = dataAccessor.Execute().ToList();
            return List;
		}
				
	    /// <summary>
        /// 增加一条数据
        /// </summary>
        public TB_Pass_Inst Add(TB_Pass_Inst model)
        {
            string strClumnsInsert = "";
            string strClumnsValues = "";
            IDbParameters paras = this.AdoTemplate.CreateDbParameters();
				// Only non-null fields become columns, so omitted columns take the table's
				// defaults. Example: AGIId=5 and PIState set but PassId null gives the values list
				// "@AGIId,@PIState".
				if (model.AGIId != null)
				{
                    strClumnsInsert = DBHelper.BuildInsertColumnSql(strClumnsInsert, "AGIId");
                    strClumnsValues = AppendInsertValueParameter(strClumnsValues, "AGIId");
                    paras.Add("AGIId", SqlDbType.BigInt).Value = model.AGIId;
				}
				if (model.PassId != null)
				{
                    strClumnsInsert = DBHelper.BuildInsertColumnSql(strClumnsInsert, "PassId");
                    strClumnsValues = AppendInsertValueParameter(strClumnsValues, "PassId");
                    paras.Add("PassId", SqlDbType.NVarChar).Value = model.PassId;
				}
				if (model.PIState != null)
				{
                    strClumnsInsert = DBHelper.BuildInsertColumnSql(strClumnsInsert, "PIState");
                    strClumnsValues = AppendInsertValueParameter(strClumnsValues, "PIState");
                    paras.Add("PIState", SqlDbType.NChar).Value = model.PIState;
				}
            DBHelper.RebuildParameter(paras);
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" insert into TB_Pass_Inst (");
            strSql.Append(strClumnsInsert);
            strSql.Append(" )");
            strSql.Append(" values (" + strClumnsValues + ") ");
            #region 取出自增ID
            // fields starts empty, so the first test always adds the identity select and the
            // second always takes the comma branch. The appended tail is "select @@Identity as ID
            // , ClassName as ClassName from TB_Pass_Inst where PIId=(select @@Identity)". This
            // returns the new key and ClassName in the same batch as the insert.
            string fields = "";
                  			if (string.IsNullOrEmpty(fields)) 
                fields += " select @@Identity as ID ";
                            			if (string.IsNullOrEmpty(fields)) 
                fields += " select ClassName as ClassName";
                            else 
               fields += " , ClassName as ClassName";
               				            if (fields.Trim() != "") fields += @" from TB_Pass_Inst where PIId=(select @@Identity)";
            strSql.Append(fields);
			#endregion
            DataTable dt= this.AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), paras).Tables[0];
			if(dt == null)
            {
                throw new BusinessException("x0000007");
            }

						// Copies the generated key and the stored ClassName from the first result
						// row back onto the model, which is then returned.
						model.PIId = Convert.ToInt32(dt.Rows[0]["ID"]);					model.ClassName = Convert.ToString(dt.Rows[0]["ClassName"]);			
		    return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public TB_Pass_Inst Update(TB_Pass_Inst model)
        {
			IDbParameters paras = this.AdoTemplate.CreateDbParameters();            
            string strSqlValue = "";
            string strSql = "Update TB_Pass_Inst set ";       
				// Update writes only the non-null fields; Versioin and ClassName are never written
				// here.
				if (model.AGIId != null)
				{
					strSqlValue = DBHelper.BuildUpdateSql(strSqlValue, "AGIId = @AGIId");
                    paras.Add("AGIId", SqlDbType.BigInt).Value = model.AGIId;
				}
				if (model.PassId != null)
				{
					strSqlValue = DBHelper.BuildUpdateSql(strSqlValue, "PassId = @PassId");
                    paras.Add("PassId", SqlDbType.NVarChar).Value = model.PassId;
				}
				if (model.PIState != null)
				{
					strSqlValue = DBHelper.BuildUpdateSql(strSqlValue, "PIState = @PIState");
                    paras.Add("PIState", SqlDbType.NChar).Value = model.PIState;
				}
            strSql = strSql + strSqlValue;
			strSql = strSql + " where PIId=@PIId  ";
				// PIId is always bound, whatever other fields are set, because it selects the row
				// to update.
				paras.Add("PIId", SqlDbType.BigInt).Value = model.PIId;
			DBHelper.RebuildParameter(paras);

			int Counts = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql, paras);
			// A zero count means no row had this PIId.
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
            strSql.Append("delete TB_Pass_Inst where PIId=@id ");
			IDbParameters paras = this.AdoTemplate.CreateDbParameters();			
            paras.Add("id", SqlDbType.BigInt).Value = id;
			DBHelper.RebuildParameter(paras);
            int Counts = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), paras);
			if (Counts == 0)
			{
				throw new BusinessException("x0000006");
			}
		}

		/// <summary>
        /// 按Id得到一个对象实体
        /// </summary>
        public TB_Pass_Inst GetModel(long id) {
            StringBuilder strSql = new StringBuilder();
            // The id is a long, so the text concatenated into the query is only a number.
            strSql.Append(@" select PIId,AGIId,PassId,PIState,Versioin+1 as Versioin,ClassName from TB_Pass_Inst where PIId= " + id);
            Database _DatabaseModel = DBHelper.CreateDataBase("");
            DataAccessor<TB_Pass_Inst> dataAccessor = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) makes a missing row return null. Single still throws if the
            // query returns more than one row.
            TB_Pass_Inst model =  dataAccessor.Execute().DefaultIfEmpty(null).Single();
            return model;
        }

        /// <summary>
        /// 按条件删除对应的数据
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // With "1=2" the where clause is false by itself, so only rows matching the appended
            // condition are deleted.
            strSql.Append("delete TB_Pass_Inst where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // An empty condition returns without running any statement, so nothing is deleted.
                return;
            }
            int Counts = this.AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }

        private static string AppendInsertValueParameter(string strValues, string paramName)
        {
            return string.IsNullOrEmpty(strValues) ? "@" + paramName : strValues + ",@" + paramName;
        }
		#endregion
    }
}
