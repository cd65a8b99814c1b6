/*
 * Reads, saves, copies and deletes pass data through business-logic objects resolved from a Spring
 * context, one per table. The read methods turn rows into Hashtable trees: a recursive material
 * tree, and one pass's groups with their materials and patrol points. SavePassMaterial takes that
 * same pass shape back as a FluorineFx ASObject and replaces the pass's groups and materials.
 * CopyHard clones a pass with its rewards, scene rows, target rows, groups and parts, handing
 * scenes to CopyJQ and groups to CopyMaterial. Deletion cascades from DelAppend to DelPass to
 * DelPassHard, and each step removes child rows before their parents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SeldaLio.T1.Exception;
using SeldaLio.T1.Common;
using System.Web;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Common.Spring;
using SeldaLio.T1.Model;
using FluorineFx;

namespace SeldaLio.T1.Handler.Pass
{
    /// <summary>
    /// PassHandler处理类
    /// </summary>
    public class Pass : IPass
    {
        #region ITB_MaterialBLL Spring注入

        /// <summary>
        /// ITB_MaterialBLL
        /// </summary>
        public ITB_MaterialBLL _TB_MaterialBLL;

        /// <summary>
        /// ITB_MaterialBLL
        /// </summary>
        public ITB_MaterialBLL TB_MaterialBLL
        {
            get
            {
                // On the first get the field is still null, so the object named "tb_materialBLL"
                // is fetched from the Spring context and cached for later gets. Assigning the
                // public field or the setter beforehand skips the lookup.
                if (_TB_MaterialBLL == null)
                {
                    _TB_MaterialBLL = SpringHelper.GetObjectWithSpringContext<ITB_MaterialBLL>("tb_materialBLL");
                }
                return _TB_MaterialBLL;
            }
            set
            {
                // Setting null makes the next get fetch from Spring again. Every BLL property
                // below follows this same pattern under its own context name.
                _TB_MaterialBLL = value;
            }
        }
        #endregion
        #region ITB_Material_TypeBLL Spring注入

        /// <summary>
        /// ITB_Material_TypeBLL
        /// </summary>
        public ITB_Material_TypeBLL _TB_Material_TypeBLL;

        /// <summary>
        /// ITB_Material_TypeBLL
        /// </summary>
        public ITB_Material_TypeBLL TB_Material_TypeBLL
        {
            get
            {
                if (_TB_Material_TypeBLL == null)
                {
                    // Same lazy lookup, under the context name "tb_material_typeBLL".
                    _TB_Material_TypeBLL = SpringHelper.GetObjectWithSpringContext<ITB_Material_TypeBLL>("tb_material_typeBLL");
                }
                return _TB_Material_TypeBLL;
            }
            set
            {
                _TB_Material_TypeBLL = value;
            }
        }
        #endregion
        #region ITB_PassBLL Spring注入

        /// <summary>
        /// ITB_PassBLL
        /// </summary>
        public ITB_PassBLL _TB_PassBLL;

        /// <summary>
        /// ITB_PassBLL
        /// </summary>
        public ITB_PassBLL TB_PassBLL
        {
            get
            {
                if (_TB_PassBLL == null)
                {
                    // The same lazy lookup; every pass-level read, copy and delete below goes
                    // through this instance.
                    _TB_PassBLL = SpringHelper.GetObjectWithSpringContext<ITB_PassBLL>("tb_passBLL");
                }
                return _TB_PassBLL;
            }
            set
            {
                _TB_PassBLL = value;
            }
        }
        #endregion
        #region ITB_Pass_Group_TypeBLL Spring注入

        /// <summary>
        /// ITB_Pass_Group_TypeBLL
        /// </summary>
        public ITB_Pass_Group_TypeBLL _TB_Pass_Group_TypeBLL;

        /// <summary>
        /// ITB_Pass_Group_TypeBLL
        /// </summary>
        public ITB_Pass_Group_TypeBLL TB_Pass_Group_TypeBLL
        {
            get
            {
                if (_TB_Pass_Group_TypeBLL == null)
                {
                    _TB_Pass_Group_TypeBLL = SpringHelper.GetObjectWithSpringContext<ITB_Pass_Group_TypeBLL>("tb_pass_group_typeBLL");
                }
                return _TB_Pass_Group_TypeBLL;
            }
            set
            {
                _TB_Pass_Group_TypeBLL = value;
            }
        }
        #endregion
        #region ITB_Pass_MaterialBLL Spring注入

        /// <summary>
        /// ITB_Pass_MaterialBLL
        /// </summary>
        public ITB_Pass_MaterialBLL _TB_Pass_MaterialBLL;

        /// <summary>
        /// ITB_Pass_MaterialBLL
        /// </summary>
        public ITB_Pass_MaterialBLL TB_Pass_MaterialBLL
        {
            get
            {
                if (_TB_Pass_MaterialBLL == null)
                {
                    _TB_Pass_MaterialBLL = SpringHelper.GetObjectWithSpringContext<ITB_Pass_MaterialBLL>("tb_pass_materialBLL");
                }
                return _TB_Pass_MaterialBLL;
            }
            set
            {
                _TB_Pass_MaterialBLL = value;
            }
        }
        #endregion
        #region ITB_Gloabal_Task_TargetBLL Spring注入

        /// <summary>
        /// ITB_Gloabal_Task_TargetBLL
        /// </summary>
        public ITB_Gloabal_Task_TargetBLL _TB_Gloabal_Task_TargetBLL;

        /// <summary>
        /// ITB_Gloabal_Task_TargetBLL
        /// </summary>
        public ITB_Gloabal_Task_TargetBLL TB_Gloabal_Task_TargetBLL
        {
            get
            {
                if (_TB_Gloabal_Task_TargetBLL == null)
                {
                    _TB_Gloabal_Task_TargetBLL = SpringHelper.GetObjectWithSpringContext<ITB_Gloabal_Task_TargetBLL>("tb_gloabal_task_targetBLL");
                }
                return _TB_Gloabal_Task_TargetBLL;
            }
            set
            {
                _TB_Gloabal_Task_TargetBLL = value;
            }
        }
        #endregion
        #region ITB_Scene_InfoBLL Spring注入

        /// <summary>
        /// ITB_Scene_InfoBLL
        /// </summary>
        public ITB_Scene_InfoBLL _TB_Scene_InfoBLL;

        /// <summary>
        /// ITB_Scene_InfoBLL
        /// </summary>
        public ITB_Scene_InfoBLL TB_Scene_InfoBLL
        {
            get
            {
                if (_TB_Scene_InfoBLL == null)
                {
                    _TB_Scene_InfoBLL = SpringHelper.GetObjectWithSpringContext<ITB_Scene_InfoBLL>("tb_scene_infoBLL");
                }
                return _TB_Scene_InfoBLL;
            }
            set
            {
                _TB_Scene_InfoBLL = value;
            }
        }
        #endregion
        #region ITB_Pass_RewardBLL Spring注入

        /// <summary>
        /// ITB_Pass_RewardBLL
        /// </summary>
        public ITB_Pass_RewardBLL _TB_Pass_RewardBLL;

        /// <summary>
        /// ITB_Pass_RewardBLL
        /// </summary>
        public ITB_Pass_RewardBLL TB_Pass_RewardBLL
        {
            get
            {
                if (_TB_Pass_RewardBLL == null)
                {
                    _TB_Pass_RewardBLL = SpringHelper.GetObjectWithSpringContext<ITB_Pass_RewardBLL>("tb_pass_rewardBLL");
                }
                return _TB_Pass_RewardBLL;
            }
            set
            {
                _TB_Pass_RewardBLL = value;
            }
        }
        #endregion
        #region ITB_Pass_PartBLL Spring注入

        /// <summary>
        /// ITB_Pass_PartBLL
        /// </summary>
        public ITB_Pass_PartBLL _TB_Pass_PartBLL;

        /// <summary>
        /// ITB_Pass_PartBLL
        /// </summary>
        public ITB_Pass_PartBLL TB_Pass_PartBLL
        {
            get
            {
                if (_TB_Pass_PartBLL == null)
                {
                    _TB_Pass_PartBLL = SpringHelper.GetObjectWithSpringContext<ITB_Pass_PartBLL>("tb_pass_partBLL");
                }
                return _TB_Pass_PartBLL;
            }
            set
            {
                _TB_Pass_PartBLL = value;
            }
        }
        #endregion
        #region ITB_Scene_Sel_InfoBLL Spring注入

        /// <summary>
        /// ITB_Scene_Sel_InfoBLL
        /// </summary>
        public ITB_Scene_Sel_InfoBLL _TB_Scene_Sel_InfoBLL;

        /// <summary>
        /// ITB_Scene_Sel_InfoBLL
        /// </summary>
        public ITB_Scene_Sel_InfoBLL TB_Scene_Sel_InfoBLL
        {
            get
            {
                if (_TB_Scene_Sel_InfoBLL == null)
                {
                    _TB_Scene_Sel_InfoBLL = SpringHelper.GetObjectWithSpringContext<ITB_Scene_Sel_InfoBLL>("tb_scene_sel_infoBLL");
                }
                return _TB_Scene_Sel_InfoBLL;
            }
            set
            {
                _TB_Scene_Sel_InfoBLL = value;
            }
        }
        #endregion
        #region ITB_Append_Pass_RelationBLL Spring注入

        /// <summary>
        /// ITB_Append_Pass_RelationBLL
        /// </summary>
        public ITB_Append_Pass_RelationBLL _TB_Append_Pass_RelationBLL;

        /// <summary>
        /// ITB_Append_Pass_RelationBLL
        /// </summary>
        public ITB_Append_Pass_RelationBLL TB_Append_Pass_RelationBLL
        {
            get
            {
                if (_TB_Append_Pass_RelationBLL == null)
                {
                    _TB_Append_Pass_RelationBLL = SpringHelper.GetObjectWithSpringContext<ITB_Append_Pass_RelationBLL>("tb_append_pass_relationBLL");
                }
                return _TB_Append_Pass_RelationBLL;
            }
            set
            {
                _TB_Append_Pass_RelationBLL = value;
            }
        }
        #endregion
        #region ITB_Append_GameBLL Spring注入

        /// <summary>
        /// ITB_Append_GameBLL
        /// </summary>
        public ITB_Append_GameBLL _TB_Append_GameBLL;

        /// <summary>
        /// ITB_Append_GameBLL
        /// </summary>
        public ITB_Append_GameBLL TB_Append_GameBLL
        {
            get
            {
                if (_TB_Append_GameBLL == null)
                {
                    _TB_Append_GameBLL = SpringHelper.GetObjectWithSpringContext<ITB_Append_GameBLL>("tb_append_gameBLL");
                }
                return _TB_Append_GameBLL;
            }
            set
            {
                _TB_Append_GameBLL = value;
            }
        }
        #endregion

        #region GetMaterial
        public IList<Hashtable> GetMaterial(int iParentID)
        {
            IList<Hashtable> list = new List<Hashtable>();
            // The filter is plain SQL text passed to GetList along with the "with(nolock)" table
            // hint. For iParentID 5 it reads "ParentId=5".
            string strWhere = "ParentId=" + iParentID;
            // Only the root call narrows the rows, dropping IsMap values '1' and '3'. Nested
            // levels take every child row.
            if (iParentID == 0)
                strWhere += " and IsMap not in('1','3')";
            IList<TB_Material> AList = this.TB_MaterialBLL.GetList("with(nolock)", strWhere);
            for (int i = 0; i < AList.Count; i++)
            {
                Hashtable hash = new Hashtable();
                hash["id"] = AList[i].MaterialId;
                hash["name"] = AList[i].MaterialName;
                hash["IsChild"] = false;
                // Each material's type rows become leaf entries. Only id and name come from the
                // row; className and the three 100 values are constants.
                IList<TB_Material_Type> TypeList = this.TB_Material_TypeBLL.GetList("with(nolock)", "MaterialId=" + AList[i].MaterialId);
                IList<Hashtable> ArrayList = new List<Hashtable>();
                foreach (TB_Material_Type t in TypeList)
                {
                    Hashtable hash1 = new Hashtable();
                    hash1["id"] = t.MIId;
                    hash1["className"] = "Soldier";
                    hash1["name"] = t.MIName;
                    hash1["attackInduce"] = 100;
                    hash1["attackScope"] = 100;
                    hash1["recoveryScope"] = 100;
                    ArrayList.Add(hash1);
                }
                hash["array"] = ArrayList;
                // Recursion: the same method builds this material's children with its id as the
                // parent. The tree is therefore as deep as the ParentId chain, and a branch ends
                // only at a material that has no child rows.
                IList<Hashtable> ArrayList1 = this.GetMaterial(AList[i].MaterialId);
                // IsChild starts false and becomes true only when the recursive call returned at
                // least one node. Child is set even when the list is empty.
                if (ArrayList1.Count > 0)
                    hash["IsChild"] = true;
                hash["Child"] = ArrayList1;
                list.Add(hash);
            }
            return list;
        }
        #endregion

        #region GetPassMaterial

        public Hashtable GetPassMaterial(int PassID)
        {
            // The pass row supplies only mapid; the rest of the result comes from its group and
            // material rows.
            TB_Pass model = this.TB_PassBLL.GetModel(PassID);
            Hashtable hash = new Hashtable();
            hash["id"] = PassID;
            hash["className"] = "BattleMap";
            hash["mapid"] = model.MIId;
            IList<Hashtable> teams = new List<Hashtable>();
            // One team entry is made per group row, in the order GetList returns them. Each
            // entry's OrderNum is copied from the row, not computed here.
            IList<TB_Pass_Group_Type> list = this.TB_Pass_Group_TypeBLL.GetList("with(nolock)", "PassId=" + PassID);
            int OrderNum = 0;
            foreach (TB_Pass_Group_Type tt in list)
            {
                OrderNum++;
                Hashtable MaterialListhash = new Hashtable();
                MaterialListhash["OrderNum"] = tt.OrderNum;
                // Materials are fetched per group by GroupID, so the method issues one query per
                // group.
                IList<TB_Pass_Material> AList = this.TB_Pass_MaterialBLL.GetList("with(nolock)", "GroupID=" + tt.ID);
                IList<Hashtable> MaterialList = new List<Hashtable>();
                foreach (TB_Pass_Material t in AList)
                {
                    Hashtable MaterialListhash1 = new Hashtable();
                    MaterialListhash1["id"] = t.ID;
                    MaterialListhash1["MID"] = t.MIId;
                    MaterialListhash1["className"] = "Soldier";
                    // These key names are the ones SavePassMaterial reads back (MID, x, y,
                    // pendingAmount, the stop times, patrolPoints). The material's own id is sent
                    // but not read on save.
                    MaterialListhash1["pendingAmount"] = t.Num;
                    MaterialListhash1["x"] = t.XPoint;
                    MaterialListhash1["y"] = t.YPoint;
                    MaterialListhash1["MinStopTime"] = t.MinStopTIme;
                    MaterialListhash1["MaxStopTime"] = t.MaxStopTIme;
                    MaterialListhash1["attackInduce"] = 100;
                    MaterialListhash1["attackScope"] = 100;
                    MaterialListhash1["recoveryScope"] = 100;
                    // WalkPoint holds "x,y;" pairs. For example, "10,20;30,40;" splits into
                    // "10,20", "30,40" and a trailing empty entry.
                    string[] arrWalkPoint = t.WalkPoint.Split(';');
                    IList<Hashtable> patrolPoints = new List<Hashtable>();
                    for (int w = 0; w < arrWalkPoint.Length; w++)
                    {
                        // Skips the empty entry left by the final ';', and any empty entry between
                        // two ';'.
                        if (arrWalkPoint[w] == "")
                            continue;
                        string[] Point = arrWalkPoint[w].Split(',');
                        // An entry without a comma, such as "12", yields fewer than two parts and
                        // is dropped rather than indexed.
                        if (Point.Length < 2)
                            continue;
                        Hashtable WalkPoint = new Hashtable();
                        // Coordinates stay strings here. SavePassMaterial rebuilds the text from
                        // whatever values come back.
                        WalkPoint["x"] = Point[0];
                        WalkPoint["y"] = Point[1];
                        patrolPoints.Add(WalkPoint);
                    }
                    MaterialListhash1["patrolPoints"] = patrolPoints;
                    MaterialList.Add(MaterialListhash1);
                }
                MaterialListhash["MaterialList"] = MaterialList;
                teams.Add(MaterialListhash);
            }
            hash["teams"] = teams;
            return hash;
        }

        #endregion


        #region SavePassMaterial

        public void SavePassMaterial(ASObject obj)
        {
            // This is the same "id" key that GetPassMaterial writes, so a pass can be read, edited
            // and saved back.
            Int32 PassID = Convert.ToInt32(obj["id"]);
            // Materials go first because this subquery finds them through TB_Pass_Group_Type. Once
            // the groups are deleted, the subquery would match nothing.
            this.TB_Pass_MaterialBLL.DeleteByWhere(" GroupID in(select ID from TB_Pass_Group_Type where PassId='" + PassID + "')");
            this.TB_Pass_Group_TypeBLL.DeleteByWhere(" PassId=" + PassID);
            // Teams arrive as an array of ActionScript objects. Each element is read through a
            // dynamic indexer, so a missing key surfaces only at run time.
            Array Teams = (Array)obj["teams"];
            foreach (dynamic s in Teams)
            {
                TB_Pass_Group_Type mg = new TB_Pass_Group_Type();

                mg.PassId = Convert.ToInt32(PassID);
                // The order number is taken from the client as sent, not renumbered.
                mg.OrderNum = Convert.ToInt32(s["OrderNum"]);
                // The group must be added before its materials, because they link to it through
                // mg.ID read after this call.
                this.TB_Pass_Group_TypeBLL.Add(mg);

                Array MaterialList = (Array)s["MaterialList"];
                string WalkPoint = "";
                foreach (dynamic t in MaterialList)
                {
                    TB_Pass_Material tm = new TB_Pass_Material();
                    tm.PassId = Convert.ToInt32(PassID);
                    // This links correctly only if Add filled the new group's ID into mg.
                    tm.GroupID = mg.ID;
                    tm.MIId = Convert.ToInt32(t["MID"]);
                    tm.XPoint = Convert.ToInt32(t["x"]);
                    tm.YPoint = Convert.ToInt32(t["y"]);
                    tm.Num = Convert.ToInt32(t["pendingAmount"]);
                    // The stop times are optional. A null or non-integer value leaves the model's
                    // default instead of throwing in Convert.
                    if (t["MinStopTime"] != null && Utils.IsInt(t["MinStopTime"].ToString()))
                        tm.MinStopTIme = Convert.ToInt32(t["MinStopTime"]);
                    if (t["MaxStopTime"] != null && Utils.IsInt(t["MaxStopTime"].ToString()))
                        tm.MaxStopTIme = Convert.ToInt32(t["MaxStopTime"]);

                    // Cleared for each material. Otherwise, points from earlier materials in the
                    // same team would pile onto later ones.
                    WalkPoint = "";
                    Array patrolPoints = (Array)t["patrolPoints"];
                    foreach (dynamic q in patrolPoints)
                    {
                        // Builds the format GetPassMaterial splits. Points (5,6) and (7,8) give
                        // "5,6;7,8;", and the trailing ';' is later skipped there.
                        WalkPoint += q["x"] + "," + q["y"] + ";";
                    }
                    tm.WalkPoint = WalkPoint;
                    this.TB_Pass_MaterialBLL.Add(tm);
                }
            }
        }

        #endregion


        #region CopyHard

        public void CopyHard(int iHardID, int iToPassID, int iToHardID)
        {
            // The target relation row supplies AGId for the copy. iToPassID itself is stored as
            // the copy's RelationID.
            TB_Append_Pass_Relation model = TB_Append_Pass_RelationBLL.GetModel(iToPassID);
            // The source pass object is edited in place and added as a new row. After Add,
            // pass.PassId serves as the copy's ID for every child row below.
            TB_Pass pass = TB_PassBLL.GetModel(iHardID);
            pass.PHId = iToHardID;
            pass.AGId = model.AGId;
            pass.RelationID = iToPassID;
            TB_PassBLL.Add(pass);
            //复制该关下的所有奖励
            IList<TB_Pass_Reward> rewardList = TB_Pass_RewardBLL.GetList("with(nolock)", "TaskOrPass in('2','4','5','6') and TypeID=" + iHardID);
            foreach (TB_Pass_Reward t in rewardList)
            {
                t.TypeID = pass.PassId;
                TB_Pass_RewardBLL.Add(t);
            }
            //任务剧情
            IList<TB_Scene_Info> SceneList = TB_Scene_InfoBLL.GetList("with(nolock)", "Type='2' AND TaskID=" + iHardID);
            foreach (TB_Scene_Info t1 in SceneList)
            {
                TB_Scene_Info t = t1;
                CopyJQ(Convert.ToInt32(pass.PassId), (int)t.SIId);
            }
            //任务目标步骤
            IList<TB_Gloabal_Task_Target> TargetList = TB_Gloabal_Task_TargetBLL.GetList("with(nolock)", "TaskOrNpc in('2','4','6') and TaskID=" + iHardID);
            foreach (TB_Gloabal_Task_Target t1 in TargetList)
            {
                TB_Gloabal_Task_Target t = t1;
                t.TaskID = pass.PassId;
                TB_Gloabal_Task_TargetBLL.Add(t);
            }
            //军团
            IList<TB_Pass_Group_Type> Group_TypeList = TB_Pass_Group_TypeBLL.GetList("with(nolock)", "PassId=" + iHardID);
            // The list only decides whether to copy; CopyMaterial loads the groups again itself.
            if (Group_TypeList.Count > 0)
            {
                CopyMaterial(Convert.ToInt32(pass.PassId), iHardID);
            }
            //关卡剧情
            IList<TB_Pass_Part> PartList = TB_Pass_PartBLL.GetList("with(nolock)", "PassId=" + iHardID);
            foreach (TB_Pass_Part t in PartList)
            {
                // The old part ID is saved before Add, because afterwards t.PPId is used as the
                // new part's ID. For example, if part 30 is copied as part 41, rows with TaskID 30
                // are queried and re-added with TaskID 41.
                int OldPassID = Convert.ToInt32(t.PPId);
                t.PassId = pass.PassId;
                TB_Pass_PartBLL.Add(t);
                //任务
                IList<TB_Gloabal_Task_Target> TargetList1 = TB_Gloabal_Task_TargetBLL.GetList("with(nolock)", "TaskOrNpc='5' and TaskID=" + OldPassID);
                foreach (TB_Gloabal_Task_Target t1 in TargetList1)
                {
                    TB_Gloabal_Task_Target t2 = t1;
                    t2.TaskID = t.PPId;
                    TB_Gloabal_Task_TargetBLL.Add(t2);
                }
                //任务剧情
                IList<TB_Scene_Info> SceneList1 = TB_Scene_InfoBLL.GetList("with(nolock)", "Type='3' AND TaskID=" + OldPassID);
                foreach (TB_Scene_Info t1 in SceneList1)
                {
                    TB_Scene_Info t3 = t1;
                    CopyJQ(Convert.ToInt32(t.PPId), (int)t3.SIId);
                }
            }
        }

        #endregion

        #region CopyJQ
        /// <summary>
        /// Copies one cutscene and its dialogue lines. ID is the source cutscene; the copy's TaskID
        /// is set to TargetID before Add.
        /// </summary>
        public void CopyJQ(int TargetID, int ID)
        {
            // The source scene object is loaded, retargeted through TaskID and added as a new row.
            TB_Scene_Info Scene_Infomodel = TB_Scene_InfoBLL.GetModel(ID);
            Scene_Infomodel.TaskID = TargetID;
            TB_Scene_InfoBLL.Add(Scene_Infomodel);
            //以及剧情的对话
            IList<TB_Scene_Sel_Info> Scenelist = TB_Scene_Sel_InfoBLL.GetList("with(nolock)", "SceneId=" + ID);
            foreach (TB_Scene_Sel_Info t in Scenelist)
            {
                // Each dialogue row is moved onto the new scene's ID and re-added.
                t.SceneId = Scene_Infomodel.SIId;
                TB_Scene_Sel_InfoBLL.Add(t);
            }

        }
        #endregion

        #region CopyMaterial

        public void CopyMaterial(int TargetID, int ID)
        {
            //军团
            IList<TB_Pass_Group_Type> Group_TypeList = TB_Pass_Group_TypeBLL.GetList("with(nolock)", "PassId=" + ID);
            foreach (TB_Pass_Group_Type t1 in Group_TypeList)
            {
                // The old group ID is kept before Add, since t1.ID is read afterwards as the new
                // group's ID for linking materials.
                int tID = t1.ID;
                t1.PassId = TargetID;
                TB_Pass_Group_TypeBLL.Add(t1);
                //军队
                IList<TB_Pass_Material> MaterialList = TB_Pass_MaterialBLL.GetList("with(nolock)", "GroupID=" + tID);
                foreach (TB_Pass_Material t in MaterialList)
                {
                    // Each material is re-added under the copied group; its other fields,
                    // including PassId, are left as loaded.
                    t.GroupID = t1.ID;
                    TB_Pass_MaterialBLL.Add(t);
                }
            }
        }
        #endregion

        #region DelPassHard

        public void DelPassHard(int ID)
        {
            // Materials are removed before groups because this subquery finds them through
            // TB_Pass_Group_Type.
            this.TB_Pass_MaterialBLL.DeleteByWhere("GroupID in(select ID from TB_Pass_Group_Type where PassId=" + ID + ")");
            this.TB_Pass_Group_TypeBLL.DeleteByWhere(" PassId=" + ID);
            // The parts are loaded into memory once. The loop therefore visits each one, even
            // though its last statement removes all part rows of the pass on the first pass
            // through.
            IList<TB_Pass_Part> list = TB_Pass_PartBLL.GetList("with(nolock)", "PassId=" + ID);
            foreach (TB_Pass_Part t in list)
            {
                // Dialogue rows go before their scene rows because the subquery looks up scene IDs
                // in TB_Scene_Info.
                this.TB_Scene_Sel_InfoBLL.DeleteByWhere("SceneId in(select SIId from TB_Scene_Info where Type='3' and TaskID='" + t.PPId + "')");
                this.TB_Scene_InfoBLL.DeleteByWhere("Type='3' and TaskID='" + t.PPId + "'");
                this.TB_Gloabal_Task_TargetBLL.DeleteByWhere("TaskOrNpc='5' and TaskID=" + t.PPId);
                this.TB_Pass_PartBLL.DeleteByWhere("PassId=" + ID);
            }
            // The same two-step removal for the pass-level Type '2' scenes.
            this.TB_Scene_Sel_InfoBLL.DeleteByWhere("SceneId in(select SIId from TB_Scene_Info where Type='2' and TaskID='" + ID + "')");
            this.TB_Scene_InfoBLL.DeleteByWhere("Type='2' and TaskID='" + ID + "'");
            // Only target rows with TaskOrNpc '4' or '6' are deleted at pass level.
            this.TB_Gloabal_Task_TargetBLL.DeleteByWhere("TaskOrNpc in('4','6') and TaskID=" + ID);
            // The reward filter matches the one CopyHard uses to copy rewards.
            this.TB_Pass_RewardBLL.DeleteByWhere("TaskOrPass in('2','4','5','6') and TypeID=" + ID);
            // The pass row itself is removed last, after every row keyed by its ID.
            this.TB_PassBLL.DeleteById(ID);
        }

        #endregion

        #region DelPass

        public void DelPass(int ID)
        {
            // Every pass whose RelationID matches is fully removed through DelPassHard.
            IList<TB_Pass> list = this.TB_PassBLL.GetList("with(nolock)", "RelationID=" + ID);
            foreach (TB_Pass t in list)
            {
                this.DelPassHard(t.PassId);
            }
            // The relation row goes only after all passes pointing to it are deleted.
            this.TB_Append_Pass_RelationBLL.DeleteByWhere("RelationID=" + ID);
        }

        #endregion
        #region DelAppend

        public void DelAppend(int ID)
        {
            // Each relation under this AGId is removed through DelPass, along with everything
            // beneath it.
            IList<TB_Append_Pass_Relation> list = this.TB_Append_Pass_RelationBLL.GetList("with(nolock)", "AGId=" + ID);
            foreach (TB_Append_Pass_Relation t in list)
            {
                DelPass(t.RelationID);
            }
            // The append game row is deleted last, once nothing references it.
            this.TB_Append_GameBLL.DeleteById(ID);
        }
        #endregion
    }
}
