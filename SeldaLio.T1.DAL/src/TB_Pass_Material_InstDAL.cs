/*
 * Reads and writes TB_Pass_Material_Inst rows, keyed by PMIId, through the inherited AdoTemplate
 * and follows the same Version-plus-one rule. Reads return the stored Version+1, Add and Update
 * return it too, and Update matches only a row whose Version+1 equals the model's value. Add and
 * Update send only non-null fields, pairing each column with a typed parameter. Update and
 * DeleteById throw a BusinessException when no row is affected, and DeleteByWhere does nothing
 * when given an empty condition.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using Spring.Data.Core;

using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace SeldaLio.T1.DAL
{
	/// <summary>
	/// 关卡实例数据访问
	/// </summary>
	public partial class TB_Pass_Material_InstDAL : AdoDaoSupport, ITB_Pass_Material_InstDAL
	{
        /// <summary>
        /// 数据库
        /// </summary>
        private static Database _DatabaseModel;
        /// <summary>
        /// The Database is static and created lazily on first get, so every instance of this class
        /// shares one Database until the setter swaps it.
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
		/// <summary>
		/// 得到关卡实例列表
		/// </summary>
        public IList<TB_Pass_Material_Inst> GetList(string strLockStr,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// strLockStr goes between the table name and any where clause, and each row's Version
			// comes back one higher than the stored value.
			strSql.Append(" select PMIId,PIId,SortId,ObjId,OPId,OPValue,Version+1 as Version,ClassName from TB_Pass_Material_Inst "+strLockStr);
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where " + strWhere);
			}
			DataAccessor<TB_Pass_Material_Inst> data = GetDataAccessor(strSql);
            return data.Execute().ToList();
		}
		
		/// <summary>
		/// 增加关卡实例
		/// </summary>
		public  TB_Pass_Material_Inst Add(TB_Pass_Material_Inst model)
		{
			var strColumn = "";
			var strValue = "";
			var dbPara = AdoTemplate.CreateDbParameters();
            // Only non-null fields are sent, and column names and @placeholders are appended in
            // the same order so they line up. OPValue is bound as Float, while the other fields
            // are Int.
            if (model.PIId != null)
			{
				strColumn = DBHelper.BuildInsertColumnSql(strColumn, "PIId");
                strValue = BuildInsertParameterSql(strValue, "PIId");
				dbPara.Add("PIId",System.Data.SqlDbType.Int).Value = model.PIId;
			}
            if (model.SortId != null)
			{
				strColumn = DBHelper.BuildInsertColumnSql(strColumn, "SortId");
                strValue = BuildInsertParameterSql(strValue, "SortId");
				dbPara.Add("SortId",System.Data.SqlDbType.Int).Value = model.SortId;
			}
            if (model.ObjId != null)
			{
				strColumn = DBHelper.BuildInsertColumnSql(strColumn, "ObjId");
                strValue = BuildInsertParameterSql(strValue, "ObjId");
				dbPara.Add("ObjId",System.Data.SqlDbType.Int).Value = model.ObjId;
			}
            if (model.OPId != null)
			{
				strColumn = DBHelper.BuildInsertColumnSql(strColumn, "OPId");
                strValue = BuildInsertParameterSql(strValue, "OPId");
				dbPara.Add("OPId",System.Data.SqlDbType.Int).Value = model.OPId;
			}
            if (model.OPValue != null)
			{
				strColumn = DBHelper.BuildInsertColumnSql(strColumn, "OPValue");
                strValue = BuildInsertParameterSql(strValue, "OPValue");
				dbPara.Add("OPValue",System.Data.SqlDbType.Float).Value = model.OPValue;
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" insert into TB_Pass_Material_Inst (");
			strSql.Append(strColumn);
			strSql.Append(" )");
			strSql.Append(" values ("+strValue+") ");
			var strReturnSql = "";
			// Because strReturnSql starts empty, this chain always produces the equivalent of
			// "select @@Identity as ID, Version+1 as Version, ClassName as ClassName from
			// TB_Pass_Material_Inst where PMIId=(select @@Identity)", which reads the new row back
			// in the same batch.
			if (string.IsNullOrEmpty(strReturnSql)){strReturnSql+=" select @@Identity as ID ";};
            if (string.IsNullOrEmpty(strReturnSql)){ strReturnSql+=" select Version+1 as Version"; } else{ strReturnSql+=" ,  Version+1 as Version "; }
            if (string.IsNullOrEmpty(strReturnSql)){ strReturnSql+=" select ClassName as ClassName"; } else{ strReturnSql+=" , ClassName as ClassName"; }
			if (!string.IsNullOrEmpty(strReturnSql.Trim()))strReturnSql+=" from TB_Pass_Material_Inst where PMIId=(select @@Identity)";
			strSql.Append(strReturnSql);
			DBHelper.RebuildParameter(dbPara);
            DataTable dt= AdoTemplate.DataSetCreate(CommandType.Text, strSql.ToString(), dbPara).Tables[0];
            if (dt == null)
            {
                throw new Exception.BusinessException("x0000007");
            }
			// The identity value comes back under the alias ID but is stored in PMIId, the key
			// this table uses.
			var Id=Convert.ToInt32(dt.Rows[0]["ID"]);
			model.PMIId=Id;
			var Version=Convert.ToInt32(dt.Rows[0]["Version"]);
			model.Version=Version;
			var ClassName=Convert.ToString(dt.Rows[0]["ClassName"]);
			model.ClassName=ClassName;
			
			return model;
		}
		/// <summary>
		/// 更新关卡实例
		/// </summary>
		public TB_Pass_Material_Inst Update(TB_Pass_Material_Inst model)
		{
			var dbPara = AdoTemplate.CreateDbParameters();
            var strColumn = "";
			StringBuilder strSql=new StringBuilder();
			strSql.Append("Update TB_Pass_Material_Inst set ");
            if (model.PIId != null)
			{
				strColumn = DBHelper.BuildUpdateSql(strColumn, "PIId = @PIId");
				dbPara.Add("PIId",System.Data.SqlDbType.Int).Value = model.PIId;
			}
            if (model.SortId != null)
			{
				strColumn = DBHelper.BuildUpdateSql(strColumn, "SortId = @SortId");
				dbPara.Add("SortId",System.Data.SqlDbType.Int).Value = model.SortId;
			}
            if (model.ObjId != null)
			{
				strColumn = DBHelper.BuildUpdateSql(strColumn, "ObjId = @ObjId");
				dbPara.Add("ObjId",System.Data.SqlDbType.Int).Value = model.ObjId;
			}
            if (model.OPId != null)
			{
				strColumn = DBHelper.BuildUpdateSql(strColumn, "OPId = @OPId");
				dbPara.Add("OPId",System.Data.SqlDbType.Int).Value = model.OPId;
			}
            if (model.OPValue != null)
			{
				strColumn = DBHelper.BuildUpdateSql(strColumn, "OPValue = @OPValue");
				dbPara.Add("OPValue",System.Data.SqlDbType.Float).Value = model.OPValue;
			}
			strSql.Append(strColumn);
			// A row matches only when its stored Version+1 equals model.Version, e.g. a stored 7
			// against a model holding 8. If the version misses or the PMIId is unknown, @@ROWCOUNT
			// stays 0, nothing is selected, and the null scalar becomes BusinessException
			// x0000007.
			strSql.Append(" where PMIId=@PMIId    and Version+1= "+model.Version);
			strSql.Append(" if @@ROWCOUNT>0 select Version+1 as Version from TB_Pass_Material_Inst where PMIId=@PMIId");
			// PMIId is bound as BigInt, and the same @PMIId serves both the where clause and the
			// follow-up select.
			dbPara.Add("PMIId", System.Data.SqlDbType.BigInt).Value =model.PMIId;

			DBHelper.RebuildParameter(dbPara);
            var Version = AdoTemplate.ExecuteScalar(CommandType.Text, strSql.ToString(),dbPara);
            if (Version == null)
            {
                throw new Exception.BusinessException("x0000007");
            }
            model.Version = Convert.ToInt32(Version);
			
			return model;
		}

		
		/// <summary>
		/// 删除关卡实例
		/// </summary>
		public void DeleteById(long id)
		{
			
			// Zero affected rows means no row had that PMIId, and this raises BusinessException
			// x0000006.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete TB_Pass_Material_Inst where PMIId=@id ");
			var dbPara = AdoTemplate.CreateDbParameters();
			dbPara.Add("id", System.Data.SqlDbType.BigInt).Value = id;
			DBHelper.RebuildParameter(dbPara);
			var ret= AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString(),dbPara);
            if (ret == 0)
            {
                throw new Exception.BusinessException("x0000006");
            }
		}


		
		/// <summary>
		/// 得到关卡实例一个对象实体
		/// </summary>
		public TB_Pass_Material_Inst GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();			
			strSql.Append(" select PMIId,PIId,SortId,ObjId,OPId,OPValue,Version+1 as Version,ClassName from TB_Pass_Material_Inst ");
			// Concatenating the long id adds only digits. DefaultIfEmpty(null).Single() returns
			// null when nothing matches and throws when more than one row matches.
			strSql.Append(" where PMIId= "+id);
            var db = DBHelper.CreateDataBase("");
			DataAccessor<TB_Pass_Material_Inst> data =GetDataAccessor(strSql); 
			return data.Execute().DefaultIfEmpty(null).Single();
		}
		/// <summary>
		/// 按条件删除数据
		/// </summary>
		public void DeleteByWhere(string strWhere)
		{
			// 1=2 is never true, so the delete reaches only rows matching strWhere. A null or
			// empty condition returns without deleting anything, and a condition that matches no
			// rows is not reported.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete TB_Pass_Material_Inst where 1=2 ");
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" or ("+strWhere+")");
			}
			else
			{
				return;
			}
			var ret= AdoTemplate.ExecuteNonQuery(CommandType.Text, strSql.ToString());
		}

		private static string BuildInsertParameterSql(string strValue, string paramName)
		{
			return string.IsNullOrEmpty(strValue) ? "@" + paramName : strValue + ",@" + paramName;
		}
	}
}
