/*
 * Serves the frame pages of the editing tool and a set of small JSON lookups. Top, ServerList and
 * SysUpdate read the server list from ServerList.config into a DataTable. SysUpdate then takes the
 * chosen server keys and a table name from the request and calls the matching SyncAppend method
 * for each server found. Left, Left_Npc and Left_Sucai fill ViewData with lists from the BLL
 * properties for the navigation views. The Get methods build fixed in-memory tables and write them
 * to the response as JSON arrays of id and Name, or, in GetTypeByTID, as one JSON string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Handler;
using System.Data;
using SeldaLio.T1.Common;
using SeldaLio.T1.Model;
using System.Collections;
using Newtonsoft.Json;
namespace SeldaLio.T1.Controller
{
    public class IndexController : ControllerBase
    {
        public ITB_Append_GameBLL TB_Append_GameBLL { get; set; }
        public ITB_Append_Pass_RelationBLL TB_Append_Pass_RelationBLL { get; set; }
        public ITB_PassBLL TB_PassBLL { get; set; }
        public ITB_NpcBLL TB_NpcBLL { get; set; }

        public ITB_MaterialBLL TB_MaterialBLL { get; set; }
        public ITB_Pass_HardBLL TB_Pass_HardBLL { get; set; }
        public ISyncAppend SyncAppend { get; set; }
        public ViewResult Index()
        {
            return View();
        }

        public ViewResult Top()
        {

            // Tables[0] relies on the config producing at least one table; the view gets the whole
            // table under dtServer.
            DataTable dtServer = XmlHelper.GetXml(Server.MapPath("~/ServerList.config")).Tables[0];
            ViewData["dtServer"] = dtServer;
            return View("header");
        }
        public ViewResult Left()
        {
            // An empty filter loads every row, so the left view receives all four lists
            // unfiltered.
            IList<TB_Append_Game> ListType = TB_Append_GameBLL.GetList("with(nolock)","");
            IList<TB_Append_Pass_Relation> ListRelation = TB_Append_Pass_RelationBLL.GetList("with(nolock)", "");
            IList<TB_Pass> ListPass = TB_PassBLL.GetList("with(nolock)", "");
            IList<TB_Pass_Hard> HardList = TB_Pass_HardBLL.GetList("with(nolock)", "");
            ViewData["ListType"] = ListType;//副本列表
            ViewData["ListRelation"] = ListRelation;
            ViewData["ListPass"] = ListPass;
            ViewData["HardList"] = HardList;
            return View("left");
        }
        public ViewResult LeftButton()
        {
            return View();
        }

        public ViewResult Left_Npc()
        {
            //NPC系统
            IList<TB_Npc> NpcList = TB_NpcBLL.GetList("with(nolock)", "");
            ViewData["NpcList"] = NpcList;
            return View();
        }

        public ActionResult Left_Sucai()
        {
            //素材库 素材类型为一级目录
            IList<TB_Material> MaterialList = TB_MaterialBLL.GetList("with(nolock)", " ParentId=0");
            ViewData["MaterialList"] = MaterialList;
            return View();
        }

        public ActionResult BlankRight()
        {
            return View();
        }

        public ActionResult ServerList()
        {
            DataTable dtServer = XmlHelper.GetXml(Server.MapPath("~/ServerList.config")).Tables[0];
            ViewData["dtServer"] = dtServer;
            return PartialView("ServerList");
        }

        /// <summary>
        /// 同步存储数据
        /// </summary>
        public void SysUpdate()
        {
            //获取服务器
            DataTable dtServer = XmlHelper.GetXml(Server.MapPath("~/ServerList.config")).Tables[0];
            // ServerID holds comma-separated server keys. "a,b," splits into "a", "b" and "", and
            // the empty entry is skipped below.
            string[] ServerArray = WEBRequest.GetString("ServerID").Split(',');
            string TabelName = WEBRequest.GetString("SysServerType");
            // 0 is passed to GetInt as the fallback server ID.
            int SelectServerID = WEBRequest.GetInt("SysServerID", 0);
            foreach (string key in ServerArray)
            {
                if (key == "") continue;

                // Quotes in the key are doubled so it stays a valid DataTable filter literal. The
                // matched row's value column is what each Sync method receives.
                DataRow[] rowServer = dtServer.Select("key='" + key.Replace("'", "''") + "'");
                if (rowServer.Length > 0)
                {
                    // A table name matching no case syncs nothing, yet the success script below is
                    // still written.
                    switch (TabelName)
                    {
                        case "TB_Npc":
                            SyncAppend.SyncNPC(SelectServerID, rowServer[0]["value"].ToString());
                            break;
                        case "TB_Material_Type":
                            SyncAppend.SyncMaterialType(SelectServerID, rowServer[0]["value"].ToString());//同步素材信息
                            break;
                        case "TB_Append_Pass_Relation":
                            SyncAppend.SyncHard(SelectServerID, rowServer[0]["value"].ToString());//同步关卡
                            break;
                        case "TB_Append_Game":
                            SyncAppend.SyncPass(SelectServerID, rowServer[0]["value"].ToString());//副本类型
                            break;
                    }

                    // Written once per matched server, so choosing two servers writes the script
                    // twice.
                    Response.Write("<script>parent.CloseSysServer(); parent.MsgBox('数据同步成功！');</script>");
                }
            }
        }

        /// <summary>
        /// 获取素材分类
        /// </summary>
        public void GetThingsType()
        {
            // The columns are untyped, so they default to string and the int ids are stored as
            // text; that is why Field<string> reads them back.
            DataTable dt = new DataTable();
            dt.Columns.Add("id");
            dt.Columns.Add("Name");
            DataRow newrow = dt.NewRow();
            newrow["id"] = 1;
            newrow["Name"] = "装备";
            dt.Rows.Add(newrow);
            newrow = dt.NewRow();
            newrow["id"] = 2;
            newrow["Name"] = "任务物品";
            dt.Rows.Add(newrow);
            // Projects to anonymous objects, so the output is an array such as
            // [{"id":"1","Name":"..."}], with ids as strings.
            var obj_json = dt.AsEnumerable().Select(t =>
            new { id = t.Field<string>("id"), Name = t.Field<string>("Name") }).ToList();
            string jsonString = JavaScriptConvert.SerializeObject(obj_json);
            Response.Write(jsonString);
        }

        public void GetThingsInfo(int TypeID)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id");
            dt.Columns.Add("TypeID");
            dt.Columns.Add("Name");
            // Only TypeID 1 and 2 add rows; any other value writes an empty JSON array.
            if (TypeID == 1)
            {
                DataRow newrow = dt.NewRow();
                newrow["id"] = 1;
                newrow["TypeID"] = 1;
                newrow["Name"] = "装备1";
                dt.Rows.Add(newrow);

                newrow = dt.NewRow();
                newrow["id"] = 2;
                newrow["TypeID"] = 1;
                newrow["Name"] = "装备2";
                dt.Rows.Add(newrow);

            }

            if (TypeID == 2)
            {
                DataRow newrow = dt.NewRow();
                newrow["id"] = 3;
                newrow["TypeID"] = 2;
                newrow["Name"] = "任务物品1";
                dt.Rows.Add(newrow);

                newrow = dt.NewRow();
                newrow["id"] = 4;
                newrow["TypeID"] = 2;
                newrow["Name"] = "任务物品2";
                dt.Rows.Add(newrow);
            }
            // TypeID is left out of the output; only id and Name are serialized.
            var obj_json = dt.AsEnumerable().Select(t =>
            new { id = t.Field<string>("id"), Name = t.Field<string>("Name") }).ToList();
            string jsonString = JavaScriptConvert.SerializeObject(obj_json);
            Response.Write(jsonString);

           
        }

        /// <summary>
        /// Finds the row whose id equals TID and writes its TypeID as a JSON string: TID 3 gives
        /// "2", and an unknown TID gives "".
        /// </summary>
        public void GetTypeByTID(int TID)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id");
            dt.Columns.Add("TypeID");
            dt.Columns.Add("Name");
            DataRow newrow = dt.NewRow();
            newrow["id"] = 1;
            newrow["TypeID"] = 1;
            newrow["Name"] = "装备1";
            dt.Rows.Add(newrow);

            newrow = dt.NewRow();
            newrow["id"] = 2;
            newrow["TypeID"] = 1;
            newrow["Name"] = "装备2";
            dt.Rows.Add(newrow);

            newrow = dt.NewRow();
            newrow["id"] = 3;
            newrow["TypeID"] = 2;
            newrow["Name"] = "任务物品1";
            dt.Rows.Add(newrow);

            newrow = dt.NewRow();
            newrow["id"] = 4;
            newrow["TypeID"] = 2;
            newrow["Name"] = "任务物品2";
            dt.Rows.Add(newrow);

            DataRow[] list=dt.Select("id=" + TID);
            string jsonString = "";
            if (list.Length > 0) jsonString = list[0]["TypeID"].ToString();
            var obj_json = JavaScriptConvert.SerializeObject(jsonString);
            Response.Write(obj_json);
        }

        //建筑类型
        public void GetBuildType()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id");
            dt.Columns.Add("Name");
            string[] BuildArr = new string[] { "兵营", "重工", "训练场", "监狱", "提炼场" };
            int i=0;
            foreach(string Build in BuildArr)
            {
                // i is increased before use, so ids run from 1 to 5 in array order.
                i++;
                DataRow newrow = dt.NewRow();
                newrow["id"] = i;
                newrow["Name"] = Build;
                dt.Rows.Add(newrow);
            }
             var obj_json = dt.AsEnumerable().Select(t =>
            new { id = t.Field<string>("id"), Name = t.Field<string>("Name") }).ToList();
            string jsonString = JavaScriptConvert.SerializeObject(obj_json);
            Response.Write(jsonString);
        }

        //兵种类型
        public void GetArmsType()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id");
            dt.Columns.Add("Name");
            string[] BuildArr = new string[] { "陆战队", "工程兵", "军犬", "特工", "特种兵", "狙击手", "飞行兵", "时空兵", "反坦部队" };
            int i = 0;
            foreach (string Build in BuildArr)
            {
                // Ids 1 to 9 follow the array order, so reordering the array changes the ids
                // clients receive.
                i++;
                DataRow newrow = dt.NewRow();
                newrow["id"] = i;
                newrow["Name"] = Build;
                dt.Rows.Add(newrow);
            }
            var obj_json = dt.AsEnumerable().Select(t =>
           new { id = t.Field<string>("id"), Name = t.Field<string>("Name") }).ToList();
            string jsonString = JavaScriptConvert.SerializeObject(obj_json);
            Response.Write(jsonString);
        }

    }
}
