/*
 * Reads, inserts, updates and deletes TB_Npc rows through Spring's AdoTemplate and maps them to
 * TB_Npc models. Add and Update bind NpcName as NVarChar and KeyV as VarChar, and only non-null
 * fields are written. Reads return the stored Version plus one, and Update requires that value to
 * still match. Add copies the new NpcId, Version and ClassName into the given model, and Update
 * copies in the refreshed Version.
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
	/// 数据访问类:TB_Npc
	/// </summary>
	public partial class TB_NpcDAL : AdoDaoSupport,ITB_NpcDAL
	{		
		#region  创建数据库对象实例
		/// <summary>
		/// One Database is shared by every instance of this class; DBHelper creates it on first
		/// access, and the setter replaces it for all instances.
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
		public IList<TB_Npc> GetList(string strLockStr,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// strLockStr follows the table name directly and comes before any WHERE, so it must
			// fit that position.
			strSql.Append(" select NpcId,NpcName,KeyV,Version+1 as Version,ClassName from TB_Npc "+ strLockStr);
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
		public TB_Npc Add(TB_Npc model)
		{
			string strColumn="";//列名
			string strValue="";//值
			IDbParameters parameters=AdoTemplate.CreateDbParameters();
			// A non-null field adds a column, an @placeholder and a parameter together, keeping
			// the column list, value list and bindings aligned.
			if(model.NpcName != null)
			{ 
				strColumn=DBHelper.BuildInsertColumnSql(strColumn,"NpcName");
				strValue=AppendInsertValue(strValue,"@NpcName");
				parameters.Add("NpcName",SqlDbType.NVarChar).Value=model.NpcName;
			}
			if(model.KeyV != null)
			{
				strColumn=DBHelper.BuildInsertColumnSql(strColumn,"KeyV");
				strValue=AppendInsertValue(strValue,"@KeyV");
				parameters.Add("KeyV",SqlDbType.VarChar).Value=model.KeyV;
			}
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" insert into TB_Npc (");
			strSql.Append(strColumn);
			strSql.Append(" )"); 
			strSql.Append(" values ("+strValue+") ");

			DataTable dataTable;
			string strReturn="";
			// With strReturn starting empty, this branch always runs and the later checks take
			// their else branches, giving " select @@Identity as ID , Version+1 as Version ,
			// ClassName as ClassName from TB_Npc where NpcId=(select @@Identity)".
			if(string.IsNullOrEmpty(strReturn)){
				strReturn +=" select @@Identity as ID ";
			}
			if(string.IsNullOrEmpty(strReturn)){
				strReturn += " select Version+1 as Version";
			}else{
				strReturn += " ,  Version+1 as Version ";
			}
			if(string.IsNullOrEmpty(strReturn)){
				strReturn += " select ClassName as ClassName";
			}else{
				strReturn += " , ClassName as ClassName";
			}
			if(!string.IsNullOrEmpty(strReturn.Trim())) strReturn += " from TB_Npc where NpcId=(select @@Identity)"; 
			strSql.Append(strReturn);
			DBHelper.RebuildParameter(parameters);
            // The batch's only result set comes from the trailing select, so Tables[0] row 0 holds
            // the new key, Version and ClassName.
            dataTable=AdoTemplate.DataSetCreate(CommandType.Text,strSql.ToString(),parameters).Tables[0];
			if(dataTable==null){
				throw new SeldaLio.T1.Exception.BusinessException("x0000007");
			}
			int NpcId= Convert.ToInt32( dataTable.Rows[0]["ID"] );
			model.NpcId=NpcId;
			int Version= Convert.ToInt32( dataTable.Rows[0]["Version"] );
			model.Version=Version;
			string ClassName= Convert.ToString( dataTable.Rows[0]["ClassName"] );
			model.ClassName=ClassName;
			return model; 
		}

		private static string AppendInsertValue(string strValue,string parameterName)
		{
			return string.IsNullOrEmpty(strValue) ? parameterName : strValue+","+parameterName;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public TB_Npc Update(TB_Npc model)
		{
			IDbParameters parameters=AdoTemplate.CreateDbParameters();
			string strSql="";
			string colomnsSql="";
			if(model.NpcName != null)
			{
				colomnsSql=DBHelper.BuildUpdateSql(colomnsSql,"NpcName = @NpcName");
				parameters.Add("NpcName",SqlDbType.NVarChar).Value=model.NpcName;
			}
			if(model.KeyV != null)
			{
				colomnsSql=DBHelper.BuildUpdateSql(colomnsSql,"KeyV = @KeyV");
				parameters.Add("KeyV",SqlDbType.VarChar).Value=model.KeyV;
			}
			
			strSql="Update TB_Npc set "+colomnsSql;
			strSql+=" where NpcId=@NpcId ";
			// Optimistic check: a stored Version of 2 is read as 3, and the update applies only
			// while Version+1 is still 3.
			strSql+="   and Version+1= "+model.Version;
			// If nothing was updated, the select is skipped, ExecuteScalar returns null and
			// x0000007 is thrown.
			string strReturn=" if @@ROWCOUNT>0 select Version+1 as Version from TB_Npc where NpcId=@NpcId";
			strSql+=strReturn;
			parameters.Add("NpcId",SqlDbType.Int).Value=model.NpcId;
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
			strSql.Append("delete TB_Npc where NpcId=@id ");
			IDbParameters parameters=AdoTemplate.CreateDbParameters();
			parameters.Add("id", SqlDbType.Int).Value=id;
			
			DBHelper.RebuildParameter(parameters);
            int rows=AdoTemplate.ExecuteNonQuery(CommandType.Text,strSql.ToString(),parameters) ;
			// An id that matches no row raises x0000006.
			if (rows == 0)
			{
				throw new SeldaLio.T1.Exception.BusinessException("x0000006");
			}
			
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TB_Npc GetModel(long id)
		{
			
			Database db = DBHelper.CreateDataBase();
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" select NpcId,NpcName,KeyV,Version+1 as Version,ClassName from TB_Npc where NpcId= "+ id+"" );
			var dataAccessor=GetDataAccessor(strSql);
			// No row gives null; two or more rows make Single throw.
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
			// The false 1=2 base leaves strWhere alone to pick the rows; an empty strWhere returns
			// without running a statement.
			strSql.Append("delete TB_Npc where 1=2 ");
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
