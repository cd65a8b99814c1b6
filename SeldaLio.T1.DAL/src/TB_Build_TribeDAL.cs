/*
 * Reads and writes rows of the TB_Build_Tribe table through the AdoTemplate inherited from
 * AdoDaoSupport, turning TB_Build_Tribe models into SQL text and back. GetList and GetModel select
 * a fixed column list and map the rows to models. Add inserts only the non-null fields and reads
 * the new key back in the same command. Update sets only the non-null fields on the row keyed by
 * ID. DeleteById removes one row by key and DeleteByWhere removes rows matching a caller's
 * condition; Add, Update and DeleteById throw BusinessException when the database reports no row,
 * while DeleteByWhere reports nothing.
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
	/// 数据访问类:TB_Build_Tribe
	/// </summary>
	public partial class TB_Build_TribeDAL:AdoDaoSupport,ITB_Build_TribeDAL
	{
		 
		/// <summary>
		/// Static, so one Database object is shared by every TB_Build_TribeDAL instance; it stays
		/// null until DatabaseModel is first read.
		/// </summary>
		private static  Database _DatabaseModel;
        public Database DatabaseModel
        {
            // Created lazily on the first read through DBHelper.CreateDataBase; a value assigned
            // through the setter replaces it for all instances and is returned from then on.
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
        public IList<TB_Build_Tribe> GetList(string strLockStr, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();

                // Vesion comes back one above the stored value, e.g. a stored 3 is read as 4, and
                // Add and Update never write it; strLockStr is pasted right after the table name,
                // so it must be text valid there, and null or empty adds nothing.
                strSql.Append(" select ID,CountryId,BuildTypeID,Vesion+1 as Vesion,ClassName from TB_Build_Tribe "+strLockStr);
            // strWhere is a bare condition without the where keyword; when it is null or empty
            // every row is read.
            if (!string.IsNullOrEmpty(strWhere))
            {
                    strSql.Append(" where " + strWhere + "");
            }
            DataAccessor<TB_Build_Tribe> accessor = GetDataAccessor(strSql);
            List<TB_Build_Tribe> model = accessor.Execute().ToList();
            return model;
        }
        #endregion  ExtensionMethod
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public TB_Build_Tribe Add(TB_Build_Tribe model)
		{
			// The column and value lists grow only for non-null fields, so a null property is left
			// out of the insert and its column takes the table's default.
			string sqlColums = "";
            string sqlValues = "";
			if (model.CountryId!=null)
			{  
				    sqlColums = DBHelper.BuildInsertColumnSql(sqlColums, "CountryId");
                    // The value is written into the SQL text through BuildInsertValueSql rather
                    // than passed as a parameter.
                    sqlValues = DBHelper.BuildInsertValueSql(sqlValues,model.CountryId.ToString());
			}
			if (model.BuildTypeID!=null)
			{  
				    sqlColums = DBHelper.BuildInsertColumnSql(sqlColums, "BuildTypeID");
                    sqlValues = DBHelper.BuildInsertValueSql(sqlValues,model.BuildTypeID.ToString());
			}
			  
            StringBuilder strSql = new StringBuilder();
			strSql.Append(" insert into TB_Build_Tribe (");
            strSql.Append(sqlColums);
            strSql.Append(" )");
            strSql.Append(" values (" + sqlValues + ") ");
            // The same batch selects the new identity and the row's ClassName; the insert never
            // sets ClassName, so its value comes from the database.
            strSql.Append(" select @@Identity as ID, ClassName from TB_Build_Tribe where ID=(select @@Identity)");
            DataTable result = AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString()).Tables[0];
            // An empty result means the new row could not be read back, raised as
            // BusinessException x0000007.
            if (result.Rows.Count == 0)
            {
                throw new BusinessException("x0000007");
            }
            model.ID = Convert.ToInt32(result.Rows[0]["ID"]);
            model.ClassName = Convert.ToString(result.Rows[0]["ClassName"]);
            return model;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public TB_Build_Tribe Update(TB_Build_Tribe model)
		{

            var dbParams = AdoTemplate.CreateDbParameters();
            string sqlWhere = "";
            string strSql = "Update TB_Build_Tribe set ";
			// Only non-null fields enter the SET list, each as a named parameter, so a null
			// property leaves its column unchanged.
			if (model.CountryId!=null)
			{
                sqlWhere = DBHelper.BuildUpdateSql(sqlWhere,"CountryId = @CountryId");
                dbParams.Add("CountryId", SqlDbType.Int).Value = model.CountryId;
            }
			if (model.BuildTypeID!=null)
			{
                sqlWhere = DBHelper.BuildUpdateSql(sqlWhere,"BuildTypeID = @BuildTypeID");
                dbParams.Add("BuildTypeID", SqlDbType.Int).Value = model.BuildTypeID;
            }
			  
            strSql =strSql+sqlWhere;
			strSql+=" where ID=@ID  ";
            // ID serves only as the key in the where clause and is never itself updated.
            dbParams.Add("ID", SqlDbType.Int).Value = model.ID;
            DBHelper.RebuildParameter(dbParams);

            int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql, dbParams);
            // Zero affected rows means no row had this ID, raised as BusinessException x0000006,
            // the same code DeleteById uses.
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
			strSql.Append("delete TB_Build_Tribe where ID=@id ");
            var dbParams = AdoTemplate.CreateDbParameters();
            dbParams.Add("id", SqlDbType.Int).Value = id;
            DBHelper.RebuildParameter(dbParams);
            int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(), dbParams);
            // A missing ID affects zero rows and throws BusinessException x0000006.
            if (result == 0)
            {
                throw new BusinessException("x0000006");
            }
			
		}
		        
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TB_Build_Tribe GetModel(Int64 id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The numeric id goes straight into the SQL text, e.g. id 42 gives "where ID= 42".
			strSql.Append(" select ID,CountryId,BuildTypeID,Vesion+1 as Vesion,ClassName from TB_Build_Tribe where ID= "+ id + "" );
            Database db = DBHelper.CreateDataBase("");
            DataAccessor<TB_Build_Tribe> accessor = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) makes an absent row return null; Single still throws
            // InvalidOperationException if more than one row matches.
            TB_Build_Tribe list = accessor.Execute().DefaultIfEmpty(null).Single();
            
            return list;
			
		}



		#endregion  ExtensionMethod

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void DeleteByWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // 1=2 is always false, so only the bracketed caller condition decides which rows are
            // removed.
            strSql.Append("delete TB_Build_Tribe where 1=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" or (" + strWhere + ")");
            }
            else
            {
                // A null or empty strWhere returns before any SQL runs, so an empty filter never
                // deletes the whole table.
                return;
            }
            // The affected-row count is not checked, so matching no rows raises nothing, unlike
            // DeleteById.
            int result = AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());

        }
    }
}
