/*
 * Back-office MVC endpoints for passes and the data attached to them: difficulties, rewards, clear
 * conditions grouped into steps, and story scenes with their choices. GET actions load rows
 * through the BLL interfaces held in the controller's properties, put them in ViewData and return
 * a view. The JSON lookups write a serialized list straight to the response, and only when the
 * query's action value matches. POST actions read parallel comma-separated form lists that are
 * paired by index, update rows with a numeric ID, add the others, and finish by writing a script
 * to the parent frame. Deletion lists go through ToIdList before they reach a where clause, and
 * the pass add and edit paths insert parent rows before the rows that point at them.
 */
namespace SeldaLio.T1.Controller
{
    using SeldaLio.T1.Common;
    using SeldaLio.T1.Exception;
    using SeldaLio.T1.Handler.Pass;
    using SeldaLio.T1.IBLL;
    using SeldaLio.T1.Model;
    using Newtonsoft.Json;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;

    /// <summary>
    /// Back-office actions for passes. They cover difficulty lookups, the pass with its rewards,
    /// clear conditions grouped into steps, and story scenes with their choices. POST actions write
    /// a script back to the parent frame instead of returning a view.
    /// </summary>
    public class PassController : ControllerBase
    {
        /// <summary>
        /// Backing field of TB_Append_GameBLL, which only the game-list JSON endpoint reads.
        /// </summary>
        private ITB_Append_GameBLL _TB_Append_GameBLL;
        /// <summary>
        /// Backing field for relation rows. A pass links to its relation through RelationID, and
        /// the picture file is named after that ID.
        /// </summary>
        private ITB_Append_Pass_RelationBLL _TB_Append_Pass_RelationBLL;
        /// <summary>
        /// Backing field for TB_Pass rows, read and written by AddPass and both Edit actions.
        /// </summary>
        private ITB_PassBLL _TB_PassBLL;
        /// <summary>
        /// Backing field for the difficulty list. The add and edit pages and two JSON endpoints
        /// read it.
        /// </summary>
        private ITB_Pass_HardBLL _TB_Pass_HardBLL;
        private ITB_Pass_Group_TypeBLL _TB_Pass_Group_TypeBLL;
        /// <summary>
        /// Backing field for the condition steps that EditCondition reads and writes.
        /// </summary>
        private ITB_Pass_PartBLL _TB_Pass_PartBLL;
        /// <summary>
        /// Backing field for targets. TaskOrNpc tells pass-level rows (2, 4, 6) from step-level
        /// rows (5).
        /// </summary>
        private ITB_Gloabal_Task_TargetBLL _TB_Gloabal_Task_TargetBLL;
        /// <summary>
        /// Backing field for reward rows, whose TypeID holds a PassId.
        /// </summary>
        private ITB_Pass_RewardBLL _TB_Pass_RewardBLL;
        /// <summary>
        /// Backing field for scene rows, which are keyed by Type and TaskID.
        /// </summary>
        private ITB_Scene_InfoBLL _TB_Scene_InfoBLL;
        /// <summary>
        /// Backing field for scene choices, which are linked to a scene through SceneId.
        /// </summary>
        private ITB_Scene_Sel_InfoBLL _TB_Scene_Sel_InfoBLL;
        private ITB_Pass_MaterialBLL _TB_Pass_MaterialBLL;
        /// <summary>
        /// Backing field used by Edit to turn the pass's MIId into a MaterialId.
        /// </summary>
        private ITB_Material_TypeBLL _TB_Material_TypeBLL;
        /// <summary>
        /// Backing field for the handler that copies and deletes difficulty variants.
        /// </summary>
        private IPass _PassHandler;

        /// <summary>
        /// Shows the add form. No row is read to check AGId or RelationID, so the view gets
        /// whatever values were bound from the request.
        /// </summary>
        [HttpGet]
        public ActionResult Add(int AGId, int RelationID)
        {
            base.ViewData["AGId"] = AGId;
            base.ViewData["RelationID"] = RelationID;
            // The full difficulty list feeds the selector on the add page.
            base.ViewData["PassHard"] = this.TB_Pass_HardBLL.GetList("with(nolock)", "");
            // Returns the view that matches the action name, with the three ViewData entries set
            // above.
            return base.View();
        }

        [HttpPost]
        public void Add(int id)
        {
        }

        /// <summary>
        /// JSON endpoint that returns every difficulty as PHId/PHName pairs, with no filter.
        /// </summary>
        public void Get_TB_Pass_Hard()
        {
            // Request.QueryString returns null for a missing key, which the null check below
            // covers before the comparison.
            string action = Request.QueryString["action"];
            // Output is written only when action is "bypass". Any other request gets an empty
            // body.
            if ((action != null) && (action == "bypass"))
            {
                // Convert.ToInt64 turns a missing passId into 0 but throws FormatException for
                // non-numeric text, so a bad value ends the request before any output.
                long passId = Convert.ToInt64(Request.QueryString["passId"]);
                IList<TB_Pass_Hard> hardList = this.TB_Pass_HardBLL.GetList("with(nolock)", "");
                // The projection keeps only the two fields, so the serialized objects carry
                // nothing else, for example [{"PHId":1,"PHName":"..."}].
                var hards = hardList.Select(t => new { t.PHId, t.PHName }).ToList();
                string json = JavaScriptConvert.SerializeObject(hards);
                // The action returns void, so this write is the whole response body.
                Response.Write(json);
            }
        }

        /// <summary>
        /// JSON endpoint that returns only the difficulties already used by some pass of one
        /// relation.
        /// </summary>
        public void Get_Have_Pass_Hard()
        {
            string action = Request.QueryString["action"];
            // The raw text is kept so that TryParse below can fall back to 0 instead of throwing.
            string relationIdText = Request.QueryString["RelationID"];
            if ((action != null) && (action == "bypass"))
            {
                // The same Convert rule as in Get_TB_Pass_Hard applies here: missing gives 0 and
                // non-numeric text throws.
                long passId = Convert.ToInt64(Request.QueryString["passId"]);
                long relationId;
                // A missing or non-numeric RelationID leaves relationId at 0, and the query then
                // runs for relation 0.
                long.TryParse(relationIdText, out relationId);
                // This lists only the difficulties that already have a TB_Pass row under this
                // relation.
                IList<TB_Pass_Hard> hardList = this.TB_Pass_HardBLL.GetList("with(nolock)", " PHId in(select PHId from TB_Pass where RelationID=" + relationId + ")");
                // This is the same PHId/PHName projection as the full list, so a caller can handle
                // both endpoints the same way.
                var hards = hardList.Select(t => new { t.PHId, t.PHName }).ToList();
                string json = JavaScriptConvert.SerializeObject(hards);
                Response.Write(json);
            }
        }

        /// <summary>
        /// JSON endpoint that lists the pass relations of one game.
        /// </summary>
        [HttpGet]
        public void Get_TB_Pass_list_json()
        {
            string action = Request.QueryString["action"];
            // This answers only action "byappendgame". The game ID must be numeric, or Convert
            // throws.
            if ((action != null) && (action == "byappendgame"))
            {
                long gameId = Convert.ToInt64(Request.QueryString["gameId"]);
                // The relations are filtered on AGId with the parsed number. Because gameId is a
                // long, only digits reach the where text.
                IList<TB_Append_Pass_Relation> relationList = this.TB_Append_Pass_RelationBLL.GetList("with(nolock)", " AGId=" + gameId);
                // Each entry carries RelationID and PassName, for example
                // [{"RelationID":4,"PassName":"..."}].
                var relations = relationList.Select(t => new { t.RelationID, t.PassName }).ToList();
                string json = JavaScriptConvert.SerializeObject(relations);
                Response.Write(json);
            }
        }

        /// <summary>
        /// JSON endpoint that lists every game for a selector.
        /// </summary>
        public void Get_TB_Append_Game_list_json()
        {
            string action = Request.QueryString["action"];
            // This answers only action "Name", and returns every game as name and ID pairs.
            if ((action != null) && (action == "Name"))
            {
                // The empty where text fetches every game row.
                IList<TB_Append_Game> gameList = this.TB_Append_GameBLL.GetList("with(nolock)", "");
                // Name comes before ID in each object. The key order follows the projection.
                var games = gameList.Select(t => new { t.AGName, t.AGId }).ToList();
                string json = JavaScriptConvert.SerializeObject(games);
                Response.Write(json);
            }
        }

