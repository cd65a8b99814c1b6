/*
 * Reads and writes rows of the TB_Build_Type table, keyed by the Int64 BuildTypeID, through the
 * AdoTemplate inherited from AdoDaoSupport. GetList and GetModel select a fixed column list and
 * map the rows to TB_Build_Type objects. Add and Update build their column and SET lists only from
 * properties that are not null, and they pass every value as a named parameter. Add reads the
 * generated key and ClassName back in the same command and stores them on the model it returns.
 * DeleteById removes one row by key and DeleteByWhere removes rows matching a caller's condition;
 * Add, Update and DeleteById turn a missing row into a BusinessException, while DeleteByWhere does
 * not.
 */
using System;
using System.Collections.Generic; 
using System.Data;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using SeldaLio.T1.IDAL;
using System.Linq;
using Spring.Data.Core;
using SeldaLio.T1.Exception; 
using SeldaLio.T1.Model;
namespace SeldaLio.T1.DAL
{
    /// <summary>
	/// 数据访问类:TB_Build_Type
	/// </summary>
	public partial class TB_Build_TypeDAL:AdoDaoSupport,ITB_Build_TypeDAL
	{
		 
		/// <summary>
		/// Static, so a single Database object is shared across every TB_Build_TypeDAL instance; it
		/// is null until DatabaseModel is first read.
		/// </summary>
		private static  Database _DatabaseModel;
        public Database DatabaseModel
        {
            // Built lazily on the first read through DBHelper.CreateDataBase; assigning through
            // the setter replaces the shared value for all instances.
            get {
                if (_DatabaseModel == null)
                {
                    _DatabaseModel = DBHelper.CreateDataBase("");
                }
                return _DatabaseModel; 
            }
            set { _DatabaseModel = value; }
        }

		#region  BasicMethod
        
		#region  ExtensionMethod

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<TB_Build_Type> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();

