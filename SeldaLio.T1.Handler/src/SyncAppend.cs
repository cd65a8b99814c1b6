/*
 * Copies a game and the records that hang off it from the local database into a second database,
 * which is named by a connection string. Reads go through the BLL objects set on the properties,
 * and writes go through Common.Database with SQL text built here. Each copy method loads a local
 * row, deletes the target row with the same key if one exists, and inserts a new row that carries
 * the local key. It then copies the rows that point to it, so a parent is written before its
 * children. SyncPass is the root of the game tree; SyncNPC, SyncMaterial and SyncMaterialType are
 * separate entry points that the game tree does not reach.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace SeldaLio.T1.Handler
{
	/// <summary>
	/// Holds no state except the BLL references below. Calls share only those objects and the
	/// connection string passed along each call. Every BLL property a method uses must be set
	/// before that method runs, because none is checked for null here.
	/// </summary>
	public class SyncAppend : ISyncAppend
	{
		/// <summary>
		/// Each private field backs the public property beside it, so the BLL objects can be
		/// assigned from outside. The copy methods read them through the properties.
		/// </summary>
		private IBLL.ITB_Append_GameBLL appendGameBLL;
		public IBLL.ITB_Append_GameBLL TB_Append_GameBLL { get => appendGameBLL; set => appendGameBLL = value; }
		private IBLL.ITB_Append_Pass_RelationBLL appendPassRelationBLL;
		public IBLL.ITB_Append_Pass_RelationBLL TB_Append_Pass_RelationBLL { get => appendPassRelationBLL; set => appendPassRelationBLL = value; }
		private IBLL.ITB_PassBLL passBLL;
		public IBLL.ITB_PassBLL TB_PassBLL { get => passBLL; set => passBLL = value; }
		private IBLL.ITB_Pass_Group_TypeBLL passGroupTypeBLL;
		public IBLL.ITB_Pass_Group_TypeBLL TB_Pass_Group_TypeBLL { get => passGroupTypeBLL; set => passGroupTypeBLL = value; }
		private IBLL.ITB_Pass_MaterialBLL passMaterialBLL;
		public IBLL.ITB_Pass_MaterialBLL TB_Pass_MaterialBLL { get => passMaterialBLL; set => passMaterialBLL = value; }
		private IBLL.ITB_Gloabal_Task_TargetBLL gloabalTaskTargetBLL;
		public IBLL.ITB_Gloabal_Task_TargetBLL TB_Gloabal_Task_TargetBLL { get => gloabalTaskTargetBLL; set => gloabalTaskTargetBLL = value; }
		private IBLL.ITB_Pass_RewardBLL passRewardBLL;
		public IBLL.ITB_Pass_RewardBLL TB_Pass_RewardBLL { get => passRewardBLL; set => passRewardBLL = value; }
		private IBLL.ITB_Scene_InfoBLL sceneInfoBLL;
		public IBLL.ITB_Scene_InfoBLL TB_Scene_InfoBLL { get => sceneInfoBLL; set => sceneInfoBLL = value; }
		private IBLL.ITB_Scene_Sel_InfoBLL sceneSelInfoBLL;
		public IBLL.ITB_Scene_Sel_InfoBLL TB_Scene_Sel_InfoBLL { get => sceneSelInfoBLL; set => sceneSelInfoBLL = value; }
		private IBLL.ITB_Pass_PartBLL passPartBLL;
		public IBLL.ITB_Pass_PartBLL TB_Pass_PartBLL { get => passPartBLL; set => passPartBLL = value; }
		private IBLL.ITB_NpcBLL npcBLL;
		public IBLL.ITB_NpcBLL TB_NpcBLL { get => npcBLL; set => npcBLL = value; }
		private IBLL.ITB_Material_TypeBLL materialTypeBLL;
		public IBLL.ITB_Material_TypeBLL TB_Material_TypeBLL { get => materialTypeBLL; set => materialTypeBLL = value; }
		private IBLL.ITB_MaterialBLL materialBLL;
		public IBLL.ITB_MaterialBLL TB_MaterialBLL { get => materialBLL; set => materialBLL = value; }
		private IBLL.ITB_Append_Game_ReferencesBLL appendGameReferencesBLL;
		public IBLL.ITB_Append_Game_ReferencesBLL TB_Append_Game_ReferencesBLL { get => appendGameReferencesBLL; set => appendGameReferencesBLL = value; }


		/// <summary>
		/// ID is the local AGId. DatabaseConn is the target connection string, handed unchanged to
		/// every Common.Database call and to every child copy, so the whole tree lands in one
		/// target. The order is: game row, then its type 1 scenes, then its references, then its
		/// level links with their subtrees.
		/// </summary>
		public void SyncPass(int ID, string DatabaseConn)
		{
			// An ID with no local row returns here, before anything in the target is touched.
			Model.TB_Append_Game AG = TB_Append_GameBLL.GetModel(ID);//获取本地数据库SQL中的游戏。
			if (AG == null)
				return;
			//连接第二数据库
			DataTable targetRows = Common.Database.ExecuteDataset(DatabaseConn, CommandType.Text, "SELECT AGId FROM TB_Append_Game WHERE AGId=" + ID).Tables[0];
			// The same ID is checked and then deleted in the target before the row is inserted
			// again. Running the sync twice leaves one row, not two, but the steps are separate
			// statements with no shared transaction between them.
			if (targetRows.Rows.Count > 0)//根据传过来的ID。查询对应的数据库的列是否存在，如果为真，就把此行删除。
				Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, "DELETE FROM TB_Append_Game WHERE AGId=" + ID);

			// The statement is built in two builders. strSql gets the column names and valuesSql
			// gets the matching literals, each followed by a comma. Every column append must be
			// paired with a value append, or GetStrSQL produces unequal column and value counts.
			StringBuilder strSql = new StringBuilder();//把字符串变成可变字符串。
			strSql.Append("INSERT INTO TB_Append_Game(");//插入游戏.
			StringBuilder valuesSql = new StringBuilder();
			valuesSql.Append(" VALUES(");
			// This block always runs. Only non-null properties become columns, so a null local
			// value leaves that column to the target table's default.
			if (1 == 1)//游戏的全部属性
			{
				if (AG.AGId != null)
				{
					strSql.Append("AGId,");
					// Every value, numeric ones included, is written as a quoted literal. The
					// target database has to convert '12' to the column's type on insert.
					valuesSql.Append("'" + AG.AGId + "',");//如果此行不为空，则添加进字符串。
				}
				if (AG.AGName != null)
				{
					strSql.Append("AGName,");
					// Text fields pass through SqlEscape, so a quote in a name or description does
					// not end the literal. Numeric fields are concatenated in their default string
					// form.
					valuesSql.Append("'" + SqlEscape(AG.AGName) + "',");
				}
				if (AG.AGDes != null)
				{
					strSql.Append("AGDes,");
					valuesSql.Append("'" + SqlEscape(AG.AGDes) + "',");
				}
				if (AG.IsMustLevel != null)
				{
					strSql.Append("IsMustLevel,");
					// IsMustLevel is passed to SqlEscape, which takes a string, so this flag is
					// held as text in the model. The same holds for IsOpen below.
					valuesSql.Append("'" + SqlEscape(AG.IsMustLevel) + "',");
				}
				if (AG.AttackedCount != null)
				{
					strSql.Append("AttackedCount,");
					valuesSql.Append("'" + AG.AttackedCount + "',");
				}
				if (AG.MinLevel != null)
				{
					strSql.Append("MinLevel,");
					valuesSql.Append("'" + AG.MinLevel + "',");
				}
				if (AG.MIId != null)
				{
					strSql.Append("MIId,");
					valuesSql.Append("'" + AG.MIId + "',");
				}
				if (AG.IsOpen != null)
				{
					strSql.Append("IsOpen,");
					valuesSql.Append("'" + SqlEscape(AG.IsOpen) + "',");
				}
			}

			// The insert uses the local AGId as is, so the same key is kept in both databases. The
			// delete above makes this a replace instead of a duplicate-key insert.
			Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, GetStrSQL(strSql, valuesSql));//追加插入的SQL语句


			//游戏参考
			IList<Model.TB_Scene_Info> TB_Scene_Info = TB_Scene_InfoBLL.GetList("with(nolock)", "Type=1 and TaskID=" + ID);//读取此游戏ID对应的场景任务.筛选出每个场景任务.
			// Scenes are tied to their owner by Type together with TaskID: Type 1 with the game ID
			// here, Type 2 with a PassId in SyncHard, and Type 3 with a PPId in
			// SyncTB_Gloabal_Task_Target. The Type filter stops IDs from different owner tables
			// from matching each other.
			foreach (Model.TB_Scene_Info item in TB_Scene_Info)
			{
				SyncTB_Scene_Info((int)item.SIId, DatabaseConn);
			}
			//通过游戏的ID，获取对应的参考。
			IList<Model.TB_Append_Game_References> AppendGameRefe = TB_Append_Game_ReferencesBLL.GetList("with(nolock)", "AGId=" + ID);
			// References have no child rows. SyncReferences reloads each one by AGRId instead of
			// writing the listed object.
			foreach (Model.TB_Append_Game_References item in AppendGameRefe)
			{
				SyncReferences(item.AGRId, DatabaseConn);
			}
			//关卡连线.通过游戏的ID，获取相应的连线ID，用ID作为插入值。
			IList<Model.TB_Append_Pass_Relation> AppendPassRela = TB_Append_Pass_RelationBLL.GetList("with(nolock)", "AGId=" + ID);
			// Links are copied last, after the game row whose key they carry as AGId.
			foreach (Model.TB_Append_Pass_Relation item in AppendPassRela)
			{
				// Each link pulls in its levels and everything below them, so this call copies
				// most of the game's tree.
				SyncHard((int)item.RelationID, DatabaseConn);
			}
		}

		/// <summary>
		/// Replaces one reference row keyed by AGRId. The ID must exist locally, because unlike
		/// SyncPass there is no null check before the loaded fields are read.
		/// </summary>
		public void SyncReferences(int ID, string DatabaseConn)
		{
			Model.TB_Append_Game_References AGRF = TB_Append_Game_ReferencesBLL.GetModel(ID);//获取本地数据库SQL中的参考。
			//连接第二数据库
			DataTable targetRows = Common.Database.ExecuteDataset(DatabaseConn, CommandType.Text, "SELECT AGRId FROM TB_Append_Game_References WHERE AGRId=" + ID).Tables[0];
			// The existence check only decides whether the DELETE runs. In both cases the INSERT
			// below follows.
			if (targetRows.Rows.Count > 0)//根据传过来的ID。查询对应的数据库的列是否存在，如果为真，就把此行删除。
				Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, "DELETE FROM TB_Append_Game_References WHERE AGRId=" + ID);

			StringBuilder strSql = new StringBuilder();//把字符串变成可变字符串。
			strSql.Append("INSERT INTO TB_Append_Game_References(");//插入参考.
			StringBuilder valuesSql = new StringBuilder();
			valuesSql.Append(" VALUES(");
			if (1 == 1)//参考全部属性
			{
				if (AGRF.AGRId != null)
				{
					strSql.Append("AGRId,");
					valuesSql.Append("'" + AGRF.AGRId + "',");//如果此行不为空，则添加进字符串。
				}
				if (AGRF.CountryId != null)
				{
					strSql.Append("CountryId,");
					valuesSql.Append("'" + AGRF.CountryId + "',");
				}
				// AGId is copied as stored, so the reference stays attached to the same game in
				// the target.
				if (AGRF.AGId != null)
				{
					strSql.Append("AGId,");
					valuesSql.Append("'" + AGRF.AGId + "',");
				}
				if (AGRF.AGRPositionX != null)
				{
					strSql.Append("AGRPositionX,");
					valuesSql.Append("'" + AGRF.AGRPositionX + "',");
				}
				if (AGRF.AGRPositionY != null)
				{
					strSql.Append("AGRPositionY,");
					valuesSql.Append("'" + AGRF.AGRPositionY + "',");
				}
			}
			Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, GetStrSQL(strSql, valuesSql));//追加插入的SQL语句
		}

		/// <summary>
		/// Replaces one link row keyed by RelationID, then walks every level whose RelationID
		/// matches. For each level the order is: level row, its groups with their materials, its
		/// pass goals with their scenes and targets, its type 2 scenes, then its rewards.
		/// </summary>
		public void SyncHard(int ID, string DatabaseConn)
		{
			Model.TB_Append_Pass_Relation APRN = TB_Append_Pass_RelationBLL.GetModel(ID);//获取本地数据库SQL中的关卡连线。
																						 //连接第二数据库
			DataTable targetRows = Common.Database.ExecuteDataset(DatabaseConn, CommandType.Text, "SELECT RelationID FROM TB_Append_Pass_Relation WHERE RelationID=" + ID).Tables[0];
			if (targetRows.Rows.Count > 0)//根据传过来的ID。查询对应的数据库的列是否存在，如果为真，就把此行删除。
				Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, "DELETE FROM TB_Append_Pass_Relation WHERE RelationID=" + ID);

			StringBuilder strSql = new StringBuilder();//把字符串变成可变字符串。
			strSql.Append("INSERT INTO TB_Append_Pass_Relation(");//插入关卡连线.
			StringBuilder valuesSql = new StringBuilder();
			valuesSql.Append(" VALUES(");
			if (1 == 1)//关卡连线全部属性
			{
				//关卡连线自己的
				if (APRN.RelationID != null)
				{
					strSql.Append("RelationID,");
					valuesSql.Append("'" + APRN.RelationID + "',");//如果此行不为空，则添加进字符串。
				}
				if (APRN.AGId != null)
				{
					strSql.Append("AGId,");
					valuesSql.Append("'" + APRN.AGId + "',");
				}
				if (APRN.PassName != null)
				{
					strSql.Append("PassName,");
					valuesSql.Append("'" + SqlEscape(APRN.PassName) + "',");
				}
				if (APRN.PassDes != null)
				{
					strSql.Append("PassDes,");
					valuesSql.Append("'" + SqlEscape(APRN.PassDes) + "',");
				}
				if (APRN.MapX != null)
				{
					strSql.Append("MapX,");
					valuesSql.Append("'" + APRN.MapX + "',");
				}
				if (APRN.MapY != null)
				{
					strSql.Append("MapY,");
					valuesSql.Append("'" + APRN.MapY + "',");
				}
			}
			// The link row is inserted before the loop because each level written below carries
			// this RelationID.
			Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, GetStrSQL(strSql, valuesSql));//追加插入的SQL语句
																									  //关卡连线的子表，关卡，通过连线获取每个关卡。
			IList<Model.TB_Pass> TB_Pass = TB_PassBLL.GetList("with(nolock)", "RelationID="+ID);
			// Levels are handled inline here instead of through a separate method. Their check,
			// delete and insert run for every level on each call.
			foreach (Model.TB_Pass item in TB_Pass)
			{
				// Each level row is replaced before its groups, goals, scenes and rewards are
				// copied. A child always goes in after the row it refers to.
				DataTable targetItemRows = Common.Database.ExecuteDataset(DatabaseConn, CommandType.Text, "SELECT PassId FROM TB_Pass WHERE PassId=" + item.PassId).Tables[0];
				// Each level is checked by its own PassId, whether or not the link row already
				// existed in the target.
				if (targetItemRows.Rows.Count > 0)//根据传过来的ID。查询对应的数据库的列是否存在，如果为真，就把此行删除。
					Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, "DELETE FROM TB_Pass WHERE PassId=" + item.PassId);

				// Both builders are replaced for each level. Appending to the link's builders
				// would put the level's columns after the link statement's text and produce broken
				// SQL.
				strSql = new StringBuilder();//把字符串变成可变字符串。
				strSql.Append("INSERT INTO TB_Pass(");//插入关卡.
				valuesSql = new StringBuilder();
				valuesSql.Append(" VALUES(");
				if (1 == 1)//关卡全部属性
				{
					if (item.PassId != null)
					{
						strSql.Append("PassId,");
						valuesSql.Append("'" + item.PassId + "',");//如果此行不为空，则添加进字符串。
					}
					if (item.RelationID != null)
					{
						strSql.Append("RelationID,");
						valuesSql.Append("'" + item.RelationID + "',");
					}
					if (item.AGId != null)
					{
						strSql.Append("AGId,");
						valuesSql.Append("'" + item.AGId + "',");
					}
					if (item.MIId != null)
					{
						strSql.Append("MIId,");
						valuesSql.Append("'" + item.MIId + "',");
					}
					// MIId and PHId are copied as stored. This method does not copy the rows they
					// point to, so those rows must already be present in the target for the values
					// to resolve there.
					if (item.PHId != null)
					{
						strSql.Append("PHId,");
						valuesSql.Append("'" + item.PHId + "',");
					}
					if (item.IsMany != null)
					{
						strSql.Append("IsMany,");
						valuesSql.Append("'" + SqlEscape(item.IsMany) + "',");
					}
					if (item.MinUserNum != null)
					{
						strSql.Append("MinUserNum,");
						valuesSql.Append("'" + item.MinUserNum + "',");
					}
					if (item.MaxUserNum != null)
					{
						strSql.Append("MaxUserNum,");
						valuesSql.Append("'" + item.MaxUserNum + "',");
					}
					if (item.IsWithPart != null)
					{
						strSql.Append("IsWithPart,");
						valuesSql.Append("'" + SqlEscape(item.IsWithPart) + "',");
					}
					if (item.IsHide != null)
					{
						strSql.Append("IsHide,");
						valuesSql.Append("'" + SqlEscape(item.IsHide) + "',");
					}
					if (item.Time != null)
					{
						strSql.Append("Time,");
						valuesSql.Append("'" + item.Time + "',");
					}
					if (item.AttackNum != null)
					{
						strSql.Append("AttackNum,");
						valuesSql.Append("'" + item.AttackNum + "',");
					}
					if (item.IsOpen != null)
					{
						strSql.Append("IsOpen,");
						valuesSql.Append("'" + SqlEscape(item.IsOpen) + "',");
					}
				}
				// The level must exist in the target before the calls below, since every child row
				// written next carries this PassId.
				Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, GetStrSQL(strSql, valuesSql));
				//目录
				SyncHardGroup(item.PassId, DatabaseConn);
				//SQL通用插入方法,通过关卡获取目标，目标可复制
				SyncTB_Gloabal_Task_Target(item.PassId, DatabaseConn);
				//获取关卡NPC
				IList<Model.TB_Scene_Info> TB_Scene_InfoS = TB_Scene_InfoBLL.GetList("with(nolock)", "Type='2' and TaskID=" + item.PassId);
				// Each type 2 scene is copied by SIId together with its choice rows.
				foreach (Model.TB_Scene_Info o in TB_Scene_InfoS)
				{
					SyncTB_Scene_Info((int)o.SIId, DatabaseConn);
				}
				//奖励，通过关卡获取对应的奖励。奖励可复制
				IList<Model.TB_Pass_Reward> TB_Pass_Rewards = TB_Pass_RewardBLL.GetList("with(nolock)", "TaskOrPass in('2','4','5','6') and TypeID=" + item.PassId);
				// Only rewards whose TaskOrPass is '2', '4', '5' or '6' and whose TypeID is this
				// PassId are copied. Rows with another TaskOrPass value and the same TypeID are
				// left untouched in both databases.
				foreach (Model.TB_Pass_Reward reward in TB_Pass_Rewards)
				{
					SyncJL(reward.ID, DatabaseConn);
				}
			}
		}

		/// <summary>
		/// PassID is the owning level. A level with no groups produces no statements here.
		/// </summary>
		public void SyncHardGroup(int PassID, string DatabaseConn)
		{
			// One pass can have several groups. Each one is replaced and then its materials are
			// copied.
			IList<Model.TB_Pass_Group_Type> TB_PGTS = TB_Pass_Group_TypeBLL.GetList("with(nolock)", "PassId=" + PassID);//通过PassId获取对应的分组
			foreach (Model.TB_Pass_Group_Type item in TB_PGTS)
			{
				DataTable targetItemRows = Common.Database.ExecuteDataset(DatabaseConn, CommandType.Text, "SELECT ID FROM TB_Pass_Group_Type WHERE ID=" + item.ID).Tables[0];
				if (targetItemRows.Rows.Count > 0)//根据传过来的ID。查询对应的数据库的列是否存在，如果为真，就把此行删除。
					Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, "DELETE FROM TB_Pass_Group_Type WHERE ID=" + item.ID);

				// New builders for each group, so each INSERT holds only that group's columns.
				StringBuilder strSql = new StringBuilder();//把字符串变成可变字符串。
				strSql.Append("INSERT INTO TB_Pass_Group_Type(");
				StringBuilder valuesSql = new StringBuilder();
				valuesSql.Append(" VALUES(");
				if (1 == 1)
				{
					if (item.ID != null)
					{
						strSql.Append("ID,");
						valuesSql.Append("'" + item.ID + "',");//如果此行不为空，则添加进字符串。
					}
					if (item.GroupName != null)
					{
						strSql.Append("GroupName,");
						valuesSql.Append("'" + SqlEscape(item.GroupName) + "',");
					}
					if (item.PassId != null)
					{
						strSql.Append("PassId,");
						valuesSql.Append("'" + item.PassId + "',");
					}
					if (item.OrderNum != null)
					{
						strSql.Append("OrderNum,");
						valuesSql.Append("'" + item.OrderNum + "',");
					}
				}
				// The group row goes in first because every material copied next carries its ID as
				// GroupID.
				Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, GetStrSQL(strSql, valuesSql));
				//物资
				SyncPass_Material(item.ID, DatabaseConn);
			}
		}
		//同步物资
		public void SyncPass_Material(int GroupID, string DatabaseConn)
		{
			//通过传过来的分组ID获取对应的物资
			IList<Model.TB_Pass_Material> TB_PGTS = TB_Pass_MaterialBLL.GetList("with(nolock)", "GroupID=" + GroupID);
			// Each material of the group is replaced by its own ID, and these rows have no
			// children. The PassId on each material is copied as stored and is not compared with
			// the group's PassId.
			foreach (Model.TB_Pass_Material item in TB_PGTS)
			{
				DataTable targetItemRows = Common.Database.ExecuteDataset(DatabaseConn, CommandType.Text, "SELECT ID FROM TB_Pass_Material WHERE ID=" + item.ID).Tables[0];
				if (targetItemRows.Rows.Count > 0)//根据传过来的ID。查询对应的数据库的列是否存在，如果为真，就把此行删除。
					Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, "DELETE FROM TB_Pass_Material WHERE ID=" + item.ID);

				StringBuilder strSql = new StringBuilder();//把字符串变成可变字符串。
				strSql.Append("INSERT INTO TB_Pass_Material(");
				StringBuilder valuesSql = new StringBuilder();
				valuesSql.Append(" VALUES(");
				if (1 == 1)
				{
					if (item.ID != null)
					{
						strSql.Append("ID,");
						valuesSql.Append("'" + item.ID + "',");//如果此行不为空，则添加进字符串。
					}
					if (item.PassId != null)
					{
						strSql.Append("PassId,");
						valuesSql.Append("'" + item.PassId + "',");
					}
					if (item.GroupID != null)
					{
						strSql.Append("GroupID,");
						valuesSql.Append("'" + item.GroupID + "',");
					}
					if (item.MIId != null)
					{
						strSql.Append("MIId,");
						valuesSql.Append("'" + item.MIId + "',");
					}
					if (item.Num != null)
					{
						strSql.Append("Num,");
						valuesSql.Append("'" + item.Num + "',");
					}
					if (item.XPoint != null)
					{
						strSql.Append("XPoint,");
						valuesSql.Append("'" + item.XPoint + "',");
					}
					if (item.YPoint != null)
					{
						strSql.Append("YPoint,");
						valuesSql.Append("'" + item.YPoint + "',");
					}
					// MinStopTIme and MaxStopTIme are the column names exactly as the INSERT
					// spells them, so the target table must use the same spelling.
					if (item.MinStopTIme != null)
					{
						strSql.Append("MinStopTIme,");
						valuesSql.Append("'" + item.MinStopTIme + "',");
					}
					if (item.MaxStopTIme != null)
					{
						strSql.Append("MaxStopTIme,");
						valuesSql.Append("'" + item.MaxStopTIme + "',");
					}
					// WalkPoint is text, so it is escaped. The numeric point fields above it are
					// concatenated directly.
					if (item.WalkPoint != null)
					{
						strSql.Append("WalkPoint,");
						valuesSql.Append("'" + SqlEscape(item.WalkPoint) + "',");
					}
				}
				Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, GetStrSQL(strSql, valuesSql));
			}
		}

		/// <summary>
		/// The rows this method replaces first are TB_Pass_Part rows. TB_Gloabal_Task_Target rows
		/// are written only through SyncMB, one per target owned by a pass goal. PassID is a
		/// level's PassId.
		/// </summary>
		public void SyncTB_Gloabal_Task_Target(int PassID, string DatabaseConn)
		{
			// Every pass goal of the level is copied, then its type 3 scenes and its goal targets.
			IList<Model.TB_Pass_Part> TB_Pass_Parts = TB_Pass_PartBLL.GetList("with(nolock)", "PassId=" + PassID);//通过传来的PassID，获取对应的通关目标.



			foreach (Model.TB_Pass_Part item in TB_Pass_Parts)
			{
				//将获取到的全部值插入传过来的SQL语句中。
				DataTable targetItemRows = Common.Database.ExecuteDataset(DatabaseConn, CommandType.Text, "SELECT PPId FROM TB_Pass_Part WHERE PPId=" + item.PPId).Tables[0];
				if (targetItemRows.Rows.Count > 0)//根据传过来的ID。查询对应的数据库的列是否存在，如果为真，就把此行删除。
					Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, "DELETE FROM TB_Pass_Part WHERE PPId=" + item.PPId);

				// Fresh builders for each goal, so one goal's columns never leak into the next
				// statement.
				StringBuilder strSql = new StringBuilder();//把字符串变成可变字符串。

				strSql.Append("INSERT INTO TB_Pass_Part(");//插入通关目标.
				StringBuilder valuesSql = new StringBuilder();
				valuesSql.Append(" VALUES(");
				if (1 == 1)//域属性，可为空
				{
					if (item.PPId != null)
					{
						strSql.Append("PPId,");
						valuesSql.Append("'" + item.PPId + "',");//如果此行不为空，则添加进字符串。
					}
					if (item.PPName != null)
					{
						strSql.Append("PPName,");
						valuesSql.Append("'" + SqlEscape(item.PPName) + "',");
					}
					if (item.PassId != null)
					{
						strSql.Append("PassId,");
						valuesSql.Append("'" + item.PassId + "',");
					}
					if (item.PPSort != null)
					{
						strSql.Append("PPSort,");
						valuesSql.Append("'" + item.PPSort + "',");
					}
				}
				// The goal row is inserted before its scenes and targets, which refer to it
				// through TaskID equal to PPId.
				Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, GetStrSQL(strSql, valuesSql));



				//获取对应NPC的列表，传过去给专门获取NPC的方法。
				IList<Model.TB_Scene_Info> TB_Scene_InfoS = TB_Scene_InfoBLL.GetList("with(nolock)", "Type=3 and TaskID=" + item.PPId);//获取ID为任务值的场景，根据任务值筛选出全部的NPC。
				// Each type 3 scene is copied with its choice rows by SyncTB_Scene_Info.
				foreach (Model.TB_Scene_Info scene in TB_Scene_InfoS)
				{
					SyncTB_Scene_Info((int)scene.SIId, DatabaseConn);
				}
				//这个是通关目标所对应的目标，可以复制。
				IList<Model.TB_Gloabal_Task_Target> TB_Gloabal_Task_Targets = TB_Gloabal_Task_TargetBLL.GetList("with(nolock)", "TaskOrNpc='5' and TaskID=" + item.PPId);//TaskOrNpc='5'表示通关目标，task表示通关目标ID
				// SyncMB reloads each target by ID, so only the ID is taken from the listed
				// object.
				foreach (Model.TB_Gloabal_Task_Target target in TB_Gloabal_Task_Targets)
				{
					SyncMB((int)target.ID, DatabaseConn);
				}
			}
		}
		//场景NPC获取列表，转化方法
		public void SyncTB_Scene_Info(int SIId, string DatabaseConn)
		{
			// Shared by three owners: the game (Type 1), a level (Type 2) and a pass goal (Type
			// 3). It writes the scene, then every choice row whose SceneId is this SIId. A scene
			// reached twice in one sync is replaced again. NpcdId is copied as stored, and the NPC
			// row itself is not copied here.
			Model.TB_Scene_Info STN = TB_Scene_InfoBLL.GetModel(SIId);//获取本地数据库SQL中的场景。
																	  //连接第二数据库
			DataTable targetRows = Common.Database.ExecuteDataset(DatabaseConn, CommandType.Text, "SELECT SIId FROM TB_Scene_Info WHERE SIId=" + SIId).Tables[0];
			if (targetRows.Rows.Count > 0)//根据传过来的ID。查询对应的数据库的列是否存在，如果为真，就把此行删除。
				Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, "DELETE FROM TB_Scene_Info WHERE SIId=" + SIId);

			StringBuilder strSql = new StringBuilder();//把字符串变成可变字符串。
			strSql.Append("INSERT INTO TB_Scene_Info(");//插入场景
			StringBuilder valuesSql = new StringBuilder();
			valuesSql.Append(" VALUES(");
			if (1 == 1)//场景全部属性
			{
				if (STN.SIId != null)
				{
					strSql.Append("SIId,");
					valuesSql.Append("'" + STN.SIId + "',");//如果此行不为空，则添加进字符串。
				}
				if (STN.NpcdId != null)
				{
					strSql.Append("NpcdId,");
					valuesSql.Append("'" + STN.NpcdId + "',");
				}
				if (STN.Type != null)
				{
					strSql.Append("Type,");
					valuesSql.Append("'" + SqlEscape(STN.Type) + "',");
				}
				if (STN.StartSay != null)
				{
					strSql.Append("StartSay,");
					valuesSql.Append("'" + SqlEscape(STN.StartSay) + "',");
				}
				if (STN.Template != null)
				{
					strSql.Append("Template,");
					valuesSql.Append("'" + SqlEscape(STN.Template) + "',");
				}
				if (STN.SayType != null)
				{
					strSql.Append("SayType,");
					valuesSql.Append("'" + SqlEscape(STN.SayType) + "',");
				}
				if (STN.TaskID != null)
				{
					strSql.Append("TaskID,");
					valuesSql.Append("'" + STN.TaskID + "',");
				}
				if (STN.VidioUrl != null)
				{
					strSql.Append("VidioUrl,");
					valuesSql.Append("'" + SqlEscape(STN.VidioUrl) + "',");
				}
				if (STN.PicUrl != null)
				{
					strSql.Append("PicUrl,");
					valuesSql.Append("'" + SqlEscape(STN.PicUrl) + "',");
				}
				if (STN.Remark != null)
				{
					strSql.Append("Remark,");
					valuesSql.Append("'" + SqlEscape(STN.Remark) + "',");
				}
				if (STN.coutent != null)
				{
					strSql.Append("coutent,");
					valuesSql.Append("'" + SqlEscape(STN.coutent) + "',");
				}
				if (STN.Des != null)
				{
					strSql.Append("Des,");
					valuesSql.Append("'" + SqlEscape(STN.Des) + "',");
				}
			}
			Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, GetStrSQL(strSql, valuesSql));//追加插入的SQL语句
			//场景选择，传过来一个ID对应所有相关，来插入场景信息
			IList<Model.TB_Scene_Sel_Info> TB_Scene_Sel_Infos = TB_Scene_Sel_InfoBLL.GetList("with(nolock)", "SceneId=" + SIId);
			foreach (Model.TB_Scene_Sel_Info item in TB_Scene_Sel_Infos)
			{

				// targetRows is reused for each choice, because the scene's lookup result is no
				// longer needed after its delete.
				targetRows = Common.Database.ExecuteDataset(DatabaseConn, CommandType.Text, "SELECT ID FROM TB_Scene_Sel_Info WHERE ID=" + item.ID).Tables[0];
				if (targetRows.Rows.Count > 0)//根据传过来的ID。查询对应的数据库的列是否存在，如果为真，就把此行删除。
					Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, "DELETE FROM TB_Scene_Sel_Info WHERE ID=" + item.ID);

				// New builders for each choice. The scene's statement has already been sent, so
				// reusing its builders would corrupt this one.
				strSql = new StringBuilder();//把字符串变成可变字符串。
				strSql.Append("INSERT INTO TB_Scene_Sel_Info(");//插入场景选择
				 valuesSql = new StringBuilder();
				valuesSql.Append(" VALUES(");
				if (1 == 1)//场景全部属性,此属性为场景对话的类的属性。
				{
					if (item.ID != null)
					{
						strSql.Append("ID,");
						valuesSql.Append("'" + item.ID + "',");//如果此行不为空，则添加进字符串。
					}
					if (item.SceneId != null)
					{
						strSql.Append("SceneId,");
						valuesSql.Append("'" + item.SceneId + "',");
					}
					if (item.Coutent != null)
					{
						strSql.Append("Coutent,");
						valuesSql.Append("'" + SqlEscape(item.Coutent) + "',");
					}
					// NextID is kept as stored. Each choice keeps its own ID, so a NextID that
					// points to a choice copied in the same run still matches that choice's ID in
					// the target.
					if (item.NextID != null)
					{
						strSql.Append("NextID,");
						valuesSql.Append("'" + item.NextID + "',");
					}
					if (item.Event != null)
					{
						strSql.Append("Event,");
						valuesSql.Append("'" + SqlEscape(item.Event) + "',");
					}
					if (item.Url != null)
					{
						strSql.Append("Url,");
						valuesSql.Append("'" + SqlEscape(item.Url) + "',");
					}
				}
				Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, GetStrSQL(strSql, valuesSql));//追加插入的SQL语句
			}
		}

		/// <summary>
		/// Copies one goal target row with no children.
		/// </summary>
		public void SyncMB(int ID, string DatabaseConn)
		{
			// Loads the row by ID. The loaded object must not be null, since its fields are read
			// without a check.
			Model.TB_Gloabal_Task_Target GTT = TB_Gloabal_Task_TargetBLL.GetModel(ID);//获取本地数据库SQL中的目标。
			DataTable targetRows = Common.Database.ExecuteDataset(DatabaseConn, CommandType.Text, "SELECT ID FROM TB_Gloabal_Task_Target WHERE ID=" + ID).Tables[0];
			if (targetRows.Rows.Count > 0)//根据传过来的ID。查询对应的数据库的列是否存在，如果为真，就把此行删除。
				Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, "DELETE FROM TB_Gloabal_Task_Target WHERE ID=" + ID);

			StringBuilder strSql = new StringBuilder();//把字符串变成可变字符串。
			strSql.Append("INSERT INTO TB_Gloabal_Task_Target(");//插入目标
			StringBuilder valuesSql = new StringBuilder();
			valuesSql.Append(" VALUES(");
			if (1 == 1)//目标全部属性
			{
				if (GTT.ID != null)
				{
					strSql.Append("ID,");
					valuesSql.Append("'" + GTT.ID + "',");//如果此行不为空，则添加进字符串。
				}
				// TaskOrNpc is text and is escaped. The list query in SyncTB_Gloabal_Task_Target
				// matches it against the quoted code '5'.
				if (GTT.TaskOrNpc != null)
				{
					strSql.Append("TaskOrNpc,");
					valuesSql.Append("'" + SqlEscape(GTT.TaskOrNpc) + "',");
				}
				if (GTT.TaskID != null)
				{
					strSql.Append("TaskID,");
					valuesSql.Append("'" + GTT.TaskID + "',");
				}
				if (GTT.SortId != null)
				{
					strSql.Append("SortId,");
					valuesSql.Append("'" + GTT.SortId + "',");
				}
				if (GTT.ObjId != null)
				{
					strSql.Append("ObjId,");
					valuesSql.Append("'" + SqlEscape(GTT.ObjId) + "',");
				}
				if (GTT.Obj_Att_Id != null)
				{
					strSql.Append("Obj_Att_Id,");
					valuesSql.Append("'" + GTT.Obj_Att_Id + "',");
				}
				if (GTT.Judge_Type != null)
				{
					strSql.Append("Judge_Type,");
					valuesSql.Append("'" + SqlEscape(GTT.Judge_Type) + "',");
				}
				if (GTT.Att_Val != null)
				{
					strSql.Append("Att_Val,");
					valuesSql.Append("'" + GTT.Att_Val + "',");
				}
				if (GTT.Is_View != null)
				{
					strSql.Append("Is_View,");
					valuesSql.Append("'" + SqlEscape(GTT.Is_View) + "',");
				}
				// GropuID is the column name used in the INSERT, so the target table must have a
				// column spelled that way.
				if (GTT.GropuID != null)
				{
					strSql.Append("GropuID,");
					valuesSql.Append("'" + GTT.GropuID + "',");
				}
			}
			Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, GetStrSQL(strSql, valuesSql));//追加插入的SQL语句
		}
		/// <summary>
		/// Copies one reward row. The region only groups the target-database steps.
		/// </summary>
		public void SyncJL(int ID, string DatabaseConn)
		{
			// Follows the same replace pattern as SyncMB. TypeID is copied as stored, which ties
			// the reward back to the level it was listed under in SyncHard.
			Model.TB_Pass_Reward JJG = TB_Pass_RewardBLL.GetModel(ID);//获取本地数据库SQL中的奖励。
			#region 连接到第二个数据库
			DataTable targetRows = Common.Database.ExecuteDataset(DatabaseConn, CommandType.Text, "SELECT ID FROM TB_Pass_Reward WHERE ID=" + ID).Tables[0];
			if (targetRows.Rows.Count > 0)//根据传过来的ID。查询对应的数据库的列是否存在，如果为真，就把此行删除。
				Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, "DELETE FROM TB_Pass_Reward WHERE ID=" + ID);

			StringBuilder strSql = new StringBuilder();//把字符串变成可变字符串。
			strSql.Append("INSERT INTO TB_Pass_Reward(");//插入奖励
			StringBuilder valuesSql = new StringBuilder();
			valuesSql.Append(" VALUES(");
			if (1 == 1)//奖励全部属性
			{
				if (JJG.ID != null)
				{
					strSql.Append("ID,");
					valuesSql.Append("'" + JJG.ID + "',");//如果此行不为空，则添加进字符串。
				}
				// TaskOrPass is written as text, which matches the quoted codes that the reward
				// list query in SyncHard filters on.
				if (JJG.TaskOrPass != null)
				{
					strSql.Append("TaskOrPass,");
					valuesSql.Append("'" + SqlEscape(JJG.TaskOrPass) + "',");
				}
				if (JJG.TypeID != null)
				{
					strSql.Append("TypeID,");
					valuesSql.Append("'" + JJG.TypeID + "',");
				}
				if (JJG.SortId != null)
				{
					strSql.Append("SortId,");
					valuesSql.Append("'" + JJG.SortId + "',");
				}
				if (JJG.ObjId != null)
				{
					strSql.Append("ObjId,");
					// ObjId is written here without escaping, unlike the text fields nearby, so it
					// is put straight into the quoted literal.
					valuesSql.Append("'" + JJG.ObjId + "',");
				}
				if (JJG.JudgeType != null)
				{
					strSql.Append("JudgeType,");
					valuesSql.Append("'" + SqlEscape(JJG.JudgeType) + "',");
				}
				if (JJG.ObjOrAtt != null)
				{
					strSql.Append("ObjOrAtt,");
					valuesSql.Append("'" + SqlEscape(JJG.ObjOrAtt) + "',");
				}
				if (JJG.ObjAttId != null)
				{
					strSql.Append("ObjAttId,");
					valuesSql.Append("'" + JJG.ObjAttId + "',");
				}
				if (JJG.AttVal != null)
				{
					strSql.Append("AttVal,");
					valuesSql.Append("'" + JJG.AttVal + "',");
				}
				if (JJG.IsView != null)
				{
					strSql.Append("IsView,");
					valuesSql.Append("'" + SqlEscape(JJG.IsView) + "',");
				}
			}
			Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, GetStrSQL(strSql, valuesSql));//追加插入的SQL语句
			#endregion
		}

		/// <summary>
		/// Copies a single NPC row. Nothing in this class calls it, so NPCs are synced only when
		/// outside code calls it directly.
		/// </summary>
		public void SyncNPC(int ID, string DatabaseConn)
		{
			// Only NpcId and NpcName are written, so any other target columns take their defaults.
			// The loaded row must not be null.
			Model.TB_Npc NPC = TB_NpcBLL.GetModel(ID);//获取本地数据库SQL中的NPC。
			DataTable targetRows = Common.Database.ExecuteDataset(DatabaseConn, CommandType.Text, "SELECT NpcId FROM TB_Npc WHERE NpcId=" + ID).Tables[0];
			if (targetRows.Rows.Count > 0)//根据传过来的ID。查询对应的数据库的列是否存在，如果为真，就把此行删除。
				Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, "DELETE FROM TB_Npc WHERE NpcId=" + ID);

			StringBuilder strSql = new StringBuilder();//把字符串变成可变字符串。
			strSql.Append("INSERT INTO TB_Npc(");//插入NPC
			StringBuilder valuesSql = new StringBuilder();
			valuesSql.Append(" VALUES(");
			if (1 == 1)//NPC全部属性
			{
				if (NPC.NpcId != null)
				{
					strSql.Append("NpcId,");
					valuesSql.Append("'" + NPC.NpcId + "',");//如果此行不为空，则添加进字符串。
				}
				if (NPC.NpcName != null)
				{
					strSql.Append("NpcName,");
					valuesSql.Append("'" + SqlEscape(NPC.NpcName) + "',");
				}
			}
			Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, GetStrSQL(strSql, valuesSql));//追加插入的SQL语句
		}

		/// <summary>
		/// Despite the name, this copies a TB_Material_Type row, keyed by MIId.
		/// </summary>
		public void SyncMaterial(int ID, string DatabaseConn)
		{
			// Keyed by MIId. MaterialId is copied as stored and points to the owning TB_Material
			// row, which SyncMaterialType writes before it calls this method.
			Model.TB_Material_Type MT = TB_Material_TypeBLL.GetModel(ID);//获取本地数据库SQL中的物资类型。
			DataTable targetRows = Common.Database.ExecuteDataset(DatabaseConn, CommandType.Text, "SELECT MIId FROM TB_Material_Type WHERE MIId=" + ID).Tables[0];
			if (targetRows.Rows.Count > 0)//根据传过来的ID。查询对应的数据库的列是否存在，如果为真，就把此行删除。
				Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, "DELETE FROM TB_Material_Type WHERE MIId=" + ID);

			StringBuilder strSql = new StringBuilder();//把字符串变成可变字符串。
			strSql.Append("INSERT INTO TB_Material_Type(");//插入物资类型
			StringBuilder valuesSql = new StringBuilder();
			valuesSql.Append(" VALUES(");
			if (1 == 1)//物资类型全部属性
			{
				if (MT.MIId != null)
				{
					strSql.Append("MIId,");
					valuesSql.Append("'" + MT.MIId + "',");//如果此行不为空，则添加进字符串。
				}
				if (MT.MaterialId != null)
				{
					strSql.Append("MaterialId,");
					valuesSql.Append("'" + MT.MaterialId + "',");
				}
				if (MT.MIName != null)
				{
					strSql.Append("MIName,");
					valuesSql.Append("'" + SqlEscape(MT.MIName) + "',");
				}
				if (MT.MIDes != null)
				{
					strSql.Append("MIDes,");
					valuesSql.Append("'" + SqlEscape(MT.MIDes) + "',");
				}
				if (MT.SortId != null)
				{
					strSql.Append("SortId,");
					valuesSql.Append("'" + MT.SortId + "',");
				}
				if (MT.ObjId != null)
				{
					strSql.Append("ObjId,");
					valuesSql.Append("'" + MT.ObjId + "',");
				}
			}
			Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, GetStrSQL(strSql, valuesSql));//追加插入的SQL语句
		}

		/// <summary>
		/// Despite the name, this copies a TB_Material row, then its types, then every child
		/// material recursively through ParentId. A ParentId loop would recurse without end.
		/// </summary>
		public void SyncMaterialType(int ID, string DatabaseConn)
		{
			// ID is a MaterialId. ParentId is copied as stored, so a child keeps pointing at its
			// parent's key in the target.
			Model.TB_Material Materia = TB_MaterialBLL.GetModel(ID);//获取本地数据库SQL中的物资。
			// Unlike the other copy methods, this one returns early when the local row is missing,
			// so a stale child ID is skipped instead of failing.
			if (Materia == null)
				return;
			DataTable targetRows = Common.Database.ExecuteDataset(DatabaseConn, CommandType.Text, "SELECT MaterialId FROM TB_Material WHERE MaterialId=" + ID).Tables[0];
			if (targetRows.Rows.Count > 0)//根据传过来的ID。查询对应的数据库的列是否存在，如果为真，就把此行删除。
				Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, "DELETE FROM TB_Material WHERE MaterialId=" + ID);

			StringBuilder strSql = new StringBuilder();//把字符串变成可变字符串。
			strSql.Append("INSERT INTO TB_Material(");//插入物资
			StringBuilder valuesSql = new StringBuilder();
			valuesSql.Append(" VALUES(");
			if (1 == 1)//物资全部属性
			{
				if (Materia.MaterialId != null)
				{
					strSql.Append("MaterialId,");
					valuesSql.Append("'" + Materia.MaterialId + "',");//如果此行不为空，则添加进字符串。
				}
				if (Materia.MaterialName != null)
				{
					strSql.Append("MaterialName,");
					valuesSql.Append("'" + SqlEscape(Materia.MaterialName) + "',");
				}
				if (Materia.MaterialDes != null)
				{
					strSql.Append("MaterialDes,");
					valuesSql.Append("'" + SqlEscape(Materia.MaterialDes) + "',");
				}
				if (Materia.IsCommon != null)
				{
					strSql.Append("IsCommon,");
					valuesSql.Append("'" + SqlEscape(Materia.IsCommon) + "',");
				}
				if (Materia.IsMap != null)
				{
					strSql.Append("IsMap,");
					valuesSql.Append("'" + SqlEscape(Materia.IsMap) + "',");
				}
				if (Materia.ParentId != null)
				{
					strSql.Append("ParentId,");
					valuesSql.Append("'" + Materia.ParentId + "',");
				}
			}
			// The material row goes in before its types and children, because both refer to this
			// ID.
			Common.Database.ExecuteNonQuery(DatabaseConn, CommandType.Text, GetStrSQL(strSql, valuesSql));//追加插入的SQL语句
																									  //物资类型
			IList<Model.TB_Material_Type> MT = TB_Material_TypeBLL.GetList("with(nolock)", "MaterialId=" + ID);
			// SyncMaterial copies each type by MIId and reloads it by that key. Types have no
			// children of their own.
			foreach (Model.TB_Material_Type item in MT)
			{
				SyncMaterial(item.MIId, DatabaseConn);
			}
			//物资
			IList<Model.TB_Material> Materias = TB_MaterialBLL.GetList("with(nolock)", "ParentId=" + ID);
			foreach (Model.TB_Material item in Materias)
			{
				// Each child goes through the same replace and recursion. Example: material 5 with
				// children 8 and 9 writes 5, then 5's types, then 8's whole subtree, then 9's.
				SyncMaterialType(item.MaterialId, DatabaseConn);
			}
		}


		/// <summary>
		/// Joins a column list and a value list into one INSERT statement. Both builders must end
		/// with exactly one trailing character to drop, either a comma or the opening "(", so the
		/// column count and value count stay equal only if each column append is paired with a
		/// value append.
		/// </summary>
		public string GetStrSQL(StringBuilder insert, StringBuilder value)
		{
			// Both builders are read as whole strings. Only those copies are trimmed, and the
			// builders themselves are left as they were.
			string insertSql = insert.ToString();
			string valuesSql = value.ToString();
			// Drops the trailing comma that every column append leaves. Example: "INSERT INTO
			// T(A,B," becomes "INSERT INTO T(A,B" before ") " is added. If no column was appended,
			// the bare "(" is dropped instead and the statement is malformed.
			insertSql = insertSql.Substring(0, insertSql.Length - 1);
			// The closing parenthesis is followed by a space. Because the values part begins with
			// its own space, the result reads INSERT INTO T(A,B)  VALUES(...) with two spaces,
			// which SQL accepts.
			insertSql += ") ";
			// Same trim on the values side. " VALUES('1','x'," becomes " VALUES('1','x'" and then
			// gets its closing ")".
			valuesSql = valuesSql.Substring(0, valuesSql.Length - 1);
			valuesSql += ")";
			insertSql += valuesSql;
			// Full example: columns AGId,AGName with values 12 and O''Neil give INSERT INTO
			// TB_Append_Game(AGId,AGName)  VALUES('12','O''Neil').
			return insertSql;
		}

		//文本值中的单引号转义，防止SQL拼接出错
		private static string SqlEscape(string value)
		{
			// Doubles each single quote so a quote in the text cannot close the SQL literal early.
			// Example: O'Neil becomes O''Neil. Null stays null, and every caller checks for null
			// before calling.
			return value == null ? null : value.Replace("'", "''");
		}

	}
}