        /// <summary>
        /// Creates a pass from the add form. Model binding fills both models. The method inserts
        /// the relation, then the pass, then up to four reward groups, uploads an optional picture,
        /// and writes a script that opens Edit for the new pass.
        /// </summary>
        public void AddPass(TB_Append_Pass_Relation Pass_Relation, TB_Pass Pass)
        {
            // The relation is added first so that its RelationID can be set on the pass. The pass
            // is added next, because every reward row below uses its PassId as TypeID.
            this.TB_Append_Pass_RelationBLL.Add(Pass_Relation);
            // The pass takes the relation key that Add leaves on Pass_Relation, not a value posted
            // in the form.
            Pass.RelationID = Pass_Relation.RelationID;
            this.TB_PassBLL.Add(Pass);
            // Reward rows are grouped by TaskOrPass "2", "4", "5" and "6". Within each group,
            // SortId 1 rows hold a single value under ObjAttId 11 or 13, and SortId 2 rows hold
            // ObjId/AttVal pairs. A value of 0 or a missing value adds nothing.
            int zg = WEBRequest.GetInt("JCZG", 0);
            // Only a positive value creates a row, so negative numbers are dropped as well as
            // zero.
            if (zg > 0)
            {
                // Group "2" single-value row: SortId 1, attribute 11, with the posted number as
                // AttVal.
                TB_Pass_Reward baseZgReward = new TB_Pass_Reward();
                baseZgReward.TaskOrPass = "2";
                baseZgReward.TypeID = Pass.PassId;
                baseZgReward.SortId = 1;
                baseZgReward.ObjAttId = 11;
                baseZgReward.AttVal = zg;
                this.TB_Pass_RewardBLL.Add(baseZgReward);
            }
            // The second single value of group "2" uses attribute 13 and the same positive-only
            // rule.
            int gx = WEBRequest.GetInt("JCGX", 0);
            if (gx > 0)
            {
                TB_Pass_Reward baseGxReward = new TB_Pass_Reward();
                baseGxReward.TaskOrPass = "2";
                baseGxReward.TypeID = Pass.PassId;
                baseGxReward.SortId = 1;
                baseGxReward.ObjAttId = 13;
                baseGxReward.AttVal = gx;
                this.TB_Pass_RewardBLL.Add(baseGxReward);
            }
            // These two arrays are reused by all four item-list groups below. Each group assigns
            // them again before use.
            string[] itemIds = null;
            string[] itemNums = null;
            // Both fields must be posted. If only one of the pair is present, no item rows are
            // added for this group.
            if ((Request.Form["jcjl"] != null) && (Request.Form["jcjlNum"] != null))
            {
                // Splitting an empty string yields one empty entry, which the emptiness check
                // below skips.
                itemIds = Request.Form["jcjl"].Split(new char[] { ',' });
                itemNums = Request.Form["jcjlNum"].Split(new char[] { ',' });
                // The ID list and the amount list are paired by index. A pair is kept only when
                // both are integers, so an empty or non-numeric entry on either side drops that
                // pair.
                for (int i = 0; i < itemIds.Length; i++)
                {
                    // itemNums is read at the same index, so the amount list must have at least as
                    // many entries as the ID list, or indexing throws.
                    if ((itemIds[i] != "") && Utils.IsInt(itemIds[i]))
                    {
                        // An ID with a blank or non-numeric amount is skipped. For example, jcjl
                        // "5,,9" with jcjlNum "2,3,x" keeps only the pair (5, 2).
                        if ((itemNums[i] == "") || !Utils.IsInt(itemNums[i]))
                        {
                            continue;
                        }
                        // Item rows use SortId 2. The ID goes to ObjId and the amount to AttVal.
                        TB_Pass_Reward baseItemReward = new TB_Pass_Reward();
                        baseItemReward.TaskOrPass = "2";
                        baseItemReward.TypeID = Pass.PassId;
                        baseItemReward.SortId = 2;
                        baseItemReward.ObjId = Convert.ToInt32(itemIds[i]);
                        baseItemReward.AttVal = Convert.ToInt32(itemNums[i]);
                        this.TB_Pass_RewardBLL.Add(baseItemReward);
                    }
                }
            }
            // Group "4" follows the same three-part layout as group "2", read from the AZG, AGX,
            // AJL and AJLNum fields.
            zg = WEBRequest.GetInt("AZG", 0);
            if (zg > 0)
            {
                // Group "4" single-value row under attribute 11.
                TB_Pass_Reward aZgReward = new TB_Pass_Reward();
                aZgReward.TaskOrPass = "4";
                aZgReward.TypeID = Pass.PassId;
                aZgReward.SortId = 1;
                aZgReward.ObjAttId = 11;
                aZgReward.AttVal = zg;
                this.TB_Pass_RewardBLL.Add(aZgReward);
            }
            // Group "4" single-value row under attribute 13. As before, it is written only when
            // positive.
            gx = WEBRequest.GetInt("AGX", 0);
            if (gx > 0)
            {
                TB_Pass_Reward aGxReward = new TB_Pass_Reward();
                aGxReward.TaskOrPass = "4";
                aGxReward.TypeID = Pass.PassId;
                aGxReward.SortId = 1;
                aGxReward.ObjAttId = 13;
                aGxReward.AttVal = gx;
                this.TB_Pass_RewardBLL.Add(aGxReward);
            }
            // Group "4" item pairs. The index pairing and skip rules match the group "2" loop.
            if ((Request.Form["AJL"] != null) && (Request.Form["AJLNum"] != null))
            {
                itemIds = Request.Form["AJL"].Split(new char[] { ',' });
                itemNums = Request.Form["AJLNum"].Split(new char[] { ',' });
                for (int j = 0; j < itemIds.Length; j++)
                {
                    if ((itemIds[j] != "") && Utils.IsInt(itemIds[j]))
                    {
                        if ((itemNums[j] == "") || !Utils.IsInt(itemNums[j]))
                        {
                            continue;
                        }
                        // Group "4" item row with SortId 2.
                        TB_Pass_Reward aItemReward = new TB_Pass_Reward();
                        aItemReward.TaskOrPass = "4";
                        aItemReward.TypeID = Pass.PassId;
                        aItemReward.SortId = 2;
                        aItemReward.ObjId = Convert.ToInt32(itemIds[j]);
                        aItemReward.AttVal = Convert.ToInt32(itemNums[j]);
                        this.TB_Pass_RewardBLL.Add(aItemReward);
                    }
                }
            }
            // Group "5" reads the SSZG, SSGX, SSJL and SSJLNum fields in the same layout.
            zg = WEBRequest.GetInt("SSZG", 0);
            if (zg > 0)
            {
                TB_Pass_Reward ssZgReward = new TB_Pass_Reward();
                ssZgReward.TaskOrPass = "5";
                ssZgReward.TypeID = Pass.PassId;
                ssZgReward.SortId = 1;
                ssZgReward.ObjAttId = 11;
                ssZgReward.AttVal = zg;
                this.TB_Pass_RewardBLL.Add(ssZgReward);
            }
            gx = WEBRequest.GetInt("SSGX", 0);
            if (gx > 0)
            {
                TB_Pass_Reward ssGxReward = new TB_Pass_Reward();
                ssGxReward.TaskOrPass = "5";
                ssGxReward.TypeID = Pass.PassId;
                ssGxReward.SortId = 1;
                ssGxReward.ObjAttId = 13;
                ssGxReward.AttVal = gx;
                this.TB_Pass_RewardBLL.Add(ssGxReward);
            }
            // Group "5" item pairs, with the same pairing rules as above.
            if ((Request.Form["SSJL"] != null) && (Request.Form["SSJLNum"] != null))
            {
                itemIds = Request.Form["SSJL"].Split(new char[] { ',' });
                itemNums = Request.Form["SSJLNum"].Split(new char[] { ',' });
                for (int k = 0; k < itemIds.Length; k++)
                {
                    if ((itemIds[k] != "") && Utils.IsInt(itemIds[k]))
                    {
                        if ((itemNums[k] == "") || !Utils.IsInt(itemNums[k]))
                        {
                            continue;
                        }
                        TB_Pass_Reward ssItemReward = new TB_Pass_Reward();
                        ssItemReward.TaskOrPass = "5";
                        ssItemReward.TypeID = Pass.PassId;
                        ssItemReward.SortId = 2;
                        ssItemReward.ObjId = Convert.ToInt32(itemIds[k]);
                        ssItemReward.AttVal = Convert.ToInt32(itemNums[k]);
                        this.TB_Pass_RewardBLL.Add(ssItemReward);
                    }
                }
            }
            // Group "6" reads the SSSZG, SSSGX, SSSJL and SSSJLNum fields in the same layout.
            zg = WEBRequest.GetInt("SSSZG", 0);
            if (zg > 0)
            {
                TB_Pass_Reward sssZgReward = new TB_Pass_Reward();
                sssZgReward.TaskOrPass = "6";
                sssZgReward.TypeID = Pass.PassId;
                sssZgReward.SortId = 1;
                sssZgReward.ObjAttId = 11;
                sssZgReward.AttVal = zg;
                this.TB_Pass_RewardBLL.Add(sssZgReward);
            }
            gx = WEBRequest.GetInt("SSSGX", 0);
            if (gx > 0)
            {
                TB_Pass_Reward sssGxReward = new TB_Pass_Reward();
                sssGxReward.TaskOrPass = "6";
                sssGxReward.TypeID = Pass.PassId;
                sssGxReward.SortId = 1;
                sssGxReward.ObjAttId = 13;
                sssGxReward.AttVal = gx;
                this.TB_Pass_RewardBLL.Add(sssGxReward);
            }
            // Group "6" item pairs, with the same pairing rules as above.
            if ((Request.Form["SSSJL"] != null) && (Request.Form["SSSJLNum"] != null))
            {
                itemIds = Request.Form["SSSJL"].Split(new char[] { ',' });
                itemNums = Request.Form["SSSJLNum"].Split(new char[] { ',' });
                for (int m = 0; m < itemIds.Length; m++)
                {
                    if ((itemIds[m] != "") && Utils.IsInt(itemIds[m]))
                    {
                        if ((itemNums[m] == "") || !Utils.IsInt(itemNums[m]))
                        {
                            continue;
                        }
                        TB_Pass_Reward sssItemReward = new TB_Pass_Reward();
                        sssItemReward.TaskOrPass = "6";
                        sssItemReward.TypeID = Pass.PassId;
                        sssItemReward.SortId = 2;
                        sssItemReward.ObjId = Convert.ToInt32(itemIds[m]);
                        sssItemReward.AttVal = Convert.ToInt32(itemNums[m]);
                        this.TB_Pass_RewardBLL.Add(sssItemReward);
                    }
                }
            }
            // The indexer result is used without a null check, so the form must include a PassPic
            // file input. An empty input has an empty FileName and skips the upload.
            if (Request.Files["PassPic"].FileName != "")
            {
                // The picture is saved under the relation's ID, not the pass ID, so a later upload
                // for the same relation uses the same name.
                UpLoadFiles.UploadFile(Server.MapPath("/images/PassPic/"), Pass_Relation.RelationID.ToString(), Request.Files["PassPic"]);
            }
            // The script reloads the left frame and points the message box at Edit for the new
            // PassId.
            Response.Write("<script>top.leftFrame.location.reload();parent.MsgBox('关卡信息添加成功！','" + base.Url.Action("Edit", new { ID = Pass.PassId }) + "');</script>");
        }

