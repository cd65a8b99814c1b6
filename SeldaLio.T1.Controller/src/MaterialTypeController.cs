/*
 * Manages material type records, each tied to a MaterialId, through the TB_Material_TypeBLL
 * property. It lists the types of one material, adds and edits them with a picture, deletes them,
 * and serves id/text JSON for the material named by the gameId request value. Pictures are saved
 * under /images/MaterialType/ with the type's MIId as the file name. After a save, the reply is a
 * script that reloads leftFrame and passes the List URL for the same MaterialId to the parent's
 * MsgBox.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using SeldaLio.T1.Common;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

using Newtonsoft.Json;
using SeldaLio.T1.Exception;

namespace SeldaLio.T1.Controller
{
    public class MaterialTypeController : ControllerBase
    {

        /// <summary>
        /// 对象类型
        /// </summary>
        public ITB_Material_TypeBLL TB_Material_TypeBLL { get; set; }
        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public ActionResult List(int MaterialId)
        {
            IList<TB_Material_Type> MaterialTypeListModel = TB_Material_TypeBLL.GetList("with(nolock)", " MaterialId='" + MaterialId + "'");
            ViewData["MaterialTypeList"] = MaterialTypeListModel;
            ViewData["MaterialId"] = MaterialId;
            return View();
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="MaterialId"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult Add(int MaterialId)
        {
            ViewData["MaterialId"] = MaterialId;
            return View();
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="MaterialType"></param>
        /// <returns></returns>
        [HttpPost]
        public void Add(TB_Material_Type MaterialType)
        {
            this.TB_Material_TypeBLL.Add(MaterialType);
            // The upload comes after Add and names the picture with MaterialType.MIId as it stands
            // once Add has returned.
            UpLoadFiles.UploadFile(Server.MapPath("/images/MaterialType/"), MaterialType.MIId.ToString(), Request.Files["MIPic"]);
            Response.Write("<script>top.leftFrame.location.reload();parent.MsgBox('数据添加成功！','" + Url.Action("List", new { MaterialId = MaterialType.MaterialId }) + "');</script>");
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="MaterialId"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult Edit(int MaterialId)
        {
            // Here the MaterialId argument is used as the type record's own key for GetModel, as
            // in Del and GetParentID.
            var MaterialType = this.TB_Material_TypeBLL.GetModel(MaterialId);
            ViewData["MaterialType"] = MaterialType;
            return View();
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="MaterialType"></param>
        /// <returns></returns>
        public void Edit(TB_Material_Type MaterialType)
        {
                
                this.TB_Material_TypeBLL.Update(MaterialType);
                // The upload is skipped when no file was chosen, which shows as an empty FileName;
                // the record itself is updated either way.
                if (Request.Files["MIPic"].FileName != "")
                    UpLoadFiles.UploadFile(Server.MapPath("/images/MaterialType/"), MaterialType.MIId.ToString(), Request.Files["MIPic"]);
                Response.Write("<script>top.leftFrame.location.reload();parent.MsgBox('数据修改成功！','" + Url.Action("List", new { MaterialId = MaterialType.MaterialId }) + "');</script>");
           
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="MaterialId"></param>
        /// <returns></returns>
        public ActionResult Del(int MaterialId)
        {
            // The record is loaded before it is deleted so that its owning MaterialId is still
            // known for the redirect back to List.
            TB_Material_Type model = TB_Material_TypeBLL.GetModel(MaterialId);
            this.TB_Material_TypeBLL.DeleteById(MaterialId);
            return RedirectToAction("List", new { MaterialId = model.MaterialId });
        }

        public void GetList()
        {
                // The gameId request value, with 0 passed as the fallback, becomes the MaterialId
                // filter for the list.
                var gameId = WEBRequest.GetInt("gameId",0);
            IList<TB_Material_Type> list = TB_Material_TypeBLL.GetList("with(nolock)", " MaterialId='" + gameId + "'");
            var search=list.Select(t => new  {id = t.MIId, text = t.MIName}).ToList();
            var data= JavaScriptConvert.SerializeObject(search);
            Response.Write(data);
        }

        /// <summary>
        /// Returns, as a string, the owning MaterialId of the type record whose key is MaterialID.
        /// </summary>
        public string GetParentID(int MaterialID)
        {
            var model = TB_Material_TypeBLL.GetModel(MaterialID);
            return model.MaterialId.ToString();
        }
    }
}
