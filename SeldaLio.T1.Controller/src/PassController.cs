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
        private ITB_Append_GameBLL _TB_Append_GameBLL;
        private ITB_Append_Pass_RelationBLL _TB_Append_Pass_RelationBLL;
        private ITB_PassBLL _TB_PassBLL;
        private ITB_Pass_HardBLL _TB_Pass_HardBLL;
        private ITB_Pass_Group_TypeBLL _TB_Pass_Group_TypeBLL;
        private ITB_Pass_PartBLL _TB_Pass_PartBLL;
        private ITB_Gloabal_Task_TargetBLL _TB_Gloabal_Task_TargetBLL;
        private ITB_Pass_RewardBLL _TB_Pass_RewardBLL;
        private ITB_Scene_InfoBLL _TB_Scene_InfoBLL;
        private ITB_Scene_Sel_InfoBLL _TB_Scene_Sel_InfoBLL;
        private ITB_Pass_MaterialBLL _TB_Pass_MaterialBLL;
        private ITB_Material_TypeBLL _TB_Material_TypeBLL;
        private IPass _PassHandler;

        [HttpGet]
        public ActionResult Add(int AGId, int RelationID)
        {
            base.ViewData["AGId"] = AGId;
            base.ViewData["RelationID"] = RelationID;
            // The full difficulty list feeds the selector on the add page.
            base.ViewData["PassHard"] = this.TB_Pass_HardBLL.GetList("with(nolock)", "");
            return base.View();
        }

        [HttpPost]
        public void Add(int id)
        {
        }

        public void Get_TB_Pass_Hard()
        {
            string str = Request.QueryString["action"];
            // Output is written only when action is "bypass". Any other request gets an empty
            // body.
            if ((str != null) && (str == "bypass"))
            {
                long passId = Convert.ToInt64(Request.QueryString["passId"]);
                IList<TB_Pass_Hard> list = this.TB_Pass_HardBLL.GetList("with(nolock)", "");
                var list2 = list.Select(t => new { t.PHId, t.PHName }).ToList();
                string str2 = JavaScriptConvert.SerializeObject(list2);
                Response.Write(str2);
            }
        }

        public void Get_Have_Pass_Hard()
        {
            string str = Request.QueryString["action"];
            string str2 = Request.QueryString["RelationID"];
            if ((str != null) && (str == "bypass"))
            {
                long passId = Convert.ToInt64(Request.QueryString["passId"]);
                long relationId;
                // A missing or non-numeric RelationID leaves relationId at 0, and the query then
                // runs for relation 0.
                long.TryParse(str2, out relationId);
                // This lists only the difficulties that already have a TB_Pass row under this
                // relation.
                IList<TB_Pass_Hard> list = this.TB_Pass_HardBLL.GetList("with(nolock)", " PHId in(select PHId from TB_Pass where RelationID=" + relationId + ")");
                var list2 = list.Select(t => new { t.PHId, t.PHName }).ToList();
                string str3 = JavaScriptConvert.SerializeObject(list2);
                Response.Write(str3);
            }
        }

        [HttpGet]
        public void Get_TB_Pass_list_json()
        {
            string str = Request.QueryString["action"];
            // This answers only action "byappendgame". The game ID must be numeric, or Convert
            // throws.
            if ((str != null) && (str == "byappendgame"))
            {
                long gameId = Convert.ToInt64(Request.QueryString["gameId"]);
                IList<TB_Append_Pass_Relation> list = this.TB_Append_Pass_RelationBLL.GetList("with(nolock)", " AGId=" + gameId);
                var list2 = list.Select(t => new { t.RelationID, t.PassName }).ToList();
                string str2 = JavaScriptConvert.SerializeObject(list2);
                Response.Write(str2);
            }
        }

        public void Get_TB_Append_Game_list_json()
        {
            string str = Request.QueryString["action"];
            // This answers only action "Name", and returns every game as name and ID pairs.
            if ((str != null) && (str == "Name"))
            {
                IList<TB_Append_Game> list = this.TB_Append_GameBLL.GetList("with(nolock)", "");
                var list2 = list.Select(t => new { t.AGName, t.AGId }).ToList();
                string str2 = JavaScriptConvert.SerializeObject(list2);
                Response.Write(str2);
            }
        }

        public void AddPass(TB_Append_Pass_Relation Pass_Relation, TB_Pass Pass)
        {
            // The relation is added first so that its RelationID can be set on the pass. The pass
            // is added next, because every reward row below uses its PassId as TypeID.
            this.TB_Append_Pass_RelationBLL.Add(Pass_Relation);
            Pass.RelationID = new int?(Pass_Relation.RelationID);
            this.TB_PassBLL.Add(Pass);
            // Reward rows are grouped by TaskOrPass "2", "4", "5" and "6". Within each group,
            // SortId 1 rows hold a single value under ObjAttId 11 or 13, and SortId 2 rows hold
            // ObjId/AttVal pairs. A value of 0 or a missing value adds nothing.
            int num = WEBRequest.GetInt("JCZG", 0);
            if (num > 0)
            {
                TB_Pass_Reward itemReward = new TB_Pass_Reward();
                itemReward.TaskOrPass = "2";
                itemReward.TypeID = new int?(Pass.PassId);
                itemReward.SortId = 1;
                itemReward.ObjAttId = 11;
                itemReward.AttVal = new int?(num);
                this.TB_Pass_RewardBLL.Add(itemReward);
            }
            int num2 = WEBRequest.GetInt("JCGX", 0);
            if (num2 > 0)
            {
                TB_Pass_Reward reward2 = new TB_Pass_Reward();
                reward2.TaskOrPass = "2";
                reward2.TypeID = new int?(Pass.PassId);
                reward2.SortId = 1;
                reward2.ObjAttId = 13;
                reward2.AttVal = new int?(num2);
                this.TB_Pass_RewardBLL.Add(reward2);
            }
            string[] strArray = null;
            string[] strArray2 = null;
            if ((Request.Form["jcjl"] != null) && (Request.Form["jcjlNum"] != null))
            {
                strArray = Request.Form["jcjl"].Split(new char[] { ',' });
                strArray2 = Request.Form["jcjlNum"].Split(new char[] { ',' });
                // The ID list and the amount list are paired by index. A pair is kept only when
                // both are integers, so an empty or non-numeric entry on either side drops that
                // pair.
                for (int i = 0; i < strArray.Length; i++)
                {
                    if ((strArray[i] != "") && Utils.IsInt(strArray[i]))
                    {
                        if ((strArray2[i] == "") || !Utils.IsInt(strArray2[i]))
                        {
                            continue;
                        }
                        TB_Pass_Reward reward5 = new TB_Pass_Reward();
                        reward5.TaskOrPass = "2";
                        reward5.TypeID = new int?(Pass.PassId);
                        reward5.SortId = 2;
                        reward5.ObjId = Convert.ToInt32(strArray[i]);
                        reward5.AttVal = new int?(Convert.ToInt32(strArray2[i]));
                        this.TB_Pass_RewardBLL.Add(reward5);
                    }
                }
            }
            num = WEBRequest.GetInt("AZG", 0);
            if (num > 0)
            {
                TB_Pass_Reward reward6 = new TB_Pass_Reward();
                reward6.TaskOrPass = "4";
                reward6.TypeID = new int?(Pass.PassId);
                reward6.SortId = 1;
                reward6.ObjAttId = 11;
                reward6.AttVal = new int?(num);
                this.TB_Pass_RewardBLL.Add(reward6);
            }
            num2 = WEBRequest.GetInt("AGX", 0);
            if (num2 > 0)
            {
                TB_Pass_Reward reward7 = new TB_Pass_Reward();
                reward7.TaskOrPass = "4";
                reward7.TypeID = new int?(Pass.PassId);
                reward7.SortId = 1;
                reward7.ObjAttId = 13;
                reward7.AttVal = new int?(num2);
                this.TB_Pass_RewardBLL.Add(reward7);
            }
            if ((Request.Form["AJL"] != null) && (Request.Form["AJLNum"] != null))
            {
                strArray = Request.Form["AJL"].Split(new char[] { ',' });
                strArray2 = Request.Form["AJLNum"].Split(new char[] { ',' });
                for (int j = 0; j < strArray.Length; j++)
                {
                    if ((strArray[j] != "") && Utils.IsInt(strArray[j]))
                    {
                        if ((strArray2[j] == "") || !Utils.IsInt(strArray2[j]))
                        {
                            continue;
                        }
                        TB_Pass_Reward reward9 = new TB_Pass_Reward();
                        reward9.TaskOrPass = "4";
                        reward9.TypeID = new int?(Pass.PassId);
                        reward9.SortId = 2;
                        reward9.ObjId = Convert.ToInt32(strArray[j]);
                        reward9.AttVal = new int?(Convert.ToInt32(strArray2[j]));
                        this.TB_Pass_RewardBLL.Add(reward9);
                    }
                }
            }
            num = WEBRequest.GetInt("SSZG", 0);
            if (num > 0)
            {
                TB_Pass_Reward reward10 = new TB_Pass_Reward();
                reward10.TaskOrPass = "5";
                reward10.TypeID = new int?(Pass.PassId);
                reward10.SortId = 1;
                reward10.ObjAttId = 11;
                reward10.AttVal = new int?(num);
                this.TB_Pass_RewardBLL.Add(reward10);
            }
            num2 = WEBRequest.GetInt("SSGX", 0);
            if (num2 > 0)
            {
                TB_Pass_Reward reward11 = new TB_Pass_Reward();
                reward11.TaskOrPass = "5";
                reward11.TypeID = new int?(Pass.PassId);
                reward11.SortId = 1;
                reward11.ObjAttId = 13;
                reward11.AttVal = new int?(num2);
                this.TB_Pass_RewardBLL.Add(reward11);
            }
            if ((Request.Form["SSJL"] != null) && (Request.Form["SSJLNum"] != null))
            {
                strArray = Request.Form["SSJL"].Split(new char[] { ',' });
                strArray2 = Request.Form["SSJLNum"].Split(new char[] { ',' });
                for (int k = 0; k < strArray.Length; k++)
                {
                    if ((strArray[k] != "") && Utils.IsInt(strArray[k]))
                    {
                        if ((strArray2[k] == "") || !Utils.IsInt(strArray2[k]))
                        {
                            continue;
                        }
                        TB_Pass_Reward reward13 = new TB_Pass_Reward();
                        reward13.TaskOrPass = "5";
                        reward13.TypeID = new int?(Pass.PassId);
                        reward13.SortId = 2;
                        reward13.ObjId = Convert.ToInt32(strArray[k]);
                        reward13.AttVal = new int?(Convert.ToInt32(strArray2[k]));
                        this.TB_Pass_RewardBLL.Add(reward13);
                    }
                }
            }
            num = WEBRequest.GetInt("SSSZG", 0);
            if (num > 0)
            {
                TB_Pass_Reward reward14 = new TB_Pass_Reward();
                reward14.TaskOrPass = "6";
                reward14.TypeID = new int?(Pass.PassId);
                reward14.SortId = 1;
                reward14.ObjAttId = 11;
                reward14.AttVal = new int?(num);
                this.TB_Pass_RewardBLL.Add(reward14);
            }
            num2 = WEBRequest.GetInt("SSSGX", 0);
            if (num2 > 0)
            {
                TB_Pass_Reward reward15 = new TB_Pass_Reward();
                reward15.TaskOrPass = "6";
                reward15.TypeID = new int?(Pass.PassId);
                reward15.SortId = 1;
                reward15.ObjAttId = 13;
                reward15.AttVal = new int?(num2);
                this.TB_Pass_RewardBLL.Add(reward15);
            }
            if ((Request.Form["SSSJL"] != null) && (Request.Form["SSSJLNum"] != null))
            {
                strArray = Request.Form["SSSJL"].Split(new char[] { ',' });
                strArray2 = Request.Form["SSSJLNum"].Split(new char[] { ',' });
                for (int m = 0; m < strArray.Length; m++)
                {
                    if ((strArray[m] != "") && Utils.IsInt(strArray[m]))
                    {
                        if ((strArray2[m] == "") || !Utils.IsInt(strArray2[m]))
                        {
                            continue;
                        }
                        TB_Pass_Reward reward17 = new TB_Pass_Reward();
                        reward17.TaskOrPass = "6";
                        reward17.TypeID = new int?(Pass.PassId);
                        reward17.SortId = 2;
                        reward17.ObjId = Convert.ToInt32(strArray[m]);
                        reward17.AttVal = new int?(Convert.ToInt32(strArray2[m]));
                        this.TB_Pass_RewardBLL.Add(reward17);
                    }
                }
            }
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
            int sourceHard = WEBRequest.GetInt("cmbHard_Import", 0);
            int passID = WEBRequest.GetInt("iToPassID", 0);
            int targetHard = WEBRequest.GetInt("CoptHard", 0);
            this.PassHandler.CopyHard(sourceHard, passID, targetHard);
        }

        /// <summary>
        /// A BusinessException is swallowed, so on failure nothing is written and the page shows no
        /// message.
        /// </summary>
        public void DelHard(int ID)
        {
            try
            {
                this.PassHandler.DelPassHard(ID);
                Response.Write("<script>top.leftFrame.location.reload();parent.MsgBox('数据删除成功！');</script>");
            }
            catch (BusinessException)
            {
            }
        }

        [HttpGet]
        public ActionResult Edit(int ID)
        {
            // This requires the pass to have both RelationID and MIId. A null in either makes
            // .Value throw.
            TB_Pass passModel = this.TB_PassBLL.GetModel((long) ID);
            TB_Append_Pass_Relation pass_RelationModel = this.TB_Append_Pass_RelationBLL.GetModel((long) passModel.RelationID.Value);
            // The reward list holds every row in groups 2, 4, 5 and 6, and the view receives all
            // of them.
            IList<TB_Pass_Reward> list = this.TB_Pass_RewardBLL.GetList("with(nolock)", "TaskOrPass in('2','4','5','6')");
            TB_Material_Type type = this.TB_Material_TypeBLL.GetModel((long) passModel.MIId.Value);
            base.ViewData["MaterialID"] = type.MaterialId;
            base.ViewData["Pass"] = passModel;
            base.ViewData["PassRelation"] = pass_RelationModel;
            base.ViewData["RewardList"] = list;
            base.ViewData["PassHard"] = this.TB_Pass_HardBLL.GetList("with(nolock)", "");
            return base.View();
        }

        [HttpPost]
        public void Edit(TB_Append_Pass_Relation Pass_Relation, TB_Pass Pass)
        {
            // The posted models take the Version of the stored rows before Update, so each Update
            // carries the value currently stored.
            TB_Append_Pass_Relation model = this.TB_Append_Pass_RelationBLL.GetModel((long) Pass_Relation.RelationID);
            Pass_Relation.Version = model.Version;
            this.TB_Append_Pass_RelationBLL.Update(Pass_Relation);
            TB_Pass pass = this.TB_PassBLL.GetModel((long) Pass.PassId);
            Pass.Version = pass.Version;
            this.TB_PassBLL.Update(Pass);
            string str = WEBRequest.GetString("DelThingsType");
            // Rewards removed on the page arrive as a separator-led ID list. They are deleted
            // before the upserts below run.
            if (str != "")
            {
                str = ToIdList(str.Substring(1, str.Length - 1));
                this.TB_Pass_RewardBLL.DeleteByWhere("id in(" + str + ")");
            }
            int num = WEBRequest.GetInt("JCZG", 0);
            // A positive value updates the first matching SortId 1 row, or adds one if none
            // matches. Zero or a missing value deletes the matching rows.
            if (num > 0)
            {
                IList<TB_Pass_Reward> list2 = this.TB_Pass_RewardBLL.GetList("with(nolock)", " TaskOrPass='2' and SortId='1' and ObjAttId='11' and TypeID=" + Pass.PassId);
                if (list2.Count > 0)
                {
                    TB_Pass_Reward item = list2[0];
                    item.TaskOrPass = "2";
                    item.TypeID = new int?(Pass.PassId);
                    item.SortId = 1;
                    item.ObjAttId = 11;
                    item.AttVal = new int?(num);
                    this.TB_Pass_RewardBLL.Update(item);
                }
                else
                {
                    TB_Pass_Reward reward2 = new TB_Pass_Reward();
                    reward2.TaskOrPass = "2";
                    reward2.TypeID = new int?(Pass.PassId);
                    reward2.SortId = 1;
                    reward2.ObjAttId = 11;
                    reward2.AttVal = new int?(num);
                    this.TB_Pass_RewardBLL.Add(reward2);
                }
            }
            else
            {
                this.TB_Pass_RewardBLL.DeleteByWhere(" TaskOrPass='2' and SortId='1' and ObjAttId='11' and TypeID=" + Pass.PassId);
            }
            int num2 = WEBRequest.GetInt("JCGX", 0);
            if (num2 > 0)
            {
                IList<TB_Pass_Reward> list3 = this.TB_Pass_RewardBLL.GetList("with(nolock)", " TaskOrPass='2' and SortId='1' and ObjAttId='13' and TypeID=" + Pass.PassId);
                if (list3.Count > 0)
                {
                    TB_Pass_Reward reward3 = list3[0];
                    reward3.TaskOrPass = "2";
                    reward3.TypeID = new int?(Pass.PassId);
                    reward3.SortId = 1;
                    reward3.ObjAttId = 13;
                    reward3.AttVal = new int?(num2);
                    this.TB_Pass_RewardBLL.Update(reward3);
                }
                else
                {
                    TB_Pass_Reward reward4 = new TB_Pass_Reward();
                    reward4.TaskOrPass = "2";
                    reward4.TypeID = new int?(Pass.PassId);
                    reward4.SortId = 1;
                    reward4.ObjAttId = 13;
                    reward4.AttVal = new int?(num2);
                    this.TB_Pass_RewardBLL.Add(reward4);
                }
            }
            else
            {
                this.TB_Pass_RewardBLL.DeleteByWhere(" TaskOrPass='2' and SortId='1' and ObjAttId='13' and TypeID=" + Pass.PassId);
            }
            string[] strArray = null;
            string[] strArray2 = null;
            string[] strArray3 = null;
            if ((Request.Form["jcjl"] != null) && (Request.Form["jcjlNum"] != null))
            {
                strArray = Request.Form["jcjl"].Split(new char[] { ',' });
                strArray2 = Request.Form["jcjlNum"].Split(new char[] { ',' });
                // Each reward list carries a parallel list of row IDs. A numeric ID updates that
                // reward row, and anything else inserts a new one.
                strArray3 = Request.Form["jcjlID"].Split(new char[] { ',' });
                for (int i = 0; i < strArray.Length; i++)
                {
                    if ((strArray[i] != "") && Utils.IsInt(strArray[i]))
                    {
                        if ((strArray2[i] == "") || !Utils.IsInt(strArray2[i]))
                        {
                            continue;
                        }
                        if ((strArray3[i] != null) && Utils.IsInt(strArray3[i]))
                        {
                            TB_Pass_Reward reward6 = this.TB_Pass_RewardBLL.GetModel((long) Convert.ToInt32(strArray3[i]));
                            reward6.TaskOrPass = "2";
                            reward6.TypeID = new int?(Pass.PassId);
                            reward6.SortId = 2;
                            reward6.ObjId = Convert.ToInt32(strArray[i]);
                            reward6.AttVal = new int?(Convert.ToInt32(strArray2[i]));
                            this.TB_Pass_RewardBLL.Update(reward6);
                        }
                        else
                        {
                            TB_Pass_Reward itemReward = new TB_Pass_Reward();
                            itemReward.TaskOrPass = "2";
                            itemReward.TypeID = new int?(Pass.PassId);
                            itemReward.SortId = 2;
                            itemReward.ObjId = Convert.ToInt32(strArray[i]);
                            itemReward.AttVal = new int?(Convert.ToInt32(strArray2[i]));
                            this.TB_Pass_RewardBLL.Add(itemReward);
                        }
                    }
                }
            }
            num = WEBRequest.GetInt("AZG", 0);
            if (num > 0)
            {
                IList<TB_Pass_Reward> list4 = this.TB_Pass_RewardBLL.GetList("with(nolock)", " TaskOrPass='4' and SortId='1' and ObjAttId='11' and TypeID=" + Pass.PassId);
                if (list4.Count > 0)
                {
                    TB_Pass_Reward reward7 = list4[0];
                    reward7.TaskOrPass = "4";
                    reward7.TypeID = new int?(Pass.PassId);
                    reward7.SortId = 1;
                    reward7.ObjAttId = 11;
                    reward7.AttVal = new int?(num);
                    this.TB_Pass_RewardBLL.Update(reward7);
                }
                else
                {
                    TB_Pass_Reward reward8 = new TB_Pass_Reward();
                    reward8.TaskOrPass = "4";
                    reward8.TypeID = new int?(Pass.PassId);
                    reward8.SortId = 1;
                    reward8.ObjAttId = 11;
                    reward8.AttVal = new int?(num);
                    this.TB_Pass_RewardBLL.Add(reward8);
                }
            }
            else
            {
                this.TB_Pass_RewardBLL.DeleteByWhere(" TaskOrPass='4' and SortId='1' and ObjAttId='11' and TypeID=" + Pass.PassId);
            }
            num2 = WEBRequest.GetInt("AGX", 0);
            if (num2 > 0)
            {
                IList<TB_Pass_Reward> list5 = this.TB_Pass_RewardBLL.GetList("with(nolock)", " TaskOrPass='4' and SortId='1' and ObjAttId='13' and TypeID=" + Pass.PassId);
                if (list5.Count > 0)
                {
                    TB_Pass_Reward reward9 = list5[0];
                    reward9.TaskOrPass = "4";
                    reward9.TypeID = new int?(Pass.PassId);
                    reward9.SortId = 1;
                    reward9.ObjAttId = 13;
                    reward9.AttVal = new int?(num2);
                    this.TB_Pass_RewardBLL.Update(reward9);
                }
                else
                {
                    TB_Pass_Reward reward10 = new TB_Pass_Reward();
                    reward10.TaskOrPass = "4";
                    reward10.TypeID = new int?(Pass.PassId);
                    reward10.SortId = 1;
                    reward10.ObjAttId = 13;
                    reward10.AttVal = new int?(num2);
                    this.TB_Pass_RewardBLL.Add(reward10);
                }
            }
            else
            {
                this.TB_Pass_RewardBLL.DeleteByWhere(" TaskOrPass='4' and SortId='1' and ObjAttId='13' and TypeID=" + Pass.PassId);
            }
            if ((Request.Form["AJL"] != null) && (Request.Form["AJLNum"] != null))
            {
                strArray = Request.Form["AJL"].Split(new char[] { ',' });
                strArray2 = Request.Form["AJLNum"].Split(new char[] { ',' });
                strArray3 = Request.Form["AJLID"].Split(new char[] { ',' });
                for (int j = 0; j < strArray.Length; j++)
                {
                    if ((strArray[j] != "") && Utils.IsInt(strArray[j]))
                    {
                        if ((strArray2[j] == "") || !Utils.IsInt(strArray2[j]))
                        {
                            continue;
                        }
                        if ((strArray3[j] != null) && Utils.IsInt(strArray3[j]))
                        {
                            TB_Pass_Reward reward12 = this.TB_Pass_RewardBLL.GetModel((long) Convert.ToInt32(strArray3[j]));
                            reward12.TaskOrPass = "4";
                            reward12.TypeID = new int?(Pass.PassId);
                            reward12.SortId = 2;
                            reward12.ObjId = Convert.ToInt32(strArray[j]);
                            reward12.AttVal = new int?(Convert.ToInt32(strArray2[j]));
                            this.TB_Pass_RewardBLL.Update(reward12);
                        }
                        else
                        {
                            TB_Pass_Reward reward13 = new TB_Pass_Reward();
                            reward13.TaskOrPass = "4";
                            reward13.TypeID = new int?(Pass.PassId);
                            reward13.SortId = 2;
                            reward13.ObjId = Convert.ToInt32(strArray[j]);
                            reward13.AttVal = new int?(Convert.ToInt32(strArray2[j]));
                            this.TB_Pass_RewardBLL.Add(reward13);
                        }
                    }
                }
            }
            num = WEBRequest.GetInt("SSZG", 0);
            if (num > 0)
            {
                IList<TB_Pass_Reward> list6 = this.TB_Pass_RewardBLL.GetList("with(nolock)", " TaskOrPass='5' and SortId='1' and ObjAttId='11' and TypeID=" + Pass.PassId);
                if (list6.Count > 0)
                {
                    TB_Pass_Reward reward14 = list6[0];
                    reward14.TaskOrPass = "5";
                    reward14.TypeID = new int?(Pass.PassId);
                    reward14.SortId = 1;
                    reward14.ObjAttId = 11;
                    reward14.AttVal = new int?(num);
                    this.TB_Pass_RewardBLL.Update(reward14);
                }
                else
                {
                    TB_Pass_Reward reward15 = new TB_Pass_Reward();
                    reward15.TaskOrPass = "5";
                    reward15.TypeID = new int?(Pass.PassId);
                    reward15.SortId = 1;
                    reward15.ObjAttId = 11;
                    reward15.AttVal = new int?(num);
                    this.TB_Pass_RewardBLL.Add(reward15);
                }
            }
            else
            {
                this.TB_Pass_RewardBLL.DeleteByWhere(" TaskOrPass='5' and SortId='1' and ObjAttId='11' and TypeID=" + Pass.PassId);
            }
            num2 = WEBRequest.GetInt("SSGX", 0);
            if (num2 > 0)
            {
                IList<TB_Pass_Reward> list7 = this.TB_Pass_RewardBLL.GetList("with(nolock)", " TaskOrPass='5' and SortId='1' and ObjAttId='13' and TypeID=" + Pass.PassId);
                if (list7.Count > 0)
                {
                    TB_Pass_Reward reward16 = list7[0];
                    reward16.TaskOrPass = "5";
                    reward16.TypeID = new int?(Pass.PassId);
                    reward16.SortId = 1;
                    reward16.ObjAttId = 13;
                    reward16.AttVal = new int?(num2);
                    this.TB_Pass_RewardBLL.Update(reward16);
                }
                else
                {
                    TB_Pass_Reward reward17 = new TB_Pass_Reward();
                    reward17.TaskOrPass = "5";
                    reward17.TypeID = new int?(Pass.PassId);
                    reward17.SortId = 1;
                    reward17.ObjAttId = 13;
                    reward17.AttVal = new int?(num2);
                    this.TB_Pass_RewardBLL.Add(reward17);
                }
            }
            else
            {
                this.TB_Pass_RewardBLL.DeleteByWhere(" TaskOrPass='5' and SortId='1' and ObjAttId='13' and TypeID=" + Pass.PassId);
            }
            if ((Request.Form["SSJL"] != null) && (Request.Form["SSJLNum"] != null))
            {
                strArray = Request.Form["SSJL"].Split(new char[] { ',' });
                strArray2 = Request.Form["SSJLNum"].Split(new char[] { ',' });
                strArray3 = Request.Form["SSJLID"].Split(new char[] { ',' });
                for (int k = 0; k < strArray.Length; k++)
                {
                    if ((strArray[k] != "") && Utils.IsInt(strArray[k]))
                    {
                        if ((strArray2[k] == "") || !Utils.IsInt(strArray2[k]))
                        {
                            continue;
                        }
                        if ((strArray3[k] != null) && Utils.IsInt(strArray3[k]))
                        {
                            TB_Pass_Reward reward19 = this.TB_Pass_RewardBLL.GetModel((long) Convert.ToInt32(strArray3[k]));
                            reward19.TaskOrPass = "5";
                            reward19.TypeID = new int?(Pass.PassId);
                            reward19.SortId = 2;
                            reward19.ObjId = Convert.ToInt32(strArray[k]);
                            reward19.AttVal = new int?(Convert.ToInt32(strArray2[k]));
                            this.TB_Pass_RewardBLL.Update(reward19);
                        }
                        else
                        {
                            TB_Pass_Reward reward20 = new TB_Pass_Reward();
                            reward20.TaskOrPass = "5";
                            reward20.TypeID = new int?(Pass.PassId);
                            reward20.SortId = 2;
                            reward20.ObjId = Convert.ToInt32(strArray[k]);
                            reward20.AttVal = new int?(Convert.ToInt32(strArray2[k]));
                            this.TB_Pass_RewardBLL.Add(reward20);
                        }
                    }
                }
            }
            num = WEBRequest.GetInt("SSSZG", 0);
            if (num > 0)
            {
                IList<TB_Pass_Reward> list8 = this.TB_Pass_RewardBLL.GetList("with(nolock)", " TaskOrPass='6' and SortId='1' and ObjAttId='11' and TypeID=" + Pass.PassId);
                if (list8.Count > 0)
                {
                    TB_Pass_Reward reward21 = list8[0];
                    reward21.TaskOrPass = "6";
                    reward21.TypeID = new int?(Pass.PassId);
                    reward21.SortId = 1;
                    reward21.ObjAttId = 11;
                    reward21.AttVal = new int?(num);
                    this.TB_Pass_RewardBLL.Update(reward21);
                }
                else
                {
                    TB_Pass_Reward reward22 = new TB_Pass_Reward();
                    reward22.TaskOrPass = "6";
                    reward22.TypeID = new int?(Pass.PassId);
                    reward22.SortId = 1;
                    reward22.ObjAttId = 11;
                    reward22.AttVal = new int?(num);
                    this.TB_Pass_RewardBLL.Add(reward22);
                }
            }
            else
            {
                this.TB_Pass_RewardBLL.DeleteByWhere(" TaskOrPass='6' and SortId='1' and ObjAttId='11' and TypeID=" + Pass.PassId);
            }
            num2 = WEBRequest.GetInt("SSSGX", 0);
            if (num2 > 0)
            {
                IList<TB_Pass_Reward> list9 = this.TB_Pass_RewardBLL.GetList("with(nolock)", " TaskOrPass='6' and SortId='1' and ObjAttId='13' and TypeID=" + Pass.PassId);
                if (list9.Count > 0)
                {
                    TB_Pass_Reward reward23 = list9[0];
                    reward23.TaskOrPass = "6";
                    reward23.TypeID = new int?(Pass.PassId);
                    reward23.SortId = 1;
                    reward23.ObjAttId = 13;
                    reward23.AttVal = new int?(num2);
                    this.TB_Pass_RewardBLL.Update(reward23);
                }
                else
                {
                    TB_Pass_Reward reward24 = new TB_Pass_Reward();
                    reward24.TaskOrPass = "6";
                    reward24.TypeID = new int?(Pass.PassId);
                    reward24.SortId = 1;
                    reward24.ObjAttId = 13;
                    reward24.AttVal = new int?(num2);
                    this.TB_Pass_RewardBLL.Add(reward24);
                }
            }
            else
            {
                this.TB_Pass_RewardBLL.DeleteByWhere(" TaskOrPass='6' and SortId='1' and ObjAttId='13' and TypeID=" + Pass.PassId);
            }
            if ((Request.Form["SSSJL"] != null) && (Request.Form["SSSJLNum"] != null))
            {
                strArray = Request.Form["SSSJL"].Split(new char[] { ',' });
                strArray2 = Request.Form["SSSJLNum"].Split(new char[] { ',' });
                strArray3 = Request.Form["SSSJLID"].Split(new char[] { ',' });
                for (int m = 0; m < strArray.Length; m++)
                {
                    if ((strArray[m] != "") && Utils.IsInt(strArray[m]))
                    {
                        if ((strArray2[m] == "") || !Utils.IsInt(strArray2[m]))
                        {
                            continue;
                        }
                        if ((strArray3[m] != null) && Utils.IsInt(strArray3[m]))
                        {
                            TB_Pass_Reward reward26 = this.TB_Pass_RewardBLL.GetModel((long) Convert.ToInt32(strArray3[m]));
                            reward26.TaskOrPass = "6";
                            reward26.TypeID = new int?(Pass.PassId);
                            reward26.SortId = 2;
                            reward26.ObjId = Convert.ToInt32(strArray[m]);
                            reward26.AttVal = new int?(Convert.ToInt32(strArray2[m]));
                            this.TB_Pass_RewardBLL.Update(reward26);
                        }
                        else
                        {
                            TB_Pass_Reward reward27 = new TB_Pass_Reward();
                            reward27.TaskOrPass = "6";
                            reward27.TypeID = new int?(Pass.PassId);
                            reward27.SortId = 2;
                            reward27.ObjId = Convert.ToInt32(strArray[m]);
                            reward27.AttVal = new int?(Convert.ToInt32(strArray2[m]));
                            this.TB_Pass_RewardBLL.Add(reward27);
                        }
                    }
                }
            }
            if (Request.Files["PassPic"].FileName != "")
            {
                UpLoadFiles.UploadFile(Server.MapPath("/images/PassPic/"), Pass_Relation.RelationID.ToString(), Request.Files["PassPic"]);
            }
            string str2 = WEBRequest.GetString("BtnType");
            // BtnType "2" copies this pass into every difficulty that has no TB_Pass row yet for
            // the game, one CopyHard call per missing PHId.
            if (str2 == "2")
            {
                string str3 = "PHId not in(select PHId from TB_Pass where AGId='" + Pass_Relation.AGId + "')";
                IList<TB_Pass_Hard> list10 = this.TB_Pass_HardBLL.GetList("with(nolock)", str3);
                foreach (TB_Pass_Hard hard in list10)
                {
                    this.PassHandler.CopyHard(Pass.PassId, Pass_Relation.RelationID, hard.PHId);
                }
            }
            else if (str2 == "3")
            {
                // BtnType "3" sends the parent to the Flash page. Response.End stops the request
                // here, so the success script below is not written.
                Response.Write("<script>parent.location.href='" + base.Url.Action("PassFlex", "Flash", new { id = Pass.PassId }) + "';</script>");
                Response.End();
            }
            Response.Write("<script>top.leftFrame.location.reload();parent.MsgBox('关卡信息修改成功！','" + base.Url.Action("Edit", new { ID = Pass.PassId }) + "');</script>");
        }

        [HttpGet]
        public ActionResult EditCondition(int PassID)
        {
            int num = 0;
            base.ViewData["PassID"] = PassID;
            // Pass-level targets use TaskOrNpc 2, 4 or 6 with TaskID set to the pass. Step-level
            // targets use TaskOrNpc 5 with TaskID set to the step's PPId.
            IList<TB_Gloabal_Task_Target> list = this.TB_Gloabal_Task_TargetBLL.GetList("with(nolock)", "TaskOrNpc in('2','4','6') AND TaskID=" + PassID);
            base.ViewData["PassTJ"] = list;
            num += list.Count;
            IList<TB_Pass_Part> list2 = this.TB_Pass_PartBLL.GetList("with(nolock)", "PassId=" + PassID);
            base.ViewData["Part"] = list2;
            for (int i = 0; i < list2.Count; i++)
            {
                list = this.TB_Gloabal_Task_TargetBLL.GetList("with(nolock)", "TaskOrNpc in('5') AND TaskID=" + list2[i].PPId);
                base.ViewData["PartTJ" + list2[i].PPId] = list;
                num += list.Count;
            }
            // iTJNum is the total count of pass-level and step-level targets. The view receives it
            // together with one "PartTJ<PPId>" entry per step.
            base.ViewData["iTJNum"] = num;
            return base.View("AddPassCondition");
        }

        [HttpPost]
        public void EditCondition()
        {
            int num = WEBRequest.GetInt("PassID", 0);
            int num2 = WEBRequest.GetInt("iTotalNum", 0);
            string str = WEBRequest.GetString("DelTargetID");
            if (str != "")
            {
                str = ToIdList(str.Substring(1, str.Length - 1));
                this.TB_Gloabal_Task_TargetBLL.DeleteByWhere("id in(" + str + ")");
            }
            str = WEBRequest.GetString("DelGroupID");
            if (str != "")
            {
                str = ToIdList(str.Substring(1, str.Length - 1));
                // A removed step deletes the targets whose TaskID is in the list and whose TaskOrNpc
                // is '5', and then the step rows themselves.
                this.TB_Gloabal_Task_TargetBLL.DeleteByWhere("TaskID in(" + str + ") AND TaskOrNpc='5'");
                this.TB_Pass_PartBLL.DeleteByWhere("PPId in(" + str + ")");
            }
            string[] strArray = WEBRequest.GetString("HTJName").Split(new char[] { ',' });
            string[] strArray2 = WEBRequest.GetString("HTJNum").Split(new char[] { ',' });
            string[] strArray3 = WEBRequest.GetString("HTJID").Split(new char[] { ',' });
            // The name, number and ID lists are paired by index. A pair is kept only when both the
            // name and the number are integers. A numeric ID updates the existing target, and
            // anything else adds a new one.
            for (int i = 0; i < strArray.Length; i++)
            {
                if ((strArray[i] != "") && Utils.IsInt(strArray[i]))
                {
                    if ((strArray2[i] == "") || !Utils.IsInt(strArray2[i]))
                    {
                        continue;
                    }
                    if ((strArray3[i] != null) && Utils.IsInt(strArray3[i]))
                    {
                        TB_Gloabal_Task_Target target = this.TB_Gloabal_Task_TargetBLL.GetModel((long) Convert.ToInt32(strArray3[i]));
                        target.TaskOrNpc = "4";
                        target.TaskID = new long?((long) num);
                        target.SortId = 2;
                        target.ObjId = strArray[i].ToString();
                        target.Judge_Type = "2";
                        target.Att_Val = new double?((double) Convert.ToInt32(strArray2[i]));
                        this.TB_Gloabal_Task_TargetBLL.Update(target);
                    }
                    else
                    {
                        TB_Gloabal_Task_Target item = new TB_Gloabal_Task_Target();
                        item.TaskOrNpc = "4";
                        item.TaskID = new long?((long) num);
                        item.SortId = 2;
                        item.ObjId = strArray[i].ToString();
                        item.Judge_Type = "2";
                        item.Att_Val = new double?((double) Convert.ToInt32(strArray2[i]));
                        this.TB_Gloabal_Task_TargetBLL.Add(item);
                    }
                }
            }
            strArray = WEBRequest.GetString("XSTJName").Split(new char[] { ',' });
            strArray2 = WEBRequest.GetString("XSTJNum").Split(new char[] { ',' });
            strArray3 = WEBRequest.GetString("XSTJID").Split(new char[] { ',' });
            for (int j = 0; j < strArray.Length; j++)
            {
                if ((strArray[j] != "") && Utils.IsInt(strArray[j]))
                {
                    if ((strArray2[j] == "") || !Utils.IsInt(strArray2[j]))
                    {
                        continue;
                    }
                    if ((strArray3[j] != null) && Utils.IsInt(strArray3[j]))
                    {
                        TB_Gloabal_Task_Target target2 = this.TB_Gloabal_Task_TargetBLL.GetModel((long) Convert.ToInt32(strArray3[j]));
                        target2.TaskOrNpc = "6";
                        target2.TaskID = new long?((long) num);
                        target2.SortId = 2;
                        target2.ObjId = strArray[j].ToString();
                        target2.Judge_Type = "2";
                        target2.Att_Val = new double?((double) Convert.ToInt32(strArray2[j]));
                        this.TB_Gloabal_Task_TargetBLL.Update(target2);
                    }
                    else
                    {
                        TB_Gloabal_Task_Target target3 = new TB_Gloabal_Task_Target();
                        target3.TaskOrNpc = "6";
                        target3.TaskID = new long?((long) num);
                        target3.SortId = 2;
                        target3.ObjId = strArray[j].ToString();
                        target3.Judge_Type = "2";
                        target3.Att_Val = new double?((double) Convert.ToInt32(strArray2[j]));
                        this.TB_Gloabal_Task_TargetBLL.Add(target3);
                    }
                }
            }
            int num4 = WEBRequest.GetInt("UserLevel", 0);
            IList<TB_Gloabal_Task_Target> list;
            // Only one level row exists: TaskOrNpc '6' with SortId 1, ObjId "0" and Judge_Type
            // "1". A positive level updates the first match or adds one. Zero or a missing level
            // deletes it.
            if (num4 > 0)
            {
                list = this.TB_Gloabal_Task_TargetBLL.GetList("with(nolock)", "TaskOrNpc='6' AND SortId=1 AND TaskID=" + num);

                if (list.Count > 0)
                {
                    TB_Gloabal_Task_Target item = list[0];
                    item.TaskOrNpc = "6";
                    item.TaskID = new long?((long) num);
                    item.SortId = 1;
                    item.ObjId = "0";
                    item.Judge_Type = "1";
                    item.Att_Val = new double?((double) num4);
                    this.TB_Gloabal_Task_TargetBLL.Update(item);
                }
                else
                {
                    TB_Gloabal_Task_Target target4 = new TB_Gloabal_Task_Target();
                    target4.TaskOrNpc = "6";
                    target4.TaskID = new long?((long) num);
                    target4.SortId = 1;
                    target4.ObjId = "0";
                    target4.Judge_Type = "1";
                    target4.Att_Val = new double?((double) num4);
                    this.TB_Gloabal_Task_TargetBLL.Add(target4);
                }
            }
            else
            {
                this.TB_Gloabal_Task_TargetBLL.DeleteByWhere("TaskOrNpc='6' AND SortId=1 AND TaskID=" + num);
            }
            int num6 = WEBRequest.GetInt("iTJZNum", 0);
            string[] strArray4 = WEBRequest.GetString("TJZID").Split(new char[] { ',' });
            for (int k = 0; k < num6; k++)
            {
                // Field names join the slot index and a suffix. For example, slot 3 reads
                // "TJZTJ31", "TJZTJ32", "TJZTJ33", "TJZTJ3Num" and "TJZTJ3ID".
                string[] strArray6 = WEBRequest.GetString("TJZTJ" + k + "1").Split(new char[] { ',' });
                string[] strArray7 = WEBRequest.GetString("TJZTJ" + k + "2").Split(new char[] { ',' });
                string[] strArray8 = WEBRequest.GetString("TJZTJ" + k + "3").Split(new char[] { ',' });
                string[] strArray9 = WEBRequest.GetString("TJZTJ" + k + "Num").Split(new char[] { ',' });
                string[] strArray10 = WEBRequest.GetString("TJZTJ" + k + "ID").Split(new char[] { ',' });
                int group = 0;
                // A step row is written only when its first field list is non-empty. Otherwise
                // group stays 0, and any targets in that slot are stored with TaskID 0.
                if ((WEBRequest.GetString("TJZTJ" + k + "1") != "") && (strArray6.Length > 0))
                {
                    // A missing or non-numeric step ID makes a new TB_Pass_Part. A numeric one
                    // updates the existing step in place.
                    if ((strArray4[k] == null) || !Utils.IsInt(strArray4[k]))
                    {
                        TB_Pass_Part part = new TB_Pass_Part
                        {
                            PPName = "步骤" + k,
                            PassId = new int?(num),
                            PPSort = new int?(k)
                        };
                        this.TB_Pass_PartBLL.Add(part);
                        // Add fills PPId, and the targets of this step use it as their TaskID.
                        group = part.PPId;
                    }
                    else
                    {
                        TB_Pass_Part part2 = this.TB_Pass_PartBLL.GetModel((long) Convert.ToInt32(strArray4[k]));
                        part2.PPName = "步骤" + k;
                        part2.PassId = new int?(num);
                        part2.PPSort = new int?(k);
                        this.TB_Pass_PartBLL.Update(part2);
                        group = part2.PPId;
                    }
                }
                // The five lists for one step are read by the same index. Entry m of each
                // describes one target, and it is kept only when field 1 and Num are both
                // integers.
                for (int m = 0; m < strArray6.Length; m++)
                {
                    if ((strArray6[m] != "") && Utils.IsInt(strArray6[m]))
                    {
                        if ((strArray9[m] == "") || !Utils.IsInt(strArray9[m]))
                        {
                            continue;
                        }
                        if ((strArray10[m] != null) && Utils.IsInt(strArray10[m]))
                        {
                            TB_Gloabal_Task_Target target5 = this.TB_Gloabal_Task_TargetBLL.GetModel((long) Convert.ToInt32(strArray10[m]));
                            target5.TaskOrNpc = "5";
                            target5.TaskID = new long?((long) group);
                            target5.SortId = Convert.ToInt32(strArray7[m]);
                            target5.ObjId = strArray8[m].ToString();
                            // Judge_Type and SortId come from the form for step targets. The
                            // pass-level lists above set them to fixed values instead.
                            target5.Judge_Type = strArray6[m];
                            target5.Att_Val = new double?((double) Convert.ToInt32(strArray9[m]));
                            this.TB_Gloabal_Task_TargetBLL.Update(target5);
                        }
                        else
                        {
                            TB_Gloabal_Task_Target target6 = new TB_Gloabal_Task_Target();
                            target6.TaskOrNpc = "5";
                            target6.TaskID = new long?((long) group);
                            target6.SortId = Convert.ToInt32(strArray7[m]);
                            target6.ObjId = strArray8[m].ToString();
                            target6.Judge_Type = strArray6[m];
                            target6.Att_Val = new double?((double) Convert.ToInt32(strArray9[m]));
                            this.TB_Gloabal_Task_TargetBLL.Add(target6);
                        }
                    }
                }
            }
            Response.Write("<script>top.leftFrame.location.reload();parent.MsgBox('数据编辑成功！','" + base.Url.Action("EditCondition", new { PassID = num }) + "');</script>");
        }

        [HttpGet]
        public ActionResult EditScene()
        {
            int num = WEBRequest.GetInt("PassID", 0);
            int num2 = WEBRequest.GetInt("Type", 0);
            int num3 = 0;
            int num4 = 0;
            IList<TB_Scene_Info> list = new List<TB_Scene_Info>();
            // Only Type 1, 2 or 3 loads scenes. Any other value leaves the list empty and all
            // counts at 0.
            if (num2 == 1)
            {
                list = this.TB_Scene_InfoBLL.GetList("with(nolock)", "Type='1' AND TaskID=" + num);
            }
            else if (num2 == 2)
            {
                list = this.TB_Scene_InfoBLL.GetList("with(nolock)", "Type='2' AND TaskID=" + num);
            }
            else if (num2 == 3)
            {
                list = this.TB_Scene_InfoBLL.GetList("with(nolock)", "Type='3' AND TaskID=" + num);
            }
            base.ViewData["SceneList"] = list;
            num3 = list.Count;
            foreach (TB_Scene_Info info in list)
            {
                IList<TB_Scene_Sel_Info> list2 = this.TB_Scene_Sel_InfoBLL.GetList("with(nolock)", "SceneId=" + info.SIId);
                base.ViewData["PartSceneList" + info.SIId] = list2;
                num4 += list2.Count;
            }
            base.ViewData["iJQNum"] = num3;
            base.ViewData["iJQSelNum"] = num4;
            base.ViewData["PassID"] = num;
            base.ViewData["Type"] = num2;
            base.ViewData["JQType"] = "2";
            // JQType is set to 1 when the first scene has an NPC. It stays "2" otherwise,
            // including when there are no scenes.
            if (list.Count > 0)
            {
                if (list[0].NpcdId.HasValue)
                {
                    base.ViewData["JQType"] = 1;
                }
            }
            return base.View("Scene");
        }

        [HttpPost]
        public void EditScene(int id)
        {
            int num = WEBRequest.GetInt("PassID", 0);
            int num2 = WEBRequest.GetInt("Type", 0);
            // The id bound from the route is replaced by the posted PassID, and every scene query
            // below uses that value.
            id = num;
            string str = WEBRequest.GetString("DelSelID");
            if (str != "")
            {
                // The posted list begins with a separator, so the first character is dropped
                // before filtering. For example, ",12,15" becomes "12,15".
                str = ToIdList(str.Substring(1, str.Length - 1));
                this.TB_Scene_Sel_InfoBLL.DeleteByWhere("ID in(" + str + ")");
            }
            str = WEBRequest.GetString("DelJQID");
            if (str != "")
            {
                // The same IDs name both the scenes and the parents of their choices. Choices are
                // deleted first, so none are left pointing at a removed scene.
                str = ToIdList(str.Substring(1, str.Length - 1));
                this.TB_Scene_Sel_InfoBLL.DeleteByWhere("SceneId in(" + str + ")");
                this.TB_Scene_InfoBLL.DeleteByWhere("SIId in(" + str + ")");
            }
            str = WEBRequest.GetString("DelAll");
            if (str == "true")
            {
                // DelAll removes every scene of this Type and pass, and their choices first. It
                // runs before the rebuild loop, so the rows posted in this request are added again
                // afterwards.
                this.TB_Scene_Sel_InfoBLL.DeleteByWhere("SceneId in(SELECT SIId FROM TB_Scene_Info WHERE Type='" + num2 + "' AND TaskID='" + id + "')");
                this.TB_Scene_InfoBLL.DeleteByWhere("Type='" + num2 + "' AND TaskID='" + id + "'");
            }
            int num3 = WEBRequest.GetInt("JQNum", 0);
            string str2 = WEBRequest.GetString("JQType");
            string[] strArray = WEBRequest.GetString("SceneID").Split(new char[] { ',' });
            for (int i = 0; i < num3; i++)
            {
                string str3 = WEBRequest.GetString("NpcID" + i);
                string str4 = WEBRequest.GetString("PicJQURL" + i);
                string str5 = WEBRequest.GetString("JQName" + i);
                // When JQType is "1", a row without an NPC ID is skipped whole, along with its
                // choices. Other types keep rows with an empty NpcID.
                if ((str2 != "1") || (str3 != ""))
                {
                    int num5 = 0;
                    TB_Scene_Info info;
                    if ((strArray[i] != null) && Utils.IsInt(strArray[i]))
                    {
                        info = this.TB_Scene_InfoBLL.GetModel((long) Convert.ToInt32(strArray[i]));
                        if (str2 == "1")
                        {
                            info.NpcdId = new int?(Convert.ToInt32(str3));
                        }
                        info.Type = num2.ToString();
                        info.TaskID = new long?((long) id);
                        info.coutent = str5;
                        this.TB_Scene_InfoBLL.Update(info);
                        num5 = (int) info.SIId;
                        // A picture replaces PicUrl only for type "2", and only when a file was
                        // actually chosen. The stored file is named after the scene's SIId.
                        if (((str2 == "2") && (Request.Files["PicJQURL" + i] != null)) && (Request.Files["PicJQURL" + i].FileName != ""))
                        {
                            string item = UpLoadFiles.UploadFile(Server.MapPath("/images/Scene/"), num5.ToString(), Request.Files["PicJQURL" + i]);
                            // The scene is read again by ID before PicUrl is set, so this update
                            // starts from the stored row.
                            info = this.TB_Scene_InfoBLL.GetModel((long) num5);
                            info.PicUrl = item;
                            this.TB_Scene_InfoBLL.Update(info);
                        }
                    }
                    else
                    {
                        info = new TB_Scene_Info();
                        if (str2 == "1")
                        {
                            info.NpcdId = new int?(Convert.ToInt32(str3));
                        }
                        // A new scene of type "2" is created only when a picture is uploaded with
                        // it. Without a picture, the row and its choices are skipped.
                        if ((str2 == "2") && ((Request.Files["PicJQURL" + i] == null) || (Request.Files["PicJQURL" + i].FileName == "")))
                        {
                            continue;
                        }
                        info.Type = num2.ToString();
                        info.TaskID = new long?((long) id);
                        info.coutent = str5;
                        // The scene must be added before the upload, because the file name uses
                        // the SIId that Add assigns.
                        this.TB_Scene_InfoBLL.Add(info);
                        num5 = (int) info.SIId;
                        string str6 = UpLoadFiles.UploadFile(Server.MapPath("/images/Scene/"), num5.ToString(), Request.Files["PicJQURL" + i]);
                        info = this.TB_Scene_InfoBLL.GetModel((long) num5);
                        info.PicUrl = str6;
                        this.TB_Scene_InfoBLL.Update(info);
                    }
                    string[] strArray2 = WEBRequest.GetString("JQSelContent" + i).Split(new char[] { ',' });
                    string[] strArray3 = WEBRequest.GetString("JQSelType" + i).Split(new char[] { ',' });
                    string[] strArray4 = WEBRequest.GetString("JQID" + i).Split(new char[] { ',' });
                    // Choices are walked by the count of JQID entries. The content list is indexed
                    // at the same position, so the two lists must line up one to one. Blank
                    // content skips that slot.
                    for (int j = 0; j < strArray4.Length; j++)
                    {
                        if ((strArray2[j] != null) && !(strArray2[j].ToString() == ""))
                        {
                            if ((strArray4[j] != null) && Utils.IsInt(strArray4[j]))
                            {
                                TB_Scene_Sel_Info info2 = this.TB_Scene_Sel_InfoBLL.GetModel((long) Convert.ToInt32(strArray4[j]));
                                // Every choice, old or new, is reattached to the scene handled in
                                // this pass, num5.
                                info2.SceneId = new long?((long) num5);
                                info2.Coutent = strArray2[j];
                                this.TB_Scene_Sel_InfoBLL.Update(info2);
                            }
                            else
                            {
                                TB_Scene_Sel_Info info3 = new TB_Scene_Sel_Info();
                                info3.SceneId = new long?((long) num5);
                                info3.Coutent = strArray2[j];
                                this.TB_Scene_Sel_InfoBLL.Add(info3);
                            }
                        }
                    }
                }
            }
            Response.Write("<script>top.leftFrame.location.reload();parent.MsgBox('剧情编辑成功！','" + base.Url.Action("EditScene", new { PassID = num, Type = num2 }) + "');</script>");
        }

        /// <summary>
        /// Turns a comma-separated ID string into a list that holds only numbers. Each item is
        /// trimmed and kept only if it parses as a long, and is then written back in plain form.
        /// For example, " 3, x ,07" becomes "3,7". Input with no valid items gives an empty string.
        /// </summary>
        private static string ToIdList(string ids)
        {
            List<string> list = new List<string>();
            foreach (string s in ids.Split(new char[] { ',' }))
            {
                long value;
                if (long.TryParse(s.Trim(), out value))
                {
                    list.Add(value.ToString());
                }
            }
            return string.Join(",", list.ToArray());
        }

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