        /// <summary>
        /// Copies the difficulty variant named by cmbHard_Import into CoptHard for the pass
        /// iToPassID. A missing field reads as 0.
        /// </summary>
        public void Copy()
        {
            // The three values go to CopyHard as read, with 0 for any missing field. How a 0 is
            // treated depends on the handler.
            int sourceHard = WEBRequest.GetInt("cmbHard_Import", 0);
            int passID = WEBRequest.GetInt("iToPassID", 0);
            int targetHard = WEBRequest.GetInt("CoptHard", 0);
            // Nothing is written to the response, so the caller receives an empty body.
            this.PassHandler.CopyHard(sourceHard, passID, targetHard);
        }

        /// <summary>
        /// A BusinessException is swallowed, so on failure nothing is written and the page shows no
        /// message.
        /// </summary>
        public void DelHard(int ID)
        {
            // Only BusinessException is caught here. Any other exception from the handler still
            // propagates.
            try
            {
                // The difficulty variant is removed by the route ID through the handler. No row is
                // read or checked in this controller first.
                this.PassHandler.DelPassHard(ID);
                // The success script is reached only when DelPassHard returns normally.
                Response.Write("<script>top.leftFrame.location.reload();parent.MsgBox('数据删除成功！');</script>");
            }
            catch (BusinessException)
            {
            }
        }

        /// <summary>
        /// Loads the edit page for one pass, together with its relation, reward rows, material ID
        /// and the full difficulty list.
        /// </summary>
        [HttpGet]
        public ActionResult Edit(int ID)
        {
            // This requires the pass to have both RelationID and MIId. A null in either makes
            // .Value throw.
            TB_Pass passModel = this.TB_PassBLL.GetModel((long) ID);
            TB_Append_Pass_Relation pass_RelationModel = this.TB_Append_Pass_RelationBLL.GetModel((long) passModel.RelationID.Value);
            // The reward list holds this pass's rows in groups 2, 4, 5 and 6.
            IList<TB_Pass_Reward> rewards = this.TB_Pass_RewardBLL.GetList("with(nolock)", "TaskOrPass in('2','4','5','6') and TypeID=" + ID);
            // The material type is read by the pass's MIId. Only its MaterialId goes to the view.
            TB_Material_Type materialType = this.TB_Material_TypeBLL.GetModel((long) passModel.MIId.Value);
            base.ViewData["MaterialID"] = materialType.MaterialId;
            base.ViewData["Pass"] = passModel;
            base.ViewData["PassRelation"] = pass_RelationModel;
            base.ViewData["RewardList"] = rewards;
            // This is the same unfiltered difficulty list that the add page uses.
            base.ViewData["PassHard"] = this.TB_Pass_HardBLL.GetList("with(nolock)", "");
            return base.View();
        }

