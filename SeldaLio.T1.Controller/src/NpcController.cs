/*
 * Creates, edits, deletes and lists NPC records through the TB_NpcBLL property, with each NPC's
 * picture stored under /images/Npc/ and named after its NpcId. Save and EditSave read the form
 * directly and reply with a script that reloads leftFrame and gives the parent's MsgBox the Edit
 * URL for the saved NPC. Del instead redirects to the Left_Npc action of the Index controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;
using SeldaLio.T1.Common;
using Newtonsoft.Json;

namespace SeldaLio.T1.Controller
{
    public class NpcController : ControllerBase
    {
        public ITB_NpcBLL TB_NpcBLL { get; set; }

        public ViewResult Add()
        {
            return View();
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public void Save(FormCollection form)
        {
            // Only NpcName is taken from the form, and the upload after Add names the file with
            // model.NpcId as it stands once Add has returned.
            TB_Npc model = new TB_Npc();
            model.NpcName = form["NpcName"].ToString();
            TB_NpcBLL.Add(model);
            UpLoadFiles.UploadFile(Server.MapPath("/images/Npc/"), model.NpcId.ToString(), Request.Files["NpcPic"]);
            Response.Write("<script>top.leftFrame.location.reload();parent.MsgBox('数据保存成功！','" + Url.Action("Edit", new { Id = model.NpcId }) + "');</script>");
        }
        /// <summary>
        /// 修改Npc
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public ActionResult Edit(int ID)
        {
            var model = this.TB_NpcBLL.GetModel(ID);
            ViewData["Npc"] = model;
            return View();
        }

        public ActionResult Del(int ID)
        {
            TB_NpcBLL.DeleteById(ID);
            return RedirectToAction("Left_Npc", "Index");
        }
        /// <summary>
        /// 保存修改
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public void EditSave(FormCollection form)
        {
            // The form must carry a numeric ID or this line throws, and the stored record is
            // reloaded so that only the name changes.
            int ID = Convert.ToInt32(form["ID"].ToString());
            TB_Npc model = TB_NpcBLL.GetModel(ID);
            model.NpcName = form["NpcName"].ToString();
            TB_NpcBLL.Update(model);
            if (Request.Files["NpcPic"].FileName != "")
            {
                UpLoadFiles.UploadFile(Server.MapPath("/images/Npc/"), model.NpcId.ToString(), Request.Files["NpcPic"]);
            }
            Response.Write("<script>top.leftFrame.location.reload();parent.MsgBox('数据保存成功！','" + Url.Action("Edit", new { Id = model.NpcId }) + "');</script>");
        }

        public void GetNpcList()
        {
            // An empty filter string is passed, and each NPC is shaped into an id/text pair for
            // the client.
            IList<TB_Npc> list=TB_NpcBLL.GetList("with(nolock)","");
            var search=list.Select(t => new  {id = t.NpcId, text = t.NpcName}).ToList();
            var data= JavaScriptConvert.SerializeObject(search);
            Response.Write(data);
        }
    }
}
