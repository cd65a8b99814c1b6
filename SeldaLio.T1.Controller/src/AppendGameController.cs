/*
 * Handles adding and editing an append-game record. Save and SaveAppend pass the posted form to
 * TB_Append_GameHandler, which returns the record's ID. They then write a script back to the
 * parent frame that reloads the left frame and shows a message linking to Edit for that ID. Edit
 * loads the record, its reference rows, its type-1 scene entries and, for each scene, that scene's
 * selection rows, and places them all in ViewData for the Edit view. The BLL and handler
 * properties are never assigned in this class, so they must be set before any action runs.
 */
using System;
using System.Web;
using System.Web.Mvc;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;
using SeldaLio.T1.Common;
using System.Collections.Generic;
using Newtonsoft.Json;
using SeldaLio.T1.Handler;
using System.Data;
using SeldaLio.T1.Exception;

namespace SeldaLio.T1.Controller
{
    public class AppendGameController : ControllerBase
    {
        //
        // GET: /AppendGame/
        public ITB_Append_GameBLL TB_Append_GameBLL { get; set; }
        public ITB_Scene_InfoBLL TB_Scene_InfoBLL { get; set; }
        public ITB_Scene_Sel_InfoBLL TB_Scene_Sel_InfoBLL { get; set; }
        public ITB_Append_Game_ReferencesBLL TB_Append_Game_ReferencesBLL { get; set; }
        public ITB_Append_GameHandler TB_Append_GameHandler { get; set; }
        public ITB_MaterialBLL TB_MaterialBLL { get; set; }
        public ITB_Material_TypeBLL TB_Material_TypeBLL { get; set; }
        public ActionResult Index()
        {
            return View();
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="form"></param>
        public void Save(FormCollection form)
        {
            try
            {
                //保存副本
                int TaskID = TB_Append_GameHandler.AddAppend(form);
                // Url.Action builds the Edit link from the ID the handler returned, so MsgBox can
                // send the user straight to the new record.
                Response.Write("<script>top.leftFrame.location.reload();parent.MsgBox('副本类型添加成功！','" + Url.Action("Edit", new { ID = TaskID }) + "');</script>");
            }
            catch (BusinessException)
            {
                // Only BusinessException is caught here; any other exception leaves the action
                // without a message script.
                Response.Write("<script>parent.MsgBox('副本类型添加失败请您重试！');</script>");
            }
        }

        /// <summary>
        /// 编辑界面
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult Edit(int ID)
        {
             //获取副本
             SeldaLio.T1.Model.TB_Append_Game model = TB_Append_GameBLL.GetModel(ID);
             // Reference rows are filtered by AGId equal to the requested ID.
             IList<TB_Append_Game_References> AppendMap = TB_Append_Game_ReferencesBLL.GetList("with(nolock)", " AGId='"+ID+"'");
             //获取剧情
             IList<TB_Scene_Info> JqList = TB_Scene_InfoBLL.GetList("with(nolock)", " Type='1' AND TaskID='" + ID + "'");
            //获取场景
            for (int i = 0; i < JqList.Count;i++ )
            {
                // Each scene's selection list is stored in ViewData under that scene's SIId, so
                // the view must look it up by the same key; a scene with SIId 12 is stored under
                // "12".
                ViewData[JqList[i].SIId.ToString()] = TB_Scene_Sel_InfoBLL.GetList("with(nolock)", "  SceneId='" + JqList[i].SIId + "'");
            }
            // Starts at 0 so the view always finds a MaterialID, even when MIId is empty or the
            // type lookup returns null.
            ViewData["MaterialID"] = 0;
            // The material type is looked up only when MIId holds a value.
            TB_Material_Type Material_Type = model.MIId.HasValue ? TB_Material_TypeBLL.GetModel(model.MIId.Value) : null;
            if (Material_Type != null) ViewData["MaterialID"] = Material_Type.MaterialId;
            ViewData["AppendType"] = model;
            ViewData["AppendMap"] = AppendMap;
            ViewData["JQList"] = JqList;
            return View("Edit");
        }
        /// <summary>
        /// 修改副本
        /// </summary>
        /// <param name="form"></param>
        public void SaveAppend(FormCollection form)
        {
            try
            {
                // EditAppend returns the ID that the links below are built from.
                int TaskID = TB_Append_GameHandler.EditAppend(form);
                Response.Write("<script>top.leftFrame.location.reload();parent.MsgBox('副本类型修改成功！','" + Url.Action("Edit", new { ID = TaskID }) + "');</script>");
                // A BtnType of "2" also sends the parent page on to the Flash AppendFlex action
                // after the success script. Any other value leaves the parent showing the message.
                string BtnType = WEBRequest.GetString("BtnType");
                if (BtnType == "2")
                {
                    Response.Write("<script>parent.location.href='" + Url.Action("AppendFlex", "Flash", new { ID = TaskID }) + "';</script>");
                    // Response.End stops the response here. In ASP.NET it does so by throwing
                    // ThreadAbortException, which the BusinessException catch does not intercept.
                    Response.End();
                }
            }
            catch (BusinessException)
            {
                Response.Write("<script>parent.MsgBox('副本类型修改失败请您重试！');</script>");
            }
        }
    }
}