        /// <summary>
        /// Saves the edit form. It updates the relation and the pass, deletes the removed rewards,
        /// upserts the four reward groups and the picture, and then either fills the missing
        /// difficulties, redirects to Flash, or reports success.
        /// </summary>
        [HttpPost]
        public void Edit(TB_Append_Pass_Relation Pass_Relation, TB_Pass Pass)
        {
            // The posted models take the Version of the stored rows before Update, so each Update
            // carries the value currently stored.
            TB_Append_Pass_Relation storedRelation = this.TB_Append_Pass_RelationBLL.GetModel((long) Pass_Relation.RelationID);
            // The stored relation is read only for its Version. Every other value passed to Update
            // comes from the posted model.
            Pass_Relation.Version = storedRelation.Version;
            this.TB_Append_Pass_RelationBLL.Update(Pass_Relation);
            // The same is true for the pass: only Version is taken from the stored row.
            TB_Pass storedPass = this.TB_PassBLL.GetModel((long) Pass.PassId);
            Pass.Version = storedPass.Version;
            this.TB_PassBLL.Update(Pass);
            // These are the reward row IDs that were removed on the page.
            string delIds = WEBRequest.GetString("DelThingsType");
            // Rewards removed on the page arrive as a separator-led ID list. They are deleted
            // before the upserts below run.
            if (delIds != "")
            {
                // Substring drops the leading separator and ToIdList keeps only numbers. For
                // example, ",8,x,9" becomes "8,9".
                delIds = ToIdList(delIds.Substring(1, delIds.Length - 1));
                this.TB_Pass_RewardBLL.DeleteByWhere("id in(" + delIds + ")");
            }
            // Unlike AddPass, each single value here is kept in step with the page. A positive
            // value upserts and anything else deletes.
            int zg = WEBRequest.GetInt("JCZG", 0);
            // A positive value updates the first matching SortId 1 row, or adds one if none
            // matches. Zero or a missing value deletes the matching rows.
            if (zg > 0)
            {
                // If several rows match the four keys, only the first is updated and the rest stay
                // as they were.
                IList<TB_Pass_Reward> baseZgRewards = this.TB_Pass_RewardBLL.GetList("with(nolock)", " TaskOrPass='2' and SortId='1' and ObjAttId='11' and TypeID=" + Pass.PassId);
                if (baseZgRewards.Count > 0)
                {
                    // The key fields are set again to the values the query matched, so only AttVal
                    // actually changes.
                    TB_Pass_Reward baseZgReward = baseZgRewards[0];
                    baseZgReward.TaskOrPass = "2";
                    baseZgReward.TypeID = Pass.PassId;
                    baseZgReward.SortId = 1;
                    baseZgReward.ObjAttId = 11;
                    baseZgReward.AttVal = zg;
                    this.TB_Pass_RewardBLL.Update(baseZgReward);
                }
                else
                {
                    // No row exists yet for this key, so one is added with the same fields that
                    // AddPass uses.
                    TB_Pass_Reward baseZgReward = new TB_Pass_Reward();
                    baseZgReward.TaskOrPass = "2";
                    baseZgReward.TypeID = Pass.PassId;
                    baseZgReward.SortId = 1;
                    baseZgReward.ObjAttId = 11;
                    baseZgReward.AttVal = zg;
                    this.TB_Pass_RewardBLL.Add(baseZgReward);
                }
            }
            else
            {
                // The delete uses the same four-key filter as the lookup, so every matching row
                // goes, not only the first.
                this.TB_Pass_RewardBLL.DeleteByWhere(" TaskOrPass='2' and SortId='1' and ObjAttId='11' and TypeID=" + Pass.PassId);
            }
            // Attribute 13 of group "2" follows the same upsert-or-delete rule.
            int gx = WEBRequest.GetInt("JCGX", 0);
            if (gx > 0)
            {
                IList<TB_Pass_Reward> baseGxRewards = this.TB_Pass_RewardBLL.GetList("with(nolock)", " TaskOrPass='2' and SortId='1' and ObjAttId='13' and TypeID=" + Pass.PassId);
                if (baseGxRewards.Count > 0)
                {
                    TB_Pass_Reward baseGxReward = baseGxRewards[0];
                    baseGxReward.TaskOrPass = "2";
                    baseGxReward.TypeID = Pass.PassId;
                    baseGxReward.SortId = 1;
                    baseGxReward.ObjAttId = 13;
                    baseGxReward.AttVal = gx;
                    this.TB_Pass_RewardBLL.Update(baseGxReward);
                }
                else
                {
                    TB_Pass_Reward baseGxReward = new TB_Pass_Reward();
                    baseGxReward.TaskOrPass = "2";
                    baseGxReward.TypeID = Pass.PassId;
                    baseGxReward.SortId = 1;
                    baseGxReward.ObjAttId = 13;
                    baseGxReward.AttVal = gx;
                    this.TB_Pass_RewardBLL.Add(baseGxReward);
                }
            }
            else
            {
                this.TB_Pass_RewardBLL.DeleteByWhere(" TaskOrPass='2' and SortId='1' and ObjAttId='13' and TypeID=" + Pass.PassId);
            }
            // rewardIds holds the parallel existing-row IDs. It is filled for each item group
            // below.
            string[] itemIds = null;
            string[] itemNums = null;
            string[] rewardIds = null;
            if ((Request.Form["jcjl"] != null) && (Request.Form["jcjlNum"] != null))
            {
                // The guard checks only jcjl and jcjlNum, yet jcjlID is split directly below. All
                // three fields must be posted together, and jcjlID needs at least as many entries
                // as jcjl.
                itemIds = Request.Form["jcjl"].Split(new char[] { ',' });
                itemNums = Request.Form["jcjlNum"].Split(new char[] { ',' });
                // Each reward list carries a parallel list of row IDs. A numeric ID updates that
                // reward row, and anything else inserts a new one.
                rewardIds = Request.Form["jcjlID"].Split(new char[] { ',' });
                for (int i = 0; i < itemIds.Length; i++)
                {
                    if ((itemIds[i] != "") && Utils.IsInt(itemIds[i]))
                    {
                        if ((itemNums[i] == "") || !Utils.IsInt(itemNums[i]))
                        {
                            continue;
                        }
                        // A numeric row ID loads that row and overwrites its group, pass, sort and
                        // values, so the row ends up in group "2" of this pass whatever it held
                        // before.
                        if ((rewardIds[i] != null) && Utils.IsInt(rewardIds[i]))
                        {
                            TB_Pass_Reward baseItemReward = this.TB_Pass_RewardBLL.GetModel((long) Convert.ToInt32(rewardIds[i]));
                            baseItemReward.TaskOrPass = "2";
                            baseItemReward.TypeID = Pass.PassId;
                            baseItemReward.SortId = 2;
                            baseItemReward.ObjId = Convert.ToInt32(itemIds[i]);
                            baseItemReward.AttVal = Convert.ToInt32(itemNums[i]);
                            this.TB_Pass_RewardBLL.Update(baseItemReward);
                        }
                        else
                        {
                            // A blank or non-numeric row ID adds a new item row instead.
                            TB_Pass_Reward baseItemReward = new TB_Pass_Reward();
                            baseItemReward.TaskOrPass = "2";
                            baseItemReward.TypeID = Pass.PassId;
                            baseItemReward.SortId = 2;
                            baseItemReward.ObjId = Convert.ToInt32(itemIds[i]);
                            baseItemReward.AttVal = Convert.ToInt32(itemNums[i]);
                            this.TB_Pass_RewardBLL.Add(baseItemReward);
                        }
                    }
                }
            }
            // Group "4" single value under attribute 11, using the same upsert-or-delete rule.
            zg = WEBRequest.GetInt("AZG", 0);
            if (zg > 0)
            {
                IList<TB_Pass_Reward> aZgRewards = this.TB_Pass_RewardBLL.GetList("with(nolock)", " TaskOrPass='4' and SortId='1' and ObjAttId='11' and TypeID=" + Pass.PassId);
                if (aZgRewards.Count > 0)
                {
                    TB_Pass_Reward aZgReward = aZgRewards[0];
                    aZgReward.TaskOrPass = "4";
                    aZgReward.TypeID = Pass.PassId;
                    aZgReward.SortId = 1;
                    aZgReward.ObjAttId = 11;
                    aZgReward.AttVal = zg;
                    this.TB_Pass_RewardBLL.Update(aZgReward);
                }
                else
                {
                    TB_Pass_Reward aZgReward = new TB_Pass_Reward();
                    aZgReward.TaskOrPass = "4";
                    aZgReward.TypeID = Pass.PassId;
                    aZgReward.SortId = 1;
                    aZgReward.ObjAttId = 11;
                    aZgReward.AttVal = zg;
                    this.TB_Pass_RewardBLL.Add(aZgReward);
                }
            }
            else
            {
                // Zero or a missing AZG clears the group "4" attribute 11 rows of this pass.
                this.TB_Pass_RewardBLL.DeleteByWhere(" TaskOrPass='4' and SortId='1' and ObjAttId='11' and TypeID=" + Pass.PassId);
            }
            // Group "4" single value under attribute 13.
            gx = WEBRequest.GetInt("AGX", 0);
            if (gx > 0)
            {
                IList<TB_Pass_Reward> aGxRewards = this.TB_Pass_RewardBLL.GetList("with(nolock)", " TaskOrPass='4' and SortId='1' and ObjAttId='13' and TypeID=" + Pass.PassId);
                if (aGxRewards.Count > 0)
                {
                    TB_Pass_Reward aGxReward = aGxRewards[0];
                    aGxReward.TaskOrPass = "4";
                    aGxReward.TypeID = Pass.PassId;
                    aGxReward.SortId = 1;
                    aGxReward.ObjAttId = 13;
                    aGxReward.AttVal = gx;
                    this.TB_Pass_RewardBLL.Update(aGxReward);
                }
                else
                {
                    TB_Pass_Reward aGxReward = new TB_Pass_Reward();
                    aGxReward.TaskOrPass = "4";
                    aGxReward.TypeID = Pass.PassId;
                    aGxReward.SortId = 1;
                    aGxReward.ObjAttId = 13;
                    aGxReward.AttVal = gx;
                    this.TB_Pass_RewardBLL.Add(aGxReward);
                }
            }
            else
            {
                this.TB_Pass_RewardBLL.DeleteByWhere(" TaskOrPass='4' and SortId='1' and ObjAttId='13' and TypeID=" + Pass.PassId);
            }
            // Group "4" items. AJLID must also be posted and must line up with AJL by index.
            if ((Request.Form["AJL"] != null) && (Request.Form["AJLNum"] != null))
            {
                itemIds = Request.Form["AJL"].Split(new char[] { ',' });
                itemNums = Request.Form["AJLNum"].Split(new char[] { ',' });
                rewardIds = Request.Form["AJLID"].Split(new char[] { ',' });
                for (int j = 0; j < itemIds.Length; j++)
                {
                    if ((itemIds[j] != "") && Utils.IsInt(itemIds[j]))
                    {
                        if ((itemNums[j] == "") || !Utils.IsInt(itemNums[j]))
                        {
                            continue;
                        }
                        // An existing row is updated in place, and a row without an ID is added.
                        if ((rewardIds[j] != null) && Utils.IsInt(rewardIds[j]))
                        {
                            TB_Pass_Reward aItemReward = this.TB_Pass_RewardBLL.GetModel((long) Convert.ToInt32(rewardIds[j]));
                            aItemReward.TaskOrPass = "4";
                            aItemReward.TypeID = Pass.PassId;
                            aItemReward.SortId = 2;
                            aItemReward.ObjId = Convert.ToInt32(itemIds[j]);
                            aItemReward.AttVal = Convert.ToInt32(itemNums[j]);
                            this.TB_Pass_RewardBLL.Update(aItemReward);
                        }
                        else
                        {
                            TB_Pass_Reward aItemReward = new TB_Pass_Reward();
                            aItemReward.TaskOrPass = "4";
                            aItemReward.TypeID = Pass.PassId;
                            aItemReward.SortId = 2;
                            aItemReward.ObjId = Convert.ToInt32(itemIds[j]);
                            aItemReward.AttVal = Convert.ToInt32(itemNums[j]);
                            this.TB_Pass_RewardBLL.Add(aItemReward);
                        }
                    }
                }
            }
            // Group "5" single value under attribute 11.
            zg = WEBRequest.GetInt("SSZG", 0);
            if (zg > 0)
            {
                IList<TB_Pass_Reward> ssZgRewards = this.TB_Pass_RewardBLL.GetList("with(nolock)", " TaskOrPass='5' and SortId='1' and ObjAttId='11' and TypeID=" + Pass.PassId);
                if (ssZgRewards.Count > 0)
                {
                    TB_Pass_Reward ssZgReward = ssZgRewards[0];
                    ssZgReward.TaskOrPass = "5";
                    ssZgReward.TypeID = Pass.PassId;
                    ssZgReward.SortId = 1;
                    ssZgReward.ObjAttId = 11;
                    ssZgReward.AttVal = zg;
                    this.TB_Pass_RewardBLL.Update(ssZgReward);
                }
                else
                {
                    TB_Pass_Reward ssZgReward = new TB_Pass_Reward();
                    ssZgReward.TaskOrPass = "5";
                    ssZgReward.TypeID = Pass.PassId;
                    ssZgReward.SortId = 1;
                    ssZgReward.ObjAttId = 11;
                    ssZgReward.AttVal = zg;
                    this.TB_Pass_RewardBLL.Add(ssZgReward);
                }
            }
            else
            {
                this.TB_Pass_RewardBLL.DeleteByWhere(" TaskOrPass='5' and SortId='1' and ObjAttId='11' and TypeID=" + Pass.PassId);
            }
            // Group "5" single value under attribute 13.
            gx = WEBRequest.GetInt("SSGX", 0);
            if (gx > 0)
            {
                IList<TB_Pass_Reward> ssGxRewards = this.TB_Pass_RewardBLL.GetList("with(nolock)", " TaskOrPass='5' and SortId='1' and ObjAttId='13' and TypeID=" + Pass.PassId);
                if (ssGxRewards.Count > 0)
                {
                    TB_Pass_Reward ssGxReward = ssGxRewards[0];
                    ssGxReward.TaskOrPass = "5";
                    ssGxReward.TypeID = Pass.PassId;
                    ssGxReward.SortId = 1;
                    ssGxReward.ObjAttId = 13;
                    ssGxReward.AttVal = gx;
                    this.TB_Pass_RewardBLL.Update(ssGxReward);
                }
                else
                {
                    TB_Pass_Reward ssGxReward = new TB_Pass_Reward();
                    ssGxReward.TaskOrPass = "5";
                    ssGxReward.TypeID = Pass.PassId;
                    ssGxReward.SortId = 1;
                    ssGxReward.ObjAttId = 13;
                    ssGxReward.AttVal = gx;
                    this.TB_Pass_RewardBLL.Add(ssGxReward);
                }
            }
            else
            {
                this.TB_Pass_RewardBLL.DeleteByWhere(" TaskOrPass='5' and SortId='1' and ObjAttId='13' and TypeID=" + Pass.PassId);
            }
            // Group "5" items. SSJLID must be posted and must line up with SSJL by index.
            if ((Request.Form["SSJL"] != null) && (Request.Form["SSJLNum"] != null))
            {
                itemIds = Request.Form["SSJL"].Split(new char[] { ',' });
                itemNums = Request.Form["SSJLNum"].Split(new char[] { ',' });
                rewardIds = Request.Form["SSJLID"].Split(new char[] { ',' });
                for (int k = 0; k < itemIds.Length; k++)
                {
                    if ((itemIds[k] != "") && Utils.IsInt(itemIds[k]))
                    {
                        if ((itemNums[k] == "") || !Utils.IsInt(itemNums[k]))
                        {
                            continue;
                        }
                        if ((rewardIds[k] != null) && Utils.IsInt(rewardIds[k]))
                        {
                            TB_Pass_Reward ssItemReward = this.TB_Pass_RewardBLL.GetModel((long) Convert.ToInt32(rewardIds[k]));
                            ssItemReward.TaskOrPass = "5";
                            ssItemReward.TypeID = Pass.PassId;
                            ssItemReward.SortId = 2;
                            ssItemReward.ObjId = Convert.ToInt32(itemIds[k]);
                            ssItemReward.AttVal = Convert.ToInt32(itemNums[k]);
                            this.TB_Pass_RewardBLL.Update(ssItemReward);
                        }
                        else
                        {
                            TB_Pass_Reward ssItemReward = new TB_Pass_Reward();
                            ssItemReward.TaskOrPass = "5";
                            ssItemReward.TypeID = Pass.PassId;
                            ssItemReward.SortId = 2;
                            ssItemReward.ObjId = Convert.ToInt32(itemIds[k]);
                            ssItemReward.AttVal = Convert.ToInt32(itemNums[k]);
                            this.TB_Pass_RewardBLL.Add(ssItemReward);
                        }
                    }
                }
            }
            // Group "6" single value under attribute 11.
            zg = WEBRequest.GetInt("SSSZG", 0);
            if (zg > 0)
            {
                IList<TB_Pass_Reward> sssZgRewards = this.TB_Pass_RewardBLL.GetList("with(nolock)", " TaskOrPass='6' and SortId='1' and ObjAttId='11' and TypeID=" + Pass.PassId);
                if (sssZgRewards.Count > 0)
                {
                    TB_Pass_Reward sssZgReward = sssZgRewards[0];
                    sssZgReward.TaskOrPass = "6";
                    sssZgReward.TypeID = Pass.PassId;
                    sssZgReward.SortId = 1;
                    sssZgReward.ObjAttId = 11;
                    sssZgReward.AttVal = zg;
                    this.TB_Pass_RewardBLL.Update(sssZgReward);
                }
                else
                {
                    TB_Pass_Reward sssZgReward = new TB_Pass_Reward();
                    sssZgReward.TaskOrPass = "6";
                    sssZgReward.TypeID = Pass.PassId;
                    sssZgReward.SortId = 1;
                    sssZgReward.ObjAttId = 11;
                    sssZgReward.AttVal = zg;
                    this.TB_Pass_RewardBLL.Add(sssZgReward);
                }
            }
            else
            {
                this.TB_Pass_RewardBLL.DeleteByWhere(" TaskOrPass='6' and SortId='1' and ObjAttId='11' and TypeID=" + Pass.PassId);
            }
            // Group "6" single value under attribute 13.
            gx = WEBRequest.GetInt("SSSGX", 0);
            if (gx > 0)
            {
                IList<TB_Pass_Reward> sssGxRewards = this.TB_Pass_RewardBLL.GetList("with(nolock)", " TaskOrPass='6' and SortId='1' and ObjAttId='13' and TypeID=" + Pass.PassId);
                if (sssGxRewards.Count > 0)
                {
                    TB_Pass_Reward sssGxReward = sssGxRewards[0];
                    sssGxReward.TaskOrPass = "6";
                    sssGxReward.TypeID = Pass.PassId;
                    sssGxReward.SortId = 1;
                    sssGxReward.ObjAttId = 13;
                    sssGxReward.AttVal = gx;
                    this.TB_Pass_RewardBLL.Update(sssGxReward);
                }
                else
                {
                    TB_Pass_Reward sssGxReward = new TB_Pass_Reward();
                    sssGxReward.TaskOrPass = "6";
                    sssGxReward.TypeID = Pass.PassId;
                    sssGxReward.SortId = 1;
                    sssGxReward.ObjAttId = 13;
                    sssGxReward.AttVal = gx;
                    this.TB_Pass_RewardBLL.Add(sssGxReward);
                }
            }
            else
            {
                this.TB_Pass_RewardBLL.DeleteByWhere(" TaskOrPass='6' and SortId='1' and ObjAttId='13' and TypeID=" + Pass.PassId);
            }
            // Group "6" items. SSSJLID must be posted and must line up with SSSJL by index.
            if ((Request.Form["SSSJL"] != null) && (Request.Form["SSSJLNum"] != null))
            {
                itemIds = Request.Form["SSSJL"].Split(new char[] { ',' });
                itemNums = Request.Form["SSSJLNum"].Split(new char[] { ',' });
                rewardIds = Request.Form["SSSJLID"].Split(new char[] { ',' });
                for (int m = 0; m < itemIds.Length; m++)
                {
                    if ((itemIds[m] != "") && Utils.IsInt(itemIds[m]))
                    {
                        if ((itemNums[m] == "") || !Utils.IsInt(itemNums[m]))
                        {
                            continue;
                        }
                        if ((rewardIds[m] != null) && Utils.IsInt(rewardIds[m]))
                        {
                            TB_Pass_Reward sssItemReward = this.TB_Pass_RewardBLL.GetModel((long) Convert.ToInt32(rewardIds[m]));
                            sssItemReward.TaskOrPass = "6";
                            sssItemReward.TypeID = Pass.PassId;
                            sssItemReward.SortId = 2;
                            sssItemReward.ObjId = Convert.ToInt32(itemIds[m]);
                            sssItemReward.AttVal = Convert.ToInt32(itemNums[m]);
                            this.TB_Pass_RewardBLL.Update(sssItemReward);
                        }
                        else
                        {
                            TB_Pass_Reward sssItemReward = new TB_Pass_Reward();
                            sssItemReward.TaskOrPass = "6";
                            sssItemReward.TypeID = Pass.PassId;
                            sssItemReward.SortId = 2;
                            sssItemReward.ObjId = Convert.ToInt32(itemIds[m]);
                            sssItemReward.AttVal = Convert.ToInt32(itemNums[m]);
                            this.TB_Pass_RewardBLL.Add(sssItemReward);
                        }
                    }
                }
            }
            // The same upload rule as AddPass applies. Reusing the relation ID as the file name
            // replaces the earlier picture name.
            if (Request.Files["PassPic"].FileName != "")
            {
                UpLoadFiles.UploadFile(Server.MapPath("/images/PassPic/"), Pass_Relation.RelationID.ToString(), Request.Files["PassPic"]);
            }
            // BtnType chooses what follows the save. Any value other than "2" or "3" just writes
            // the success script.
            string btnType = WEBRequest.GetString("BtnType");
            // BtnType "2" copies this pass into every difficulty that has no TB_Pass row yet for
            // the game, one CopyHard call per missing PHId.
            if (btnType == "2")
            {
                // The game is taken from the posted relation's AGId. A difficulty counts as
                // present if any pass of that game uses it.
                string missingHardWhere = "PHId not in(select PHId from TB_Pass where AGId='" + Pass_Relation.AGId + "')";
                IList<TB_Pass_Hard> missingHards = this.TB_Pass_HardBLL.GetList("with(nolock)", missingHardWhere);
                foreach (TB_Pass_Hard hard in missingHards)
                {
                    // CopyHard is called once per missing difficulty, with this pass, its relation
                    // and the target PHId.
                    this.PassHandler.CopyHard(Pass.PassId, Pass_Relation.RelationID, hard.PHId);
                }
            }
            else if (btnType == "3")
            {
                // BtnType "3" sends the parent to the Flash page. Response.End stops the request
                // here, so the success script below is not written.
                Response.Write("<script>parent.location.href='" + base.Url.Action("PassFlex", "Flash", new { id = Pass.PassId }) + "';</script>");
                // In classic ASP.NET, Response.End ends the request by throwing
                // ThreadAbortException, so nothing after this line runs.
                Response.End();
            }
            // This is reached for BtnType "2" and for every other value except "3". The message
            // box then reopens Edit for the same pass.
            Response.Write("<script>top.leftFrame.location.reload();parent.MsgBox('关卡信息修改成功！','" + base.Url.Action("Edit", new { ID = Pass.PassId }) + "');</script>");
        }

