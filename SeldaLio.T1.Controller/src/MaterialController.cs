/*
 * Handles material records through the TB_MaterialBLL property. It lists the children of a parent
 * as JSON, shows the add and edit forms, saves posted records, deletes by id, and returns a type
 * list as id/text JSON. The add and edit posts reply with an inline script that reloads the top
 * frame's leftFrame and calls the parent's MsgBox, so those actions expect to be called from a
 * framed page.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

using System.Web.Mvc;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;
using System.Data;

using Newtonsoft.Json;
using SeldaLio.T1.Exception;

namespace SeldaLio.T1.Controller
{
    public class MaterialController : ControllerBase
    {
        public ITB_MaterialBLL TB_MaterialBLL { get; set; }

        [HttpGet]
        public void Get_Material_List(string MaterialId)
        {
            // If MaterialId is missing or not a number, TryParse leaves parentId at 0, so the
            // query asks for ParentId=0.
            long parentId;
            long.TryParse(MaterialId, out parentId);
            IList<TB_Material> MaterialListModel = TB_MaterialBLL.GetList("with(nolock)", " ParentId=" + parentId);
            ViewData["MaterialList"] = MaterialListModel;

            Response.Write(Newtonsoft.Json.JavaScriptConvert.SerializeObject(MaterialListModel));
        }

        [HttpGet]
        public ActionResult Add(string ParentId)
        {
            ViewData.Add("ParentId",ParentId);
            return View();
        }

        [HttpPost]
        public void Add(TB_Material Material)
        {
            TB_MaterialBLL.Add(Material);
            Response.Write("<script>top.leftFrame.location.reload();parent.MsgBox('数据添加成功！');</script>");
        }

        [HttpGet]
        public ActionResult Edit(long ID)
        {
            var Material = TB_MaterialBLL.GetModel(ID);
            ViewData["Material"] = Material;
            return View();
        }

        [HttpPost]
        public void Edit(TB_Material material)
        {
            // Loads the stored record and copies only the name, description, IsCommon and IsMap
            // onto it, so no other posted field is written by Update.
            TB_Material model = TB_MaterialBLL.GetModel(material.MaterialId);
            model.MaterialName = material.MaterialName;
            model.MaterialDes = material.MaterialDes;
            model.IsCommon = material.IsCommon;
            model.IsMap = material.IsMap;
            TB_MaterialBLL.Update(model);
            Response.Write("<script>top.leftFrame.location.reload();parent.MsgBox('数据修改成功！');</script>");
        }

        public void Del(long MaterialId)
        {
            TB_MaterialBLL.DeleteById(MaterialId);
        }

        public void GetAllType(int ParetID)
        {
            var dt=TB_MaterialBLL.GetTypeList("|", ParetID);

            // Each row's ID and Name columns are read as strings and renamed to id and text for
            // the client.
            var data=dt.AsEnumerable().Select(t=>new {id=t.Field<string>("ID"),text=t.Field<string>("Name")}).ToList();
            var ls = JavaScriptConvert.SerializeObject(data);
            Response.Write(ls);
        }
    }
}
