/*
 * Reads, inserts, updates and deletes TB_GroupArmy_Inst_Arms rows through Spring's AdoTemplate and
 * maps them to TB_GroupArmy_Inst_Arms models. Add and Update bind each non-null field as a typed
 * parameter, and only those fields are written. Reads return the stored Version plus one; Update's
 * WHERE clause matches that same value, which gives optimistic concurrency. Add copies the new
 * GAIAId and Version into the model, and Update copies in the refreshed Version.
 */
namespace SeldaLio.T1.DAL
{	
		using System;
		using System.Data;
		using System.Text;
		using Spring.Data.Core;
		using Spring.Data.Common;
		using SeldaLio.T1.Model;
		using SeldaLio.T1.IDAL;
		using System.Collections.Generic;
		using Microsoft.Practices.EnterpriseLibrary.Data;
		using System.Data.Common;
		using System.Linq;	

	/// <summary>
	/// 数据访问类:TB_GroupArmy_Inst_Arms
	/// </summary>
	public partial class TB_GroupArmy_Inst_ArmsDAL : AdoDaoSupport,ITB_GroupArmy_Inst_ArmsDAL
	{		
		#region  创建数据库对象实例
		/// <summary>
		/// Static and lazily created by DBHelper, so every instance of this class shares one
		/// Database; assigning it replaces it for all of them.
		/// </summary>
		private static Database _DatabaseModel;
		public Database DatabaseModel
		{
			get
			{
				if (_DatabaseModel == null)
				{	
					_DatabaseModel = DBHelper.CreateDataBase();	
				}
				return _DatabaseModel;
			}
			set
			{
				_DatabaseModel = value;
			}
        }
		#endregion
        #region  BasicMethod


		#region  ExtensionMethod
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<TB_GroupArmy_Inst_Arms> GetList(string strLockStr,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// strLockStr is inserted right after the table name, ahead of any WHERE; a null or
			// empty strWhere returns every row.
			strSql.Append(" select GAIAId,HeroId,GAIId,ATId,GAIAArmsNum,Version+1 as Version from TB_GroupArmy_Inst_Arms "+ strLockStr);
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where "+strWhere);
			}
			var dataAccessor=GetDataAccessor(strSql);
			var list= dataAccessor.Execute().ToList();
			return list;
		}
		#endregion  ExtensionMethod


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public TB_GroupArmy_Inst_Arms Add(TB_GroupArmy_Inst_Arms model)
		{
			string strColumn="";//列名
			string strValue="";//值
			IDbParameters parameters=AdoTemplate.CreateDbParameters();
			// Each non-null field adds a column name, a matching @placeholder and a typed
			// parameter, which keeps the three lists aligned; null fields are left out and take
			// their database defaults.
			if(model.HeroId != null)
			{ 
				strColumn=DBHelper.BuildInsertColumnSql(strColumn,"HeroId");
				strValue=AppendInsertValue(strValue,"@HeroId");
				parameters.Add("HeroId",SqlDbType.Int).Value=model.HeroId;
			}
			if(model.GAIId != null)
			{ 
				strColumn=DBHelper.BuildInsertColumnSql(strColumn,"GAIId");
				strValue=AppendInsertValue(strValue,"@GAIId");
				parameters.Add("GAIId",SqlDbType.Int).Value=model.GAIId;
			}
			if(model.ATId != null)
			{ 
				strColumn=DBHelper.BuildInsertColumnSql(strColumn,"ATId");
				strValue=AppendInsertValue(strValue,"@ATId");
				parameters.Add("ATId",SqlDbType.Int).Value=model.ATId;
			}
			if(model.GAIAArmsNum != null)
			{
				strColumn=DBHelper.BuildInsertColumnSql(strColumn,"GAIAArmsNum");
				strValue=AppendInsertValue(strValue,"@GAIAArmsNum");
				parameters.Add("GAIAArmsNum",SqlDbType.Char).Value=model.GAIAArmsNum;
			}
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" insert into TB_GroupArmy_Inst_Arms (");
			strSql.Append(strColumn);
			strSql.Append(" )"); 
			strSql.Append(" values ("+strValue+") ");