        /// <summary>
        /// Loads the condition editor: pass-level targets, the pass's steps, and each step's
        /// targets, counted into iTJNum.
        /// </summary>
        [HttpGet]
        public ActionResult EditCondition(int PassID)
        {
            // The running total starts at 0 and adds one count per query below.
            int targetCount = 0;
            base.ViewData["PassID"] = PassID;
            // Pass-level targets use TaskOrNpc 2, 4 or 6 with TaskID set to the pass. Step-level
            // targets use TaskOrNpc 5 with TaskID set to the step's PPId.
            IList<TB_Gloabal_Task_Target> targets = this.TB_Gloabal_Task_TargetBLL.GetList("with(nolock)", "TaskOrNpc in('2','4','6') AND TaskID=" + PassID);
            base.ViewData["PassTJ"] = targets;
            targetCount += targets.Count;
            // These are the steps of this pass. Their PPIds key the step-level target queries in
            // the loop.
            IList<TB_Pass_Part> parts = this.TB_Pass_PartBLL.GetList("with(nolock)", "PassId=" + PassID);
            base.ViewData["Part"] = parts;
            for (int i = 0; i < parts.Count; i++)
            {
                // One query runs per step. The POST side writes these rows with TaskOrNpc "5" and
                // TaskID set to the step's PPId.
                targets = this.TB_Gloabal_Task_TargetBLL.GetList("with(nolock)", "TaskOrNpc in('5') AND TaskID=" + parts[i].PPId);
                base.ViewData["PartTJ" + parts[i].PPId] = targets;
                targetCount += targets.Count;
            }
            // iTJNum is the total count of pass-level and step-level targets. The view receives it
            // together with one "PartTJ<PPId>" entry per step.
            base.ViewData["iTJNum"] = targetCount;
            // The view has a different name from the action, so this page renders
            // AddPassCondition.
            return base.View("AddPassCondition");
        }

