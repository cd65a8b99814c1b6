/*
 * Reads and writes rows of TB_User_City_Buld_Inst through Spring.NET's AdoDaoSupport. Each method
 * builds SQL text, binds typed parameters taken from the model's non-null properties, and runs the
 * statement through AdoTemplate or a DataAccessor. Versioning works the same way everywhere: reads
 * expose the stored Version plus one, and Update matches against that same expression, so a
 * model's Version can be passed from a read straight into an update. Add and Update hand back the
 * same model instance, filled with values the database returns from the same batch. The Database
 * object sits in a static field, so every instance shares it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Spring.Data.Core;
using Spring.Data.Common;
using System.Data;
using System.Data.SqlClient;
using SeldaLio.T1.Exception;
namespace SeldaLio.T1.DAL
{
    /// <summary>
	/// 数据访问类:TB_User_City_Buld_Inst
	/// </summary>
	public partial class TB_User_City_Buld_InstDAL : AdoDaoSupport,ITB_User_City_Buld_InstDAL
	{
		/// <summary>
		/// Static, so every instance of this class shares one Database; assigning the property
		/// replaces it for all of them.
		/// </summary>
		private static Database _DatabaseModel;
		public Database DatabaseModel
		{
			// Created on first read with DBHelper.CreateDataBase(""), then cached in the static
			// field and reused by later reads.
			get 
			{
				if (_DatabaseModel == null)
				{
					_DatabaseModel = DBHelper.CreateDataBase("");
				}
				return _DatabaseModel;
			}
			set
			{
				_DatabaseModel = value;
			}
		}
		
		#region  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// Both arguments are spliced into the SQL as raw text. strLockStr goes right after the
        /// table name and before any where clause; for example, strWhere "CityID=5" adds " where
        /// CityID=5". An empty or null strWhere adds no where clause, so every row is returned.
        /// </summary>
        public IList<TB_User_City_Buld_Inst> GetList(string strLockStr,string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
			// The caller sees the stored Version plus one. For example, a stored 3 comes back as
			// 4, and Update later checks Version+1 = 4 against the same row.
			strSql.Append(" select BuldInstID,CityID,BuldTypeID,X,Y,Hp,MaxHp,Output,Capacity,PrisonDefense,PrisonIncome,BuldSts,CurOilOutPut,CurOilReserve,MaxOilReserve,MaxLockHeroNum,CurArmQueue,MaxArmQueue,QueueMaxCount,Version+1 as Version,ClassName from TB_User_City_Buld_Inst "+strLockStr);
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where "+strWhere);
			}

            DataAccessor<TB_User_City_Buld_Inst> dataAccessor = GetDataAccessor(strSql);
            // ToList reads all the rows before returning, so the list is complete by the time the
            // caller gets it.
            var list = dataAccessor.Execute().ToList();
            return list;
        }
        #endregion  ExtensionMethod

		#region ExtensionMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public TB_User_City_Buld_Inst Add(TB_User_City_Buld_Inst model)
		{
			// Only properties that are not null become columns, so omitted columns take whatever
			// the table supplies. BuldInstID, Version and ClassName are never inserted here.
			IDbParameters parameters = AdoTemplate.CreateDbParameters();
			string columnNames = "";
			string strValues = "";
										if (model.CityID != null)
			{
                // Each column name and its @-placeholder are appended in the same order, so the
                // nth column lines up with the nth value.
                columnNames = DBHelper.BuildInsertColumnSql(columnNames,"CityID");
				strValues = AppendInsertValue(strValues,"CityID");
				parameters.Add("CityID", SqlDbType.Int).Value = model.CityID;
			}
						if (model.BuldTypeID != null)
			{
                columnNames = DBHelper.BuildInsertColumnSql(columnNames,"BuldTypeID");
				strValues = AppendInsertValue(strValues,"BuldTypeID");
				parameters.Add("BuldTypeID", SqlDbType.Int).Value = model.BuldTypeID;
			}
						if (model.X != null)
			{
                columnNames = DBHelper.BuildInsertColumnSql(columnNames,"X");
				strValues = AppendInsertValue(strValues,"X");
				parameters.Add("X", SqlDbType.Float).Value = model.X;
			}
						if (model.Y != null)
			{
                columnNames = DBHelper.BuildInsertColumnSql(columnNames,"Y");
				strValues = AppendInsertValue(strValues,"Y");
				parameters.Add("Y", SqlDbType.Float).Value = model.Y;
			}
						if (model.Hp != null)
			{
                columnNames = DBHelper.BuildInsertColumnSql(columnNames,"Hp");
				strValues = AppendInsertValue(strValues,"Hp");
				parameters.Add("Hp", SqlDbType.Float).Value = model.Hp;
			}
						if (model.MaxHp != null)
			{
                columnNames = DBHelper.BuildInsertColumnSql(columnNames,"MaxHp");
				strValues = AppendInsertValue(strValues,"MaxHp");
				parameters.Add("MaxHp", SqlDbType.Float).Value = model.MaxHp;
			}
						if (model.Output != null)
			{
                columnNames = DBHelper.BuildInsertColumnSql(columnNames,"Output");
				strValues = AppendInsertValue(strValues,"Output");
				parameters.Add("Output", SqlDbType.Float).Value = model.Output;
			}
						if (model.Capacity != null)
			{
                columnNames = DBHelper.BuildInsertColumnSql(columnNames,"Capacity");
				strValues = AppendInsertValue(strValues,"Capacity");
				parameters.Add("Capacity", SqlDbType.Float).Value = model.Capacity;
			}
						if (model.PrisonDefense != null)
			{
                columnNames = DBHelper.BuildInsertColumnSql(columnNames,"PrisonDefense");
				strValues = AppendInsertValue(strValues,"PrisonDefense");
				parameters.Add("PrisonDefense", SqlDbType.Float).Value = model.PrisonDefense;
			}
						if (model.PrisonIncome != null)
			{
                columnNames = DBHelper.BuildInsertColumnSql(columnNames,"PrisonIncome");
				strValues = AppendInsertValue(strValues,"PrisonIncome");
				parameters.Add("PrisonIncome", SqlDbType.Float).Value = model.PrisonIncome;
			}
						if (model.BuldSts != null)
			{
                columnNames = DBHelper.BuildInsertColumnSql(columnNames,"BuldSts");
				strValues = AppendInsertValue(strValues,"BuldSts");
				// BuldSts is the only text-typed parameter. It is bound as NChar, while the other
				// fields use Int, Float or BigInt.
				parameters.Add("BuldSts", SqlDbType.NChar).Value = model.BuldSts;
			}
						if (model.CurOilOutPut != null)
			{
                columnNames = DBHelper.BuildInsertColumnSql(columnNames,"CurOilOutPut");
				strValues = AppendInsertValue(strValues,"CurOilOutPut");
				// The three oil fields are bound as BigInt. The other whole-number fields use Int.
				parameters.Add("CurOilOutPut", SqlDbType.BigInt).Value = model.CurOilOutPut;
			}
						if (model.CurOilReserve != null)
			{
                columnNames = DBHelper.BuildInsertColumnSql(columnNames,"CurOilReserve");
				strValues = AppendInsertValue(strValues,"CurOilReserve");
				parameters.Add("CurOilReserve", SqlDbType.BigInt).Value = model.CurOilReserve;
			}
						if (model.MaxOilReserve != null)
			{
                columnNames = DBHelper.BuildInsertColumnSql(columnNames,"MaxOilReserve");
				strValues = AppendInsertValue(strValues,"MaxOilReserve");
				parameters.Add("MaxOilReserve", SqlDbType.BigInt).Value = model.MaxOilReserve;
			}
						if (model.MaxLockHeroNum != null)
			{
                columnNames = DBHelper.BuildInsertColumnSql(columnNames,"MaxLockHeroNum");
				strValues = AppendInsertValue(strValues,"MaxLockHeroNum");
				parameters.Add("MaxLockHeroNum", SqlDbType.Int).Value = model.MaxLockHeroNum;
			}
						if (model.CurArmQueue != null)
			{
                columnNames = DBHelper.BuildInsertColumnSql(columnNames,"CurArmQueue");
				strValues = AppendInsertValue(strValues,"CurArmQueue");
				parameters.Add("CurArmQueue", SqlDbType.Int).Value = model.CurArmQueue;
			}
						if (model.MaxArmQueue != null)
			{
                columnNames = DBHelper.BuildInsertColumnSql(columnNames,"MaxArmQueue");
				strValues = AppendInsertValue(strValues,"MaxArmQueue");
				parameters.Add("MaxArmQueue", SqlDbType.Int).Value = model.MaxArmQueue;
			}
						if (model.QueueMaxCount != null)
			{
                columnNames = DBHelper.BuildInsertColumnSql(columnNames,"QueueMaxCount");
				strValues = AppendInsertValue(strValues,"QueueMaxCount");
				parameters.Add("QueueMaxCount", SqlDbType.Int).Value = model.QueueMaxCount;
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" insert into TB_User_City_Buld_Inst (");
			strSql.Append(columnNames);
			strSql.Append(" )");
			strSql.Append(" values (" + strValues + ") ");
			// strSqlReturn starts empty, so the first branch adds the @@Identity select, and the
			// later branches take their else arms and add the Version and ClassName columns after
			// commas. The appended text becomes " select @@Identity as ID ,  Version+1 as Version
			// , ClassName as ClassName from TB_User_City_Buld_Inst where BuldInstID=(select
			// @@Identity)".
			string strSqlReturn = ""; 
            if (string.IsNullOrEmpty(strSqlReturn))
            {
                strSqlReturn += " select @@Identity as ID ";
            }
            if (string.IsNullOrEmpty(strSqlReturn))
            {
                strSqlReturn += " select Version+1 as Version";
            }
            else
            {
                strSqlReturn += " ,  Version+1 as Version ";
            }
            if (string.IsNullOrEmpty(strSqlReturn))
            {
                strSqlReturn += " select ClassName as ClassName";
            }
            else
            {
                strSqlReturn += " , ClassName as ClassName";
            }
            // The follow-up select runs in the same batch as the insert. This lets @@Identity pick
            // up the identity value the insert just generated in this session.
            if (!string.IsNullOrEmpty(strSqlReturn.Trim())) strSqlReturn += " from TB_User_City_Buld_Inst where BuldInstID=(select @@Identity)";
			strSql.Append(strSqlReturn);
			DBHelper.RebuildParameter(parameters);
			// The insert produces no result set, so Tables[0] is the follow-up select's single
			// row.
			DataTable dataTable= AdoTemplate.DataSetCreateWithParams(CommandType.Text,strSql.ToString(),parameters).Tables[0];
			// A null table raises BusinessException "x0000007". The code after this reads Rows[0]
			// directly, so it expects at least one row.
			if(dataTable==null)
			{
				   throw new BusinessException("x0000007");
			}
						// The generated key, the Version seen by callers (stored value plus one)
						// and the stored ClassName are copied back onto the model passed in.
						int rtnID =Convert.ToInt32(dataTable.Rows[0]["ID"]);
			model.BuldInstID = rtnID;
			int rtnVersion =Convert.ToInt32(dataTable.Rows[0]["Version"]);
			model.Version =  rtnVersion;
			string rtnClassName =Convert.ToString(dataTable.Rows[0]["ClassName"]);
			model.ClassName = rtnClassName;
			return model;
		}

		private static string AppendInsertValue(string values, string parameterName)
		{
			return string.IsNullOrEmpty(values) ? "@" + parameterName : values + ",@" + parameterName;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public TB_User_City_Buld_Inst Update(TB_User_City_Buld_Inst model)
		{
			// As in Add, only non-null properties get a "column = @column" assignment. BuldInstID
			// goes into the where clause and is never assigned.
			IDbParameters parameters = AdoTemplate.CreateDbParameters();

			string columnsSql = "";
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("Update TB_User_City_Buld_Inst set ");
			if (model.CityID != null)
			{
                columnsSql = DBHelper.BuildUpdateSql(columnsSql,"CityID = @CityID");
				parameters.Add("CityID", SqlDbType.Int).Value = model.CityID;
			}
						if (model.BuldTypeID != null)
			{
                columnsSql = DBHelper.BuildUpdateSql(columnsSql, "BuldTypeID = @BuldTypeID");
				parameters.Add("BuldTypeID", SqlDbType.Int).Value = model.BuldTypeID;
			}
						if (model.X != null)
			{
                columnsSql = DBHelper.BuildUpdateSql(columnsSql, "X = @X");
				parameters.Add("X", SqlDbType.Float).Value = model.X;
			}
						if (model.Y != null)
			{
                columnsSql = DBHelper.BuildUpdateSql(columnsSql, "Y = @Y");
				parameters.Add("Y", SqlDbType.Float).Value = model.Y;
			}
						if (model.Hp != null)
			{
                columnsSql = DBHelper.BuildUpdateSql(columnsSql, "Hp = @Hp");
				parameters.Add("Hp", SqlDbType.Float).Value = model.Hp;
			}
						if (model.MaxHp != null)
			{
                columnsSql = DBHelper.BuildUpdateSql(columnsSql, "MaxHp = @MaxHp");
				parameters.Add("MaxHp", SqlDbType.Float).Value = model.MaxHp;
			}
						if (model.Output != null)
			{
                columnsSql = DBHelper.BuildUpdateSql(columnsSql, "Output = @Output");
				parameters.Add("Output", SqlDbType.Float).Value = model.Output;
			}
						if (model.Capacity != null)
			{
                columnsSql = DBHelper.BuildUpdateSql(columnsSql, "Capacity = @Capacity");
				parameters.Add("Capacity", SqlDbType.Float).Value = model.Capacity;
			}
						if (model.PrisonDefense != null)
			{
                columnsSql = DBHelper.BuildUpdateSql(columnsSql, "PrisonDefense = @PrisonDefense");
				parameters.Add("PrisonDefense", SqlDbType.Float).Value = model.PrisonDefense;
			}
						if (model.PrisonIncome != null)
			{
                columnsSql = DBHelper.BuildUpdateSql(columnsSql, "PrisonIncome = @PrisonIncome");
				parameters.Add("PrisonIncome", SqlDbType.Float).Value = model.PrisonIncome;
			}
						if (model.BuldSts != null)
			{
                columnsSql = DBHelper.BuildUpdateSql(columnsSql, "BuldSts = @BuldSts");
				parameters.Add("BuldSts", SqlDbType.NChar).Value = model.BuldSts;
			}
						if (model.CurOilOutPut != null)
			{
                columnsSql = DBHelper.BuildUpdateSql(columnsSql, "CurOilOutPut = @CurOilOutPut");
				parameters.Add("CurOilOutPut", SqlDbType.BigInt).Value = model.CurOilOutPut;
			}
						if (model.CurOilReserve != null)
			{
                columnsSql = DBHelper.BuildUpdateSql(columnsSql, "CurOilReserve = @CurOilReserve");
				parameters.Add("CurOilReserve", SqlDbType.BigInt).Value = model.CurOilReserve;
			}
						if (model.MaxOilReserve != null)
			{
                columnsSql = DBHelper.BuildUpdateSql(columnsSql, "MaxOilReserve = @MaxOilReserve");
				parameters.Add("MaxOilReserve", SqlDbType.BigInt).Value = model.MaxOilReserve;
			}
						if (model.MaxLockHeroNum != null)
			{
                columnsSql = DBHelper.BuildUpdateSql(columnsSql, "MaxLockHeroNum = @MaxLockHeroNum");
				parameters.Add("MaxLockHeroNum", SqlDbType.Int).Value = model.MaxLockHeroNum;
			}
						if (model.CurArmQueue != null)
			{
                columnsSql = DBHelper.BuildUpdateSql(columnsSql, "CurArmQueue = @CurArmQueue");
				parameters.Add("CurArmQueue", SqlDbType.Int).Value = model.CurArmQueue;
			}
						if (model.MaxArmQueue != null)
			{
                columnsSql = DBHelper.BuildUpdateSql(columnsSql, "MaxArmQueue = @MaxArmQueue");
				parameters.Add("MaxArmQueue", SqlDbType.Int).Value = model.MaxArmQueue;
			}
						if (model.QueueMaxCount != null)
			{
                columnsSql = DBHelper.BuildUpdateSql(columnsSql, "QueueMaxCount = @QueueMaxCount");
				parameters.Add("QueueMaxCount", SqlDbType.Int).Value = model.QueueMaxCount;
			}
			// The assignment list built above is appended as the entire SET clause.
			strSql.Append(columnsSql);
			
			#region WHERE
			// The row must match both the id and the Version the caller holds. For example, if the
			// stored Version is 3, only a model carrying 4 updates it. model.Version is
			// concatenated into the text as a literal rather than bound as a parameter.
			strSql.Append(" where BuldInstID=@BuldInstID    and Version+1= "+model.Version);
			#endregion
			string strSqlReturn = ""; 
			// @@ROWCOUNT is greater than zero only if the update matched a row, and only then does
			// a result set come back. Version is not in the SET list, so the value read back is
			// whatever Version holds after the update, plus one.
			strSqlReturn += " if @@ROWCOUNT > 0 select Version+1 as Version from TB_User_City_Buld_Inst where BuldInstID=@BuldInstID";
			if (!string.IsNullOrEmpty(strSqlReturn))
			{
				strSql.Append(strSqlReturn);
			}
			// The BuldInstID parameter is bound once and used twice: by the where clause and by
			// the follow-up select.
			parameters.Add("BuldInstID", SqlDbType.BigInt).Value = model.BuldInstID;
			DBHelper.RebuildParameter(parameters);
			var obj=AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(),parameters);
			// When no row matched, because of a missing id or a different Version, ExecuteScalar
			// yields nothing and the method throws BusinessException "x0000007" instead of
			// returning the model.
			if (obj==null)
			{
				throw new BusinessException("x0000007");
			}
			// The model's Version is replaced with the value read back, so the next Update on this
			// model compares against it.
			int rtnVersion=Convert.ToInt32(obj);
			model.Version = rtnVersion;
			
			return model;
		}

		
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void DeleteById(long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete TB_User_City_Buld_Inst where BuldInstID=@id ");

			IDbParameters parameters = AdoTemplate.CreateDbParameters();
			parameters.Add("id", SqlDbType.BigInt).Value = id;
			DBHelper.RebuildParameter(parameters);
			// ExecuteNonQuery returns the number of rows the delete removed.
			int rows=AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(),parameters);
			// Deleting an id that does not exist raises BusinessException "x0000006" instead of
			// returning quietly.
			if (rows==0)
			{
				throw new BusinessException("x0000006");
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TB_User_City_Buld_Inst GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
						// The id is a long concatenated into the text, so only a number can land
						// in the where clause. The column list and the Version+1 expression match
						// GetList.
						strSql.Append(" select BuldInstID,CityID,BuldTypeID,X,Y,Hp,MaxHp,Output,Capacity,PrisonDefense,PrisonIncome,BuldSts,CurOilOutPut,CurOilReserve,MaxOilReserve,MaxLockHeroNum,CurArmQueue,MaxArmQueue,QueueMaxCount,Version+1 as Version,ClassName from TB_User_City_Buld_Inst where BuldInstID= " + id );
            var db = DBHelper.CreateDataBase("");
            DataAccessor<TB_User_City_Buld_Inst> dataAccessor = GetDataAccessor(strSql);
            // DefaultIfEmpty(null) makes an empty result return null. If more than one row came
            // back, Single would throw an InvalidOperationException.
            var model = dataAccessor.Execute().DefaultIfEmpty(null).Single();
            return model;
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public void DeleteByWhere(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// "where 1=2" is never true, so a row is deleted only if it matches the caller's
			// condition in the OR branch.
			strSql.Append("delete TB_User_City_Buld_Inst where 1=2 ");
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" or ("+strWhere+")");
			}
            else
            {
                // A null or empty strWhere returns before any SQL runs, so nothing is deleted.
                return;
            }
			// The number of affected rows is not checked, so a condition that matches nothing
			// leaves the table unchanged and throws nothing.
			int rows=AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
		}


		#endregion
		#endregion  BasicMethod
	}
}