			DataTable dataTable;
			string strReturn="";
			// strReturn always starts empty, so this branch always runs and the Version check
			// takes its else branch, giving " select @@Identity as ID , Version+1 as Version from
			// TB_GroupArmy_Inst_Arms where GAIAId=(select @@Identity)".
			if(string.IsNullOrEmpty(strReturn)){
				strReturn +=" select @@Identity as ID ";
			}
			if(string.IsNullOrEmpty(strReturn)){
				strReturn += " select Version+1 as Version";
			}else{
				strReturn += " ,  Version+1 as Version ";
			}
			if(!string.IsNullOrEmpty(strReturn.Trim())) strReturn += " from TB_GroupArmy_Inst_Arms where GAIAId=(select @@Identity)"; 
			strSql.Append(strReturn);
			DBHelper.RebuildParameter(parameters);
            // Insert and select run as one parameterized batch; the insert yields no result set,
            // so Tables[0] is the select's single row.
            dataTable=AdoTemplate.DataSetCreate(CommandType.Text,strSql.ToString(),parameters).Tables[0];
			if(dataTable==null){
				throw new SeldaLio.T1.Exception.BusinessException("x0000007");
			}
			int GAIAId= Convert.ToInt32( dataTable.Rows[0]["ID"] );
			model.GAIAId=GAIAId;
			int Version= Convert.ToInt32( dataTable.Rows[0]["Version"] );
			model.Version=Version;
			return model; 
		}

		private static string AppendInsertValue(string strValue,string parameterName)
		{
			return string.IsNullOrEmpty(strValue) ? parameterName : strValue+","+parameterName;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public TB_GroupArmy_Inst_Arms Update(TB_GroupArmy_Inst_Arms model)
		{
			IDbParameters parameters=AdoTemplate.CreateDbParameters();
			string strSql="";
			string colomnsSql="";
			// Only non-null fields reach the SET list, so null fields keep their stored values.
			if(model.HeroId != null)
			{
				colomnsSql=DBHelper.BuildUpdateSql(colomnsSql,"HeroId = @HeroId");
				parameters.Add("HeroId",SqlDbType.Int).Value=model.HeroId;
			}
			if(model.GAIId != null)
			{
				colomnsSql=DBHelper.BuildUpdateSql(colomnsSql,"GAIId = @GAIId");
				parameters.Add("GAIId",SqlDbType.Int).Value=model.GAIId;
			}
			if(model.ATId != null)
			{
				colomnsSql=DBHelper.BuildUpdateSql(colomnsSql,"ATId = @ATId");
				parameters.Add("ATId",SqlDbType.Int).Value=model.ATId;
			}
			if(model.GAIAArmsNum != null)
			{
				colomnsSql=DBHelper.BuildUpdateSql(colomnsSql,"GAIAArmsNum = @GAIAArmsNum");
				parameters.Add("GAIAArmsNum",SqlDbType.Char).Value=model.GAIAArmsNum;
			}
			
			strSql="Update TB_GroupArmy_Inst_Arms set "+colomnsSql;
			strSql+=" where GAIAId=@GAIAId ";
			// model.Version must be the value read as Version+1, e.g. stored 7 read as 8; the row
			// matches only while Version+1 is still 8.
			strSql+="   and Version+1= "+model.Version;
			// When no row matched, the select is skipped, ExecuteScalar returns null and x0000007
			// is thrown.
			string strReturn=" if @@ROWCOUNT>0 select Version+1 as Version from TB_GroupArmy_Inst_Arms where GAIAId=@GAIAId";
			strSql+=strReturn;
			parameters.Add("GAIAId",SqlDbType.Int).Value=model.GAIAId;
			DBHelper.RebuildParameter(parameters);
            object obj=AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(),parameters);
			if(obj==null){
				throw new SeldaLio.T1.Exception.BusinessException("x0000007");
			}
			int Version= Convert.ToInt32(obj);
			model.Version=Version;
			return model;
            
		}


		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void DeleteById(long id)
		{
			
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete TB_GroupArmy_Inst_Arms where GAIAId=@id ");
			IDbParameters parameters=AdoTemplate.CreateDbParameters();
			parameters.Add("id", SqlDbType.Int).Value=id;
			
			DBHelper.RebuildParameter(parameters);
            int rows=AdoTemplate.ExecuteNonQuery(CommandType.Text,strSql.ToString(),parameters) ;
			// Zero affected rows, such as for an id that does not exist, is reported as x0000006.
			if (rows == 0)
			{
				throw new SeldaLio.T1.Exception.BusinessException("x0000006");
			}
			
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TB_GroupArmy_Inst_Arms GetModel(long id)
		{
			
			Database db = DBHelper.CreateDataBase();
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" select GAIAId,HeroId,GAIId,ATId,GAIAArmsNum,Version+1 as Version from TB_GroupArmy_Inst_Arms where GAIAId= "+ id+""  );
			var dataAccessor=GetDataAccessor(strSql);
			// A missing row yields null through DefaultIfEmpty; more than one row makes Single
			// throw.
			var Model= (from model in dataAccessor.Execute()
                                         select model).DefaultIfEmpty(null).Single();

			return Model;

		}

		/// <summary>
		/// 批量删除数据
		/// </summary>
		public void DeleteByWhere(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// 1=2 is always false, so the OR'd strWhere alone picks the rows; an empty strWhere
			// deletes nothing and sends no command.
			strSql.Append("delete TB_GroupArmy_Inst_Arms where 1=2 ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" or ("+strWhere+")");
			}else{
				return;
			}
            int rows=AdoTemplate.ExecuteNonQuery(CommandType.Text,strSql.ToString());
		}
 
        #endregion  BasicMethod
		
	}
}