        /// <summary>
        /// Saves the condition form. It applies the two deletion lists, upserts the TaskOrNpc "4"
        /// and "6" lists, keeps the single level row in step, and rebuilds each step slot with its
        /// targets.
        /// </summary>
        [HttpPost]
        public void EditCondition()
        {
            // Every pass-level target written below uses this PassID as its TaskID.
            int passId = WEBRequest.GetInt("PassID", 0);
            int totalNum = WEBRequest.GetInt("iTotalNum", 0);
            // These are the target row IDs that were removed on the page. Their separator-led text
            // is filtered like the reward deletion list.
            string delIds = WEBRequest.GetString("DelTargetID");
            if (delIds != "")
            {
                // For example, ",31,32" becomes "31,32" before it reaches the where clause.
                delIds = ToIdList(delIds.Substring(1, delIds.Length - 1));
                this.TB_Gloabal_Task_TargetBLL.DeleteByWhere("id in(" + delIds + ")");
            }
            // These are the step PPIds that were removed on the page.
            delIds = WEBRequest.GetString("DelGroupID");
            if (delIds != "")
            {
                delIds = ToIdList(delIds.Substring(1, delIds.Length - 1));
                // A removed step deletes the targets whose TaskID is in the list and whose TaskOrNpc
                // is '5', and then the step rows themselves.
                this.TB_Gloabal_Task_TargetBLL.DeleteByWhere("TaskID in(" + delIds + ") AND TaskOrNpc='5'");
                // The step rows are deleted after their targets, matching the TaskOrNpc "5" link
                // read by the GET action.
                this.TB_Pass_PartBLL.DeleteByWhere("PPId in(" + delIds + ")");
            }
            // The HTJ lists produce TaskOrNpc "4" targets. The name, number and ID fields are
            // split on commas and read by the same index.
            string[] names = WEBRequest.GetString("HTJName").Split(new char[] { ',' });
            string[] nums = WEBRequest.GetString("HTJNum").Split(new char[] { ',' });
            string[] targetIds = WEBRequest.GetString("HTJID").Split(new char[] { ',' });
            // The name, number and ID lists are paired by index. A pair is kept only when both the
            // name and the number are integers. A numeric ID updates the existing target, and
            // anything else adds a new one.
            for (int i = 0; i < names.Length; i++)
            {
                // An empty or non-numeric name skips the slot. The nums and targetIds lists must
                // be at least as long as names.
                if ((names[i] != "") && Utils.IsInt(names[i]))
                {
                    if ((nums[i] == "") || !Utils.IsInt(nums[i]))
                    {
                        continue;
                    }
                    // A numeric target ID loads that row and overwrites every field below, which
                    // moves it to TaskOrNpc "4" of this pass.
                    if ((targetIds[i] != null) && Utils.IsInt(targetIds[i]))
                    {
                        TB_Gloabal_Task_Target htjTarget = this.TB_Gloabal_Task_TargetBLL.GetModel((long) Convert.ToInt32(targetIds[i]));
                        htjTarget.TaskOrNpc = "4";
                        htjTarget.TaskID = (long) passId;
                        htjTarget.SortId = 2;
                        // ObjId is a string column. The numeric name is stored as text.
                        htjTarget.ObjId = names[i].ToString();
                        htjTarget.Judge_Type = "2";
                        // The number is parsed as int and widened to double for Att_Val. For
                        // example, "150" is stored as 150.0.
                        htjTarget.Att_Val = (double) Convert.ToInt32(nums[i]);
                        this.TB_Gloabal_Task_TargetBLL.Update(htjTarget);
                    }
                    else
                    {
                        // A new TaskOrNpc "4" target with the fixed SortId 2 and Judge_Type "2".
                        TB_Gloabal_Task_Target htjTarget = new TB_Gloabal_Task_Target();
                        htjTarget.TaskOrNpc = "4";
                        htjTarget.TaskID = (long) passId;
                        htjTarget.SortId = 2;
                        htjTarget.ObjId = names[i].ToString();
                        htjTarget.Judge_Type = "2";
                        htjTarget.Att_Val = (double) Convert.ToInt32(nums[i]);
                        this.TB_Gloabal_Task_TargetBLL.Add(htjTarget);
                    }
                }
            }
            // The XSTJ lists produce TaskOrNpc "6" targets with SortId 2, handled in the same
            // shape as the HTJ lists.
            names = WEBRequest.GetString("XSTJName").Split(new char[] { ',' });
            nums = WEBRequest.GetString("XSTJNum").Split(new char[] { ',' });
            targetIds = WEBRequest.GetString("XSTJID").Split(new char[] { ',' });
            for (int j = 0; j < names.Length; j++)
            {
                if ((names[j] != "") && Utils.IsInt(names[j]))
                {
                    if ((nums[j] == "") || !Utils.IsInt(nums[j]))
                    {
                        continue;
                    }
                    if ((targetIds[j] != null) && Utils.IsInt(targetIds[j]))
                    {
                        // This updates the existing TaskOrNpc "6" target in place.
                        TB_Gloabal_Task_Target xstjTarget = this.TB_Gloabal_Task_TargetBLL.GetModel((long) Convert.ToInt32(targetIds[j]));
                        xstjTarget.TaskOrNpc = "6";
                        xstjTarget.TaskID = (long) passId;
                        xstjTarget.SortId = 2;
                        xstjTarget.ObjId = names[j].ToString();
                        xstjTarget.Judge_Type = "2";
                        xstjTarget.Att_Val = (double) Convert.ToInt32(nums[j]);
                        this.TB_Gloabal_Task_TargetBLL.Update(xstjTarget);
                    }
                    else
                    {
                        // This adds a new TaskOrNpc "6" target.
                        TB_Gloabal_Task_Target xstjTarget = new TB_Gloabal_Task_Target();
                        xstjTarget.TaskOrNpc = "6";
                        xstjTarget.TaskID = (long) passId;
                        xstjTarget.SortId = 2;
                        xstjTarget.ObjId = names[j].ToString();
                        xstjTarget.Judge_Type = "2";
                        xstjTarget.Att_Val = (double) Convert.ToInt32(nums[j]);
                        this.TB_Gloabal_Task_TargetBLL.Add(xstjTarget);
                    }
                }
            }
            // The level is the single TaskOrNpc "6" row with SortId 1.
            int userLevel = WEBRequest.GetInt("UserLevel", 0);
            IList<TB_Gloabal_Task_Target> levelTargets;
            // Only one level row exists: TaskOrNpc '6' with SortId 1, ObjId "0" and Judge_Type
            // "1". A positive level updates the first match or adds one. Zero or a missing level
            // deletes it.
            if (userLevel > 0)
            {
                // Filtering on SortId 1 keeps this lookup away from the XSTJ rows, which share
                // TaskOrNpc "6" but use SortId 2.
                levelTargets = this.TB_Gloabal_Task_TargetBLL.GetList("with(nolock)", "TaskOrNpc='6' AND SortId=1 AND TaskID=" + passId);

                if (levelTargets.Count > 0)
                {
                    TB_Gloabal_Task_Target levelTarget = levelTargets[0];
                    levelTarget.TaskOrNpc = "6";
                    levelTarget.TaskID = (long) passId;
                    levelTarget.SortId = 1;
                    levelTarget.ObjId = "0";
                    levelTarget.Judge_Type = "1";
                    levelTarget.Att_Val = (double) userLevel;
                    // Only the first matching level row is updated. Its ObjId and Judge_Type are
                    // reset to the fixed values each time.
                    this.TB_Gloabal_Task_TargetBLL.Update(levelTarget);
                }
                else
                {
                    TB_Gloabal_Task_Target levelTarget = new TB_Gloabal_Task_Target();
                    levelTarget.TaskOrNpc = "6";
                    levelTarget.TaskID = (long) passId;
                    levelTarget.SortId = 1;
                    levelTarget.ObjId = "0";
                    levelTarget.Judge_Type = "1";
                    levelTarget.Att_Val = (double) userLevel;
                    this.TB_Gloabal_Task_TargetBLL.Add(levelTarget);
                }
            }
            else
            {
                // The same SortId 1 filter means clearing the level leaves the XSTJ targets in
                // place.
                this.TB_Gloabal_Task_TargetBLL.DeleteByWhere("TaskOrNpc='6' AND SortId=1 AND TaskID=" + passId);
            }
            // iTJZNum is the number of step slots. TJZID must have at least that many entries,
            // because it is read by slot index.
            int stepCount = WEBRequest.GetInt("iTJZNum", 0);
            // Entry k holds the PPId of an existing step, or a non-numeric value for a new one.
            string[] stepIds = WEBRequest.GetString("TJZID").Split(new char[] { ',' });
            for (int k = 0; k < stepCount; k++)
            {
                // Field names join the slot index and a suffix. For example, slot 3 reads
                // "TJZTJ31", "TJZTJ32", "TJZTJ33", "TJZTJ3Num" and "TJZTJ3ID".
                string[] stepJudgeTypes = WEBRequest.GetString("TJZTJ" + k + "1").Split(new char[] { ',' });
                // These per-slot lists are read at the same target index m as the first list, so
                // each must be at least as long as it.
                string[] stepSortIds = WEBRequest.GetString("TJZTJ" + k + "2").Split(new char[] { ',' });
                string[] stepObjIds = WEBRequest.GetString("TJZTJ" + k + "3").Split(new char[] { ',' });
                string[] stepNums = WEBRequest.GetString("TJZTJ" + k + "Num").Split(new char[] { ',' });
                string[] stepTargetIds = WEBRequest.GetString("TJZTJ" + k + "ID").Split(new char[] { ',' });
                // group holds the PPId that this slot's targets are attached to.
                int group = 0;
                // A step row is written only when its first field list is non-empty. Otherwise
                // group stays 0, and any targets in that slot are stored with TaskID 0.
                if ((WEBRequest.GetString("TJZTJ" + k + "1") != "") && (stepJudgeTypes.Length > 0))
                {
                    // A missing or non-numeric step ID makes a new TB_Pass_Part. A numeric one
                    // updates the existing step in place.
                    if ((stepIds[k] == null) || !Utils.IsInt(stepIds[k]))
                    {
                        // The new step's name is the fixed text followed by k, and PPSort is k.
                        // For example, slot 2 gets a name ending in "2" and PPSort 2.
                        TB_Pass_Part part = new TB_Pass_Part
                        {
                            PPName = "步骤" + k,
                            PassId = passId,
                            PPSort = k
                        };
                        this.TB_Pass_PartBLL.Add(part);
                        // Add fills PPId, and the targets of this step use it as their TaskID.
                        group = part.PPId;
                    }
                    else
                    {
                        // An existing step is renamed and resorted by its current slot index, so
                        // the slot order on the page sets PPSort.
                        TB_Pass_Part part = this.TB_Pass_PartBLL.GetModel((long) Convert.ToInt32(stepIds[k]));
                        part.PPName = "步骤" + k;
                        part.PassId = passId;
                        part.PPSort = k;
                        this.TB_Pass_PartBLL.Update(part);
                        group = part.PPId;
                    }
                }
                // The five lists for one step are read by the same index. Entry m of each
                // describes one target, and it is kept only when field 1 and Num are both
                // integers.
                for (int m = 0; m < stepJudgeTypes.Length; m++)
                {
                    // A blank or non-numeric first field skips target m of this slot.
                    if ((stepJudgeTypes[m] != "") && Utils.IsInt(stepJudgeTypes[m]))
                    {
                        if ((stepNums[m] == "") || !Utils.IsInt(stepNums[m]))
                        {
                            continue;
                        }
                        if ((stepTargetIds[m] != null) && Utils.IsInt(stepTargetIds[m]))
                        {
                            TB_Gloabal_Task_Target stepTarget = this.TB_Gloabal_Task_TargetBLL.GetModel((long) Convert.ToInt32(stepTargetIds[m]));
                            stepTarget.TaskOrNpc = "5";
                            stepTarget.TaskID = (long) group;
                            // SortId is converted without an IsInt check, so a non-numeric entry
                            // in the second list throws.
                            stepTarget.SortId = Convert.ToInt32(stepSortIds[m]);
                            // ObjId is copied as text from the third list.
                            stepTarget.ObjId = stepObjIds[m].ToString();
                            // Judge_Type and SortId come from the form for step targets. The
                            // pass-level lists above set them to fixed values instead.
                            stepTarget.Judge_Type = stepJudgeTypes[m];
                            stepTarget.Att_Val = (double) Convert.ToInt32(stepNums[m]);
                            this.TB_Gloabal_Task_TargetBLL.Update(stepTarget);
                        }
                        else
                        {
                            // A target without a numeric ID is added under the current step's
                            // PPId.
                            TB_Gloabal_Task_Target stepTarget = new TB_Gloabal_Task_Target();
                            stepTarget.TaskOrNpc = "5";
                            stepTarget.TaskID = (long) group;
                            stepTarget.SortId = Convert.ToInt32(stepSortIds[m]);
                            stepTarget.ObjId = stepObjIds[m].ToString();
                            stepTarget.Judge_Type = stepJudgeTypes[m];
                            stepTarget.Att_Val = (double) Convert.ToInt32(stepNums[m]);
                            this.TB_Gloabal_Task_TargetBLL.Add(stepTarget);
                        }
                    }
                }
            }
            // The message box reloads EditCondition for the same pass, so the page shows the rows
            // just written.
            Response.Write("<script>top.leftFrame.location.reload();parent.MsgBox('数据编辑成功！','" + base.Url.Action("EditCondition", new { PassID = passId }) + "');</script>");
        }