                // Vesion is returned one higher than stored, e.g. a stored 0 is read as 1, and
                // neither Add nor Update writes it; strLockStr sits right after the table name and
                // before any where clause, and null or empty adds nothing.
                strSql.Append(" select BuildTypeID,SortID,BuildTypeName,MaxLevel,BuildMaxNum,CityPos,BuildDesc,Vesion+1 as Vesion,IsMove,IsBackout,IsTrade,IsUpgrade,IsDefaultBuild,ClassName from TB_Build_Type "+strLockStr);
            // strWhere must be a bare condition without the where keyword; null or empty reads the
            // whole table.
            if (!string.IsNullOrEmpty(strWhere))
            {
                    strSql.Append(" where " + strWhere + "");
            }
            DataAccessor<TB_Build_Type> accessor = GetDataAccessor(strSql);
            List<TB_Build_Type> model = accessor.Execute().ToList();
            return model;
        }
        #endregion  ExtensionMethod
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public TB_Build_Type Add(TB_Build_Type model)
		{
			// sqlColums and sqlValues are built in step, so the Nth column always pairs with the
			// Nth @ name.
			string sqlColums = "";
            string sqlValues = "";
            // Every value in this insert is passed as a named parameter collected here, and the
            // SQL text holds only the @ names.
            var dbParams = AdoTemplate.CreateDbParameters();
			// Only null is skipped: an empty string or a zero still counts as a value and is
			// inserted.
			if (model.SortID !=null )
			{  
				    sqlColums = DBHelper.BuildInsertColumnSql(sqlColums, "SortID");
                    // A comma is added only when the list already has an entry, e.g. with SortID
                    // and MaxLevel set and BuildTypeName null, sqlValues goes from "" to "@SortID"
                    // to "@SortID,@MaxLevel".
                    sqlValues = sqlValues + (sqlValues.Length > 0 ? "," : "") + "@SortID";
                    dbParams.Add("SortID", SqlDbType.NVarChar).Value = model.SortID;
			}
			if (model.BuildTypeName !=null )
			{  
				    sqlColums = DBHelper.BuildInsertColumnSql(sqlColums, "BuildTypeName");
                    sqlValues = sqlValues + (sqlValues.Length > 0 ? "," : "") + "@BuildTypeName";
                    dbParams.Add("BuildTypeName", SqlDbType.NVarChar).Value = model.BuildTypeName;
			}
			if (model.MaxLevel !=null )
			{  
				    sqlColums = DBHelper.BuildInsertColumnSql(sqlColums, "MaxLevel");
                    sqlValues = sqlValues + (sqlValues.Length > 0 ? "," : "") + "@MaxLevel";
                    // MaxLevel and BuildMaxNum are sent as Int parameters, while SortID,
                    // BuildTypeName, CityPos and BuildDesc go as NVarChar.
                    dbParams.Add("MaxLevel", SqlDbType.Int).Value = model.MaxLevel;
			}
			if (model.BuildMaxNum !=null )
			{  
				    sqlColums = DBHelper.BuildInsertColumnSql(sqlColums, "BuildMaxNum");
                    sqlValues = sqlValues + (sqlValues.Length > 0 ? "," : "") + "@BuildMaxNum";
                    dbParams.Add("BuildMaxNum", SqlDbType.Int).Value = model.BuildMaxNum;
			}
			if (model.CityPos !=null )
			{  
				    sqlColums = DBHelper.BuildInsertColumnSql(sqlColums, "CityPos");
                    sqlValues = sqlValues + (sqlValues.Length > 0 ? "," : "") + "@CityPos";
                    dbParams.Add("CityPos", SqlDbType.NVarChar).Value = model.CityPos;
			}
			if (model.BuildDesc !=null )
			{  
				    sqlColums = DBHelper.BuildInsertColumnSql(sqlColums, "BuildDesc");
                    sqlValues = sqlValues + (sqlValues.Length > 0 ? "," : "") + "@BuildDesc";
                    dbParams.Add("BuildDesc", SqlDbType.NVarChar).Value = model.BuildDesc;
			}
			if (model.IsMove !=null )
			{  
				    sqlColums = DBHelper.BuildInsertColumnSql(sqlColums, "IsMove");
                    sqlValues = sqlValues + (sqlValues.Length > 0 ? "," : "") + "@IsMove";
                    // The Is flags are sent as Bit parameters; because only null is skipped, a
                    // false flag is still written.
                    dbParams.Add("IsMove", SqlDbType.Bit).Value = model.IsMove;
			}
			if (model.IsBackout !=null )
			{  
				    sqlColums = DBHelper.BuildInsertColumnSql(sqlColums, "IsBackout");
                    sqlValues = sqlValues + (sqlValues.Length > 0 ? "," : "") + "@IsBackout";
                    dbParams.Add("IsBackout", SqlDbType.Bit).Value = model.IsBackout;
			}
			if (model.IsTrade !=null )
			{  
				    sqlColums = DBHelper.BuildInsertColumnSql(sqlColums, "IsTrade");
                    sqlValues = sqlValues + (sqlValues.Length > 0 ? "," : "") + "@IsTrade";
                    dbParams.Add("IsTrade", SqlDbType.Bit).Value = model.IsTrade;
			}
			if (model.IsUpgrade !=null )
			{  
				    sqlColums = DBHelper.BuildInsertColumnSql(sqlColums, "IsUpgrade");
                    sqlValues = sqlValues + (sqlValues.Length > 0 ? "," : "") + "@IsUpgrade";
                    dbParams.Add("IsUpgrade", SqlDbType.Bit).Value = model.IsUpgrade;
			}
			if (model.IsDefaultBuild !=null )
			{  
				    sqlColums = DBHelper.BuildInsertColumnSql(sqlColums, "IsDefaultBuild");
                    sqlValues = sqlValues + (sqlValues.Length > 0 ? "," : "") + "@IsDefaultBuild";
                    dbParams.Add("IsDefaultBuild", SqlDbType.Bit).Value = model.IsDefaultBuild;
			}
			  
            StringBuilder strSql = new StringBuilder();
			strSql.Append(" insert into TB_Build_Type (");
            strSql.Append(sqlColums);
            strSql.Append(" )");
            strSql.Append(" values (" + sqlValues + ") ");
            // The batch reads back @@Identity as ID together with the row's ClassName, matched on
            // BuildTypeID; ClassName is never an inserted column, so its value comes from the
            // database.
            strSql.Append(" select @@Identity as ID, ClassName from TB_Build_Type where BuildTypeID=(select @@Identity)");
            // Called once all parameters are in the collection and before the command runs, the
            // same order Update and DeleteById follow.
            DBHelper.RebuildParameter(dbParams);
            DataTable result = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), dbParams).Tables[0];
            // No row read back after the insert is raised as BusinessException x0000007.
            if (result.Rows.Count == 0)
            {
                throw new BusinessException("x0000007");
            }
            // The key is converted with ToInt64 to match the Int64 BuildTypeID and the BigInt
            // parameter used by Update and DeleteById.
            model.BuildTypeID = Convert.ToInt64(result.Rows[0]["ID"]);
            // ClassName is copied onto the same model object that was passed in, which is then
            // returned.
            model.ClassName = Convert.ToString(result.Rows[0]["ClassName"]);
            return model;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public TB_Build_Type Update(TB_Build_Type model)
		{

            var dbParams = AdoTemplate.CreateDbParameters();
            string sqlWhere = "";
            string strSql = "Update TB_Build_Type set ";
			// Only non-null properties enter the SET list, each bound to a named parameter, so a
			// null property leaves its column as it is.
			if (model.SortID !=null )
			{
                sqlWhere = DBHelper.BuildUpdateSql(sqlWhere,"SortID = @SortID");
                dbParams.Add("SortID", SqlDbType.NVarChar).Value = model.SortID;
            }
			if (model.BuildTypeName !=null )
			{
                sqlWhere = DBHelper.BuildUpdateSql(sqlWhere,"BuildTypeName = @BuildTypeName");
                dbParams.Add("BuildTypeName", SqlDbType.NVarChar).Value = model.BuildTypeName;
            }
			if (model.MaxLevel !=null )
			{
                sqlWhere = DBHelper.BuildUpdateSql(sqlWhere,"MaxLevel = @MaxLevel");
                dbParams.Add("MaxLevel", SqlDbType.Int).Value = model.MaxLevel;
            }
			if (model.BuildMaxNum !=null )
			{
                sqlWhere = DBHelper.BuildUpdateSql(sqlWhere,"BuildMaxNum = @BuildMaxNum");
                dbParams.Add("BuildMaxNum", SqlDbType.Int).Value = model.BuildMaxNum;
            }
			if (model.CityPos !=null )
			{
                sqlWhere = DBHelper.BuildUpdateSql(sqlWhere,"CityPos = @CityPos");
                dbParams.Add("CityPos", SqlDbType.NVarChar).Value = model.CityPos;
            }
			if (model.BuildDesc !=null )
			{
                sqlWhere = DBHelper.BuildUpdateSql(sqlWhere,"BuildDesc = @BuildDesc");
                dbParams.Add("BuildDesc", SqlDbType.NVarChar).Value = model.BuildDesc;
            }
			// As in Add, a false flag is not null and so is still written.
			if (model.IsMove !=null )
			{
                sqlWhere = DBHelper.BuildUpdateSql(sqlWhere,"IsMove = @IsMove");
                dbParams.Add("IsMove", SqlDbType.Bit).Value = model.IsMove;
            }
			if (model.IsBackout !=null )
			{
                sqlWhere = DBHelper.BuildUpdateSql(sqlWhere,"IsBackout = @IsBackout");
                dbParams.Add("IsBackout", SqlDbType.Bit).Value = model.IsBackout;
            }
			if (model.IsTrade !=null )
			{
                sqlWhere = DBHelper.BuildUpdateSql(sqlWhere,"IsTrade = @IsTrade");
                dbParams.Add("IsTrade", SqlDbType.Bit).Value = model.IsTrade;
            }
			if (model.IsUpgrade !=null )
			{
                sqlWhere = DBHelper.BuildUpdateSql(sqlWhere,"IsUpgrade = @IsUpgrade");
                dbParams.Add("IsUpgrade", SqlDbType.Bit).Value = model.IsUpgrade;
            }
			if (model.IsDefaultBuild !=null )
			{
                sqlWhere = DBHelper.BuildUpdateSql(sqlWhere,"IsDefaultBuild = @IsDefaultBuild");
                dbParams.Add("IsDefaultBuild", SqlDbType.Bit).Value = model.IsDefaultBuild;
            }
			  
            strSql =strSql+sqlWhere;
			// BuildTypeID is the where key only and is never changed; its BigInt parameter is
			// added after all SET parameters.
			strSql+=" where BuildTypeID=@BuildTypeID  ";
            dbParams.Add("BuildTypeID", SqlDbType.BigInt).Value = model.BuildTypeID;
            DBHelper.RebuildParameter(dbParams);

            int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql, dbParams);
            // Zero affected rows means no row had this BuildTypeID, raised as BusinessException
            // x0000006.
            if (result == 0)
            {
                throw new BusinessException("x0000006");
            }
            return model;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void DeleteById(Int64 id)
		{             
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete TB_Build_Type where BuildTypeID=@id ");
            var dbParams = AdoTemplate.CreateDbParameters();
            // The Int64 id is bound as BigInt, matching the key type.
            dbParams.Add("id", SqlDbType.BigInt).Value = id;
            DBHelper.RebuildParameter(dbParams);
            int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), dbParams);
            // Deleting a key that does not exist affects zero rows and throws BusinessException
            // x0000006.
            if (result == 0)
            {
                throw new BusinessException("x0000006");
            }
			
		}
		        
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TB_Build_Type GetModel(Int64 id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The numeric id is written into the SQL text, e.g. id 7 gives "where BuildTypeID= 7".
			strSql.Append(" select BuildTypeID,SortID,BuildTypeName,MaxLevel,BuildMaxNum,CityPos,BuildDesc,Vesion+1 as Vesion,IsMove,IsBackout,IsTrade,IsUpgrade,IsDefaultBuild,ClassName from TB_Build_Type where BuildTypeID= "+ id + "" );
            Database db = DBHelper.CreateDataBase("");
            DataAccessor<TB_Build_Type> accessor = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) turns a missing row into a null result; Single still throws
            // InvalidOperationException if more than one row comes back.
            TB_Build_Type list = accessor.Execute().DefaultIfEmpty(null).Single();
            
            return list;
			
		}



		#endregion  ExtensionMethod

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // 1=2 is always false, so the bracketed strWhere alone decides which rows are deleted.
            strSql.Append("delete TB_Build_Type where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty filter returns before any SQL runs, so this method never deletes
                // every row.
                return;
            }
            // The affected-row count is not checked, so a filter matching nothing raises no error,
            // unlike DeleteById.
            int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());

        }
    }
}
