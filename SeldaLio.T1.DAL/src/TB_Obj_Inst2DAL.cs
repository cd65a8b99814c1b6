/*
 * Reads, inserts, updates and deletes TB_Obj_Inst2 rows by building SQL Server text at run time
 * and running it through the inherited AdoTemplate or GetDataAccessor. Unlike tables with a
 * Version column, these rows carry no concurrency check: Update matches on InstID alone. Add
 * writes the non-null field values into the SQL text through DBHelper.BuildInsertValueSql and
 * passes no parameters, then reads the new InstID back into the model. Update and DeleteById bind
 * their values as parameters and throw x0000006 when no row with the given InstID exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Spring.Data.Core;
using Spring.Data.Common;
using System.Linq;
using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using System.Text;

namespace SeldaLio.T1.DAL
{
	///<summary>
	///数据访问类:TB_Obj_Inst2DAL
	///</summary>
	public partial class TB_Obj_Inst2DAL : AdoDaoSupport, ITB_Obj_Inst2DAL
	{
		
		/// <summary>
		/// Microsoft.Practices.EnterpriseLibrary数据连接对象
		/// </summary>
		private static Database _DatabaseModel;
		/// <summary>
		/// 获取或设置Microsoft.Practices.EnterpriseLibrary数据连接对象
		/// </summary>
		public Database DatabaseModel
		{
			get
			{
				// The field is static, so the object created on the first get is shared by every
				// instance of this class.
				if (_DatabaseModel == null)
				{
					_DatabaseModel = DBHelper.CreateDataBase("");
				}
				return _DatabaseModel;
			}
			set
			{
				// Setting replaces the object for all instances at once.
				_DatabaseModel = value;
			}
		}


		#region TB_Obj_Inst2成员    
		/// <summary>
        /// 根据sql语句获取EtityList
        /// </summary>
        /// <returns>EntityIList</returns>
		public IList<TB_Obj_Inst2> GetList(string strLockStr,string strWhere)
		{
			// strLockStr goes straight after the table name, and strWhere is raw SQL added after "
			// where ". A null or empty strWhere returns every row. No Version column is selected.
			StringBuilder strSql = new StringBuilder();
			//sql语句开头 外模式
            strSql.Append(" select InstID,UserID,ParentSortID,ParentObjId,ParentInstID,SortID,ObjId from TB_Obj_Inst2 " + strLockStr);//内模式
			// 查询条件
			if ( !string.IsNullOrEmpty(strWhere) )
			{
				strSql.Append(" where " + strWhere );
			}
			
            var result = GetDataAccessor(strSql).Execute().ToList<TB_Obj_Inst2>();

			return result;
		}
		/// <summary>
		/// 添加TB_Obj_Inst2表
		/// </summary>
        /// <param name="model">TB_Obj_Inst2Model实体类</param>
		/// <returns>带有主键值的实体类</returns>
		public TB_Obj_Inst2 Add(TB_Obj_Inst2 model)
		{
	    	// Each non-null field adds its column name and its ToString() text to two parallel
	    	// lists, so their order matches. Null fields are left out of the insert.
	    	string strColumnSql ="";
			string strValueSql ="";

            if (model.UserID != null)
			{
				strColumnSql = DBHelper.BuildInsertColumnSql(strColumnSql, "UserID" );
				strValueSql = DBHelper.BuildInsertValueSql(strValueSql, model.UserID.ToString() );
            }
			if (model.ParentSortID != null)
			{
				strColumnSql = DBHelper.BuildInsertColumnSql(strColumnSql, "ParentSortID" );
				strValueSql = DBHelper.BuildInsertValueSql(strValueSql, model.ParentSortID.ToString() );
            }
			if (model.ParentObjId != null)
			{
				strColumnSql = DBHelper.BuildInsertColumnSql(strColumnSql, "ParentObjId" );
				strValueSql = DBHelper.BuildInsertValueSql(strValueSql, model.ParentObjId.ToString() );
            }
			if (model.ParentInstID != null)
			{
				strColumnSql = DBHelper.BuildInsertColumnSql(strColumnSql, "ParentInstID" );
				strValueSql = DBHelper.BuildInsertValueSql(strValueSql, model.ParentInstID.ToString() );
            }
			if (model.SortID != null)
			{
				strColumnSql = DBHelper.BuildInsertColumnSql(strColumnSql, "SortID" );
				strValueSql = DBHelper.BuildInsertValueSql(strValueSql, model.SortID.ToString() );
            }
			if (model.ObjId != null)
			{
				strColumnSql = DBHelper.BuildInsertColumnSql(strColumnSql, "ObjId" );
				strValueSql = DBHelper.BuildInsertValueSql(strValueSql, model.ObjId.ToString() );
            }
			//组装Sql
			StringBuilder strSql = new StringBuilder();
			strSql.Append(" insert into TB_Obj_Inst2 (");
			strSql.Append(strColumnSql);
			strSql.Append(" )");
			strSql.Append(" values (" + strValueSql + ") ");
			// The first test always holds on the empty string. The tail becomes " select
			// @@Identity as ID  from TB_Obj_Inst2 where InstID=(select @@Identity)", run in the
			// same batch after the insert.
			string sqlRvPKV="";
			//检查是否有返回主键
            if (string.IsNullOrEmpty(sqlRvPKV))
                sqlRvPKV += " select @@Identity as ID ";
            if (!string.IsNullOrEmpty(sqlRvPKV.Trim()))
                sqlRvPKV += " from TB_Obj_Inst2 where InstID=(select @@Identity)";
            strSql.Append(sqlRvPKV);
			//返回主键
			DataSet dsRvPK = AdoTemplate.DataSetCreate(
				System.Data.CommandType.Text,
				strSql.ToString()
			);
            // This DataSetCreate call takes no parameter set, since every value is already in the
            // text. The select's output is the first table because the insert returns none.
            DataTable dtbRVPK = dsRvPK.Tables[0];
			if (dtbRVPK == null)
			{
				throw new SeldaLio.T1.Exception.BusinessException("x0000007");
			}
            // Rows[0] assumes the select found the new row. Only InstID is written back into the
            // model, which is then returned.
            int ID = Convert.ToInt32(dtbRVPK.Rows[0]["ID"]);

            model.InstID = ID;

			return model;
		}
		/// <summary>
		/// 更新TB_Obj_Inst2表
		/// </summary>
        /// <param name="model">TB_Obj_Inst2Model实体类</param>
		/// <returns>更新后的实体类</returns>
		public TB_Obj_Inst2 Update(TB_Obj_Inst2 model)
		{
			
			//数据访问辅助类
            IDbParameters parameters = this.AdoTemplate.CreateDbParameters();


			// Null fields are skipped, so they keep their stored values. ParentInstID and InstID
			// are bound as BigInt and the other fields as Int.
			string strSql ="";

			StringBuilder strUSql = new StringBuilder();
			strUSql.Append("Update TB_Obj_Inst2 set ");

			if (model.UserID != null)
			{
				strSql = DBHelper.BuildUpdateSql(strSql, "UserID = @UserID");
				parameters.Add("UserID", SqlDbType.Int).Value = model.UserID;
			}
			if (model.ParentSortID != null)
			{
				strSql = DBHelper.BuildUpdateSql(strSql, "ParentSortID = @ParentSortID");
				parameters.Add("ParentSortID", SqlDbType.Int).Value = model.ParentSortID;
			}
			if (model.ParentObjId != null)
			{
				strSql = DBHelper.BuildUpdateSql(strSql, "ParentObjId = @ParentObjId");
				parameters.Add("ParentObjId", SqlDbType.Int).Value = model.ParentObjId;
			}
			if (model.ParentInstID != null)
			{
				strSql = DBHelper.BuildUpdateSql(strSql, "ParentInstID = @ParentInstID");
				parameters.Add("ParentInstID", SqlDbType.BigInt).Value = model.ParentInstID;
			}
			if (model.SortID != null)
			{
				strSql = DBHelper.BuildUpdateSql(strSql, "SortID = @SortID");
				parameters.Add("SortID", SqlDbType.Int).Value = model.SortID;
			}
			if (model.ObjId != null)
			{
				strSql = DBHelper.BuildUpdateSql(strSql, "ObjId = @ObjId");
				parameters.Add("ObjId", SqlDbType.Int).Value = model.ObjId;
			}

            strUSql.Append(strSql);
            // Matching is by InstID alone, so this update overwrites whatever is stored, without
            // any version comparison.
            strUSql.Append(" where InstID=@InstID  ");

			parameters.Add("InstID", SqlDbType.BigInt).Value = model.InstID;
			DBHelper.RebuildParameter(parameters);
            int ret = AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, strUSql.ToString(), parameters);

			// Zero affected rows means no row had that InstID, and that case throws x0000006.
			if (ret == 0)
			{
				throw new SeldaLio.T1.Exception.BusinessException("x0000006");
			}
			return model;
		}


        /// <summary>
        /// 根据主键删除TB_Obj_Inst2表一条记录
        /// </summary>
        /// <param name="id">TB_Obj_Inst2Id</param>
        public void DeleteById(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete TB_Obj_Inst2 where InstID=@id ");
            //数据访问辅助类
            IDbParameters parameters = this.AdoTemplate.CreateDbParameters();
            // The id is bound as BigInt, the same type Update uses for InstID.
            parameters.Add("id", SqlDbType.BigInt).Value = id;
            //组装参数
            DBHelper.RebuildParameter(parameters);
            int rows = AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, strSql.ToString(), parameters);
            // A missing InstID affects zero rows and throws x0000006.
            if (rows == 0)
            {
                throw new SeldaLio.T1.Exception.BusinessException("x0000006");
            }
        }

		/// <summary>
        /// 根据主键获得数据实体
        /// </summary>
        /// <param name="id">TB_Obj_Inst2Id</param>
        /// <returns>TB_Obj_Inst2Model实体类</returns>
		public TB_Obj_Inst2 GetModel(long id)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select InstID,UserID,ParentSortID,ParentObjId,ParentInstID,SortID,ObjId from TB_Obj_Inst2 where InstID= " + id);

            Database db = DBHelper.CreateDataBase("");
            // The id is written into the text as a number. An empty result gives null through
            // DefaultIfEmpty, and more than one row makes Single throw.
            var entity = GetDataAccessor(strSql).Execute().DefaultIfEmpty(null).Single<TB_Obj_Inst2>();

            return entity;
        }

		/// <summary>
		/// 从指定列中删除多条数据
		/// </summary>
		/// <param name="strWhere">删除条件，不包含where</param>
		public void DeleteByWhere(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			// where 1=2 matches nothing by itself, so only rows matching the or-ed strWhere are
			// deleted. For strWhere "UserID=5" the text is "delete TB_Obj_Inst2 where 1=2  or
			// (UserID=5)". An empty strWhere returns first.
			strSql.Append("delete TB_Obj_Inst2 where 1=2 ");
			if ( !string.IsNullOrEmpty(strWhere) )
			{
				strSql.Append(" or (" + strWhere + ")");
			}
            else
            {
                return;
            }
            // The affected-row count is not checked, so deleting nothing is not an error.
            int ret = AdoTemplate.ExecuteNonQuery(System.Data.CommandType.Text, strSql.ToString());

		}
		#endregion
	}
}