        /// <summary>
        /// Loads the scenes of one pass and Type, plus each scene's choices, with counts and the
        /// JQType flag for the Scene view.
        /// </summary>
        [HttpGet]
        public ActionResult EditScene()
        {
            int passId = WEBRequest.GetInt("PassID", 0);
            int type = WEBRequest.GetInt("Type", 0);
            int sceneCount = 0;
            int choiceCount = 0;
            // Starting with an empty list keeps Count and the foreach below valid when no branch
            // runs.
            IList<TB_Scene_Info> scenes = new List<TB_Scene_Info>();
            // Only Type 1, 2 or 3 loads scenes. Any other value leaves the list empty and all
            // counts at 0.
            if (type == 1)
            {
                // The three branches differ only in the Type value in the filter.
                scenes = this.TB_Scene_InfoBLL.GetList("with(nolock)", "Type='1' AND TaskID=" + passId);
            }
            else if (type == 2)
            {
                scenes = this.TB_Scene_InfoBLL.GetList("with(nolock)", "Type='2' AND TaskID=" + passId);
            }
            else if (type == 3)
            {
                scenes = this.TB_Scene_InfoBLL.GetList("with(nolock)", "Type='3' AND TaskID=" + passId);
            }
            base.ViewData["SceneList"] = scenes;
            sceneCount = scenes.Count;
            // One choice query runs per scene, keyed by the scene's SIId.
            foreach (TB_Scene_Info scene in scenes)
            {
                IList<TB_Scene_Sel_Info> choices = this.TB_Scene_Sel_InfoBLL.GetList("with(nolock)", "SceneId=" + scene.SIId);
                // The view looks up each scene's choices by the key "PartSceneList" plus the SIId,
                // for example "PartSceneList17".
                base.ViewData["PartSceneList" + scene.SIId] = choices;
                choiceCount += choices.Count;
            }
            // iJQNum counts scenes, and iJQSelNum counts choices across all scenes.
            base.ViewData["iJQNum"] = sceneCount;
            base.ViewData["iJQSelNum"] = choiceCount;
            base.ViewData["PassID"] = passId;
            base.ViewData["Type"] = type;
            // The default is the string "2", while the NPC case below stores the int 1, so the
            // view sees two different value types here.
            base.ViewData["JQType"] = "2";
            // JQType is set to 1 when the first scene has an NPC. It stays "2" otherwise,
            // including when there are no scenes.
            if (scenes.Count > 0)
            {
                // Only the first scene decides the flag. Later scenes are not checked.
                if (scenes[0].NpcdId.HasValue)
                {
                    base.ViewData["JQType"] = 1;
                }
            }
            // The view is named "Scene", not after this action.
            return base.View("Scene");
        }

        /// <summary>
        /// Saves the scene editor. It applies the choice, scene and DelAll deletions, then walks
        /// JQNum slots to update or add scenes with pictures and choices.
        /// </summary>
        [HttpPost]
        public void EditScene(int id)
        {
            // PassID and Type together select the scene set, through TaskID and Type.
            int passId = WEBRequest.GetInt("PassID", 0);
            int type = WEBRequest.GetInt("Type", 0);
            // The id bound from the route is replaced by the posted PassID, and every scene query
            // below uses that value.
            id = passId;
            // These are the choice IDs that were removed on the page.
            string delValue = WEBRequest.GetString("DelSelID");
            if (delValue != "")
            {
                // The posted list begins with a separator, so the first character is dropped
                // before filtering. For example, ",12,15" becomes "12,15".
                delValue = ToIdList(delValue.Substring(1, delValue.Length - 1));
                this.TB_Scene_Sel_InfoBLL.DeleteByWhere("ID in(" + delValue + ")");
            }
            // These are the scene SIIds that were removed on the page.
            delValue = WEBRequest.GetString("DelJQID");
            if (delValue != "")
            {
                // The same IDs name both the scenes and the parents of their choices. Choices are
                // deleted first, so none are left pointing at a removed scene.
                delValue = ToIdList(delValue.Substring(1, delValue.Length - 1));
                this.TB_Scene_Sel_InfoBLL.DeleteByWhere("SceneId in(" + delValue + ")");
                this.TB_Scene_InfoBLL.DeleteByWhere("SIId in(" + delValue + ")");
            }
            // Only the exact text "true" triggers the bulk delete.
            delValue = WEBRequest.GetString("DelAll");
            if (delValue == "true")
            {
                // DelAll removes every scene of this Type and pass, and their choices first. It
                // runs before the rebuild loop, so the rows posted in this request are added again
                // afterwards.
                this.TB_Scene_Sel_InfoBLL.DeleteByWhere("SceneId in(SELECT SIId FROM TB_Scene_Info WHERE Type='" + type + "' AND TaskID='" + id + "')");
                // The scenes go after their choices, using the same Type and TaskID filter.
                this.TB_Scene_InfoBLL.DeleteByWhere("Type='" + type + "' AND TaskID='" + id + "'");
            }
            // JQNum is the number of scene slots. Each slot's fields end with its index.
            int sceneCount = WEBRequest.GetInt("JQNum", 0);
            string jqType = WEBRequest.GetString("JQType");
            // SceneID is read by slot index, so it needs at least JQNum entries.
            string[] sceneIds = WEBRequest.GetString("SceneID").Split(new char[] { ',' });
            for (int i = 0; i < sceneCount; i++)
            {
                // For slot 2, for example, the fields read are "NpcID2", "PicJQURL2" and
                // "JQName2".
                string npcId = WEBRequest.GetString("NpcID" + i);
                string picJqUrl = WEBRequest.GetString("PicJQURL" + i);
                string sceneName = WEBRequest.GetString("JQName" + i);
                // When JQType is "1", a row without an NPC ID is skipped whole, along with its
                // choices. Other types keep rows with an empty NpcID.
                if ((jqType != "1") || (npcId != ""))
                {
                    // sceneId is filled by the update or add branch and then links this slot's
                    // choices.
                    int sceneId = 0;
                    TB_Scene_Info scene;
                    if ((sceneIds[i] != null) && Utils.IsInt(sceneIds[i]))
                    {
                        // An existing scene is loaded by its posted SIId and moved to the current
                        // Type and pass.
                        scene = this.TB_Scene_InfoBLL.GetModel((long) Convert.ToInt32(sceneIds[i]));
                        if (jqType == "1")
                        {
                            // The outer check makes npcId non-empty when JQType is "1", but it
                            // must also be numeric, or Convert throws.
                            scene.NpcdId = Convert.ToInt32(npcId);
                        }
                        scene.Type = type.ToString();
                        scene.TaskID = (long) id;
                        // The scene name is stored in the coutent field.
                        scene.coutent = sceneName;
                        this.TB_Scene_InfoBLL.Update(scene);
                        sceneId = (int) scene.SIId;
                        // A picture replaces PicUrl only for type "2", and only when a file was
                        // actually chosen. The stored file is named after the scene's SIId.
                        if (((jqType == "2") && (Request.Files["PicJQURL" + i] != null)) && (Request.Files["PicJQURL" + i].FileName != ""))
                        {
                            // The upload returns the stored path, which becomes PicUrl. The file
                            // name is the scene's SIId, so a re-upload uses the same name.
                            string picUrl = UpLoadFiles.UploadFile(Server.MapPath("/images/Scene/"), sceneId.ToString(), Request.Files["PicJQURL" + i]);
                            // The scene is read again by ID before PicUrl is set, so this update
                            // starts from the stored row.
                            scene = this.TB_Scene_InfoBLL.GetModel((long) sceneId);
                            scene.PicUrl = picUrl;
                            this.TB_Scene_InfoBLL.Update(scene);
                        }
                    }
                    else
                    {
                        // This is a new scene. The NPC is set before the type "2" picture check,
                        // so a skipped row writes nothing.
                        scene = new TB_Scene_Info();
                        if (jqType == "1")
                        {
                            scene.NpcdId = Convert.ToInt32(npcId);
                        }
                        // A new scene of type "2" is created only when a picture is uploaded with
                        // it. Without a picture, the row and its choices are skipped.
                        if ((jqType == "2") && ((Request.Files["PicJQURL" + i] == null) || (Request.Files["PicJQURL" + i].FileName == "")))
                        {
                            continue;
                        }
                        scene.Type = type.ToString();
                        scene.TaskID = (long) id;
                        scene.coutent = sceneName;
                        // The scene must be added before the upload, because the file name uses
                        // the SIId that Add assigns.
                        this.TB_Scene_InfoBLL.Add(scene);
                        // This SIId comes from Add and names the uploaded file.
                        sceneId = (int) scene.SIId;
                        // The type "2" check above is the only guard on the file here. With
                        // another JQType and no file, the upload receives whatever the Files
                        // indexer returned.
                        string picUrl = UpLoadFiles.UploadFile(Server.MapPath("/images/Scene/"), sceneId.ToString(), Request.Files["PicJQURL" + i]);
                        // The row is read back by SIId and updated with PicUrl, so PicUrl is
                        // written in a second call after Add.
                        scene = this.TB_Scene_InfoBLL.GetModel((long) sceneId);
                        scene.PicUrl = picUrl;
                        this.TB_Scene_InfoBLL.Update(scene);
                    }
                    // These are the choice lists for this slot, split on commas.
                    string[] choiceContents = WEBRequest.GetString("JQSelContent" + i).Split(new char[] { ',' });
                    string[] choiceTypes = WEBRequest.GetString("JQSelType" + i).Split(new char[] { ',' });
                    // JQID drives the loop below, and JQSelContent is read at each of its
                    // positions.
                    string[] choiceIds = WEBRequest.GetString("JQID" + i).Split(new char[] { ',' });
                    // Choices are walked by the count of JQID entries. The content list is indexed
                    // at the same position, so the two lists must line up one to one. Blank
                    // content skips that slot.
                    for (int j = 0; j < choiceIds.Length; j++)
                    {
                        if ((choiceContents[j] != null) && !(choiceContents[j].ToString() == ""))
                        {
                            // A numeric JQID loads and updates that choice. Anything else adds a
                            // new one.
                            if ((choiceIds[j] != null) && Utils.IsInt(choiceIds[j]))
                            {
                                TB_Scene_Sel_Info choice = this.TB_Scene_Sel_InfoBLL.GetModel((long) Convert.ToInt32(choiceIds[j]));
                                // Every choice, old or new, is reattached to the scene handled in
                                // this pass, sceneId.
                                choice.SceneId = (long) sceneId;
                                choice.Coutent = choiceContents[j];
                                // Only SceneId and Coutent are changed on an existing choice.
                                this.TB_Scene_Sel_InfoBLL.Update(choice);
                            }
                            else
                            {
                                TB_Scene_Sel_Info choice = new TB_Scene_Sel_Info();
                                choice.SceneId = (long) sceneId;
                                choice.Coutent = choiceContents[j];
                                // A new choice is linked to this slot's scene through sceneId.
                                this.TB_Scene_Sel_InfoBLL.Add(choice);
                            }
                        }
                    }
                }
            }
            // The message box reopens the GET EditScene for the same PassID and Type.
            Response.Write("<script>top.leftFrame.location.reload();parent.MsgBox('剧情编辑成功！','" + base.Url.Action("EditScene", new { PassID = passId, Type = type }) + "');</script>");
        }

        /// <summary>
        /// Turns a comma-separated ID string into a list that holds only numbers. Each item is
        /// trimmed and kept only if it parses as a long, and is then written back in plain form.
        /// For example, " 3, x ,07" becomes "3,7". Input with no valid items gives an empty string.
        /// </summary>
        private static string ToIdList(string ids)
        {
            // This collects the normalized IDs in input order. Duplicates are kept.
            List<string> validIds = new List<string>();
            // Splitting on commas yields empty entries for doubled commas, and TryParse drops
            // them.
            foreach (string s in ids.Split(new char[] { ',' }))
            {
                long value;
                // TryParse with default styles accepts surrounding spaces and a leading sign, so
                // "-4" is kept and "+5" becomes "5".
                if (long.TryParse(s.Trim(), out value))
                {
                    // Writing the parsed long back drops leading zeros and sign marks, so only
                    // digits and a minus sign reach the caller.
                    validIds.Add(value.ToString());
                }
            }
            // Joining an empty list gives an empty string, the case where no entry parsed.
            return string.Join(",", validIds.ToArray());
        }

        /// <summary>
        /// Each dependency property is a plain get and set over its field, with no null check or
        /// default. A property must be set before an action that uses it runs.
        /// </summary>
        public ITB_Append_GameBLL TB_Append_GameBLL
        {
            get
            {
                return this._TB_Append_GameBLL;
            }
            set
            {
                this._TB_Append_GameBLL = value;
            }
        }

        /// <summary>
        /// This property is used by the relation JSON endpoint, AddPass and both Edit actions.
        /// </summary>
        public ITB_Append_Pass_RelationBLL TB_Append_Pass_RelationBLL
        {
            get
            {
                return this._TB_Append_Pass_RelationBLL;
            }
            set
            {
                this._TB_Append_Pass_RelationBLL = value;
            }
        }

        /// <summary>
        /// This property is used only by the two EditCondition actions.
        /// </summary>
        public ITB_Gloabal_Task_TargetBLL TB_Gloabal_Task_TargetBLL
        {
            get
            {
                return this._TB_Gloabal_Task_TargetBLL;
            }
            set
            {
                this._TB_Gloabal_Task_TargetBLL = value;
            }
        }

        /// <summary>
        /// This property is used only by the Edit GET action.
        /// </summary>
        public ITB_Material_TypeBLL TB_Material_TypeBLL
        {
            get
            {
                return this._TB_Material_TypeBLL;
            }
            set
            {
                this._TB_Material_TypeBLL = value;
            }
        }

        public ITB_Pass_Group_TypeBLL TB_Pass_Group_TypeBLL
        {
            get
            {
                return this._TB_Pass_Group_TypeBLL;
            }
            set
            {
                this._TB_Pass_Group_TypeBLL = value;
            }
        }

        /// <summary>
        /// This property is used by Add, both difficulty JSON endpoints, and both Edit actions.
        /// </summary>
        public ITB_Pass_HardBLL TB_Pass_HardBLL
        {
            get
            {
                return this._TB_Pass_HardBLL;
            }
            set
            {
                this._TB_Pass_HardBLL = value;
            }
        }

        public ITB_Pass_MaterialBLL TB_Pass_MaterialBLL
        {
            get
            {
                return this._TB_Pass_MaterialBLL;
            }
            set
            {
                this._TB_Pass_MaterialBLL = value;
            }
        }

        /// <summary>
        /// This property is used only by the two EditCondition actions.
        /// </summary>
        public ITB_Pass_PartBLL TB_Pass_PartBLL
        {
            get
            {
                return this._TB_Pass_PartBLL;
            }
            set
            {
                this._TB_Pass_PartBLL = value;
            }
        }

        /// <summary>
        /// This property is used by AddPass and both Edit actions.
        /// </summary>
        public ITB_Pass_RewardBLL TB_Pass_RewardBLL
        {
            get
            {
                return this._TB_Pass_RewardBLL;
            }
            set
            {
                this._TB_Pass_RewardBLL = value;
            }
        }

        /// <summary>
        /// This property is used by AddPass and both Edit actions.
        /// </summary>
        public ITB_PassBLL TB_PassBLL
        {
            get
            {
                return this._TB_PassBLL;
            }
            set
            {
                this._TB_PassBLL = value;
            }
        }

        /// <summary>
        /// This property is used only by the two EditScene actions.
        /// </summary>
        public ITB_Scene_InfoBLL TB_Scene_InfoBLL
        {
            get
            {
                return this._TB_Scene_InfoBLL;
            }
            set
            {
                this._TB_Scene_InfoBLL = value;
            }
        }

        /// <summary>
        /// This property is used only by the two EditScene actions.
        /// </summary>
        public ITB_Scene_Sel_InfoBLL TB_Scene_Sel_InfoBLL
        {
            get
            {
                return this._TB_Scene_Sel_InfoBLL;
            }
            set
            {
                this._TB_Scene_Sel_InfoBLL = value;
            }
        }

        /// <summary>
        /// This property is used by Copy, DelHard and BtnType "2" in the Edit POST.
        /// </summary>
        public IPass PassHandler
        {
            get
            {
                return this._PassHandler;
            }
            set
            {
                this._PassHandler = value;
            }
        }
    }
}
