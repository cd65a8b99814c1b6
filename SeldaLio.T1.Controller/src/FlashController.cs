/*
 * Renders two views, each given the incoming id as ViewData["id"]; AppendFlex uses the action's
 * default view, while PassFlex names the PassFlex view explicitly.
 */
using System.Web;
using System.Web.Mvc;

namespace SeldaLio.T1.Controller
{
    public class FlashController:ControllerBase
    {
        /// <summary>
        /// 附加属性
        /// </summary>
        /// <returns></returns>
        public ActionResult AppendFlex(int id)
        {
            ViewData["id"] = id;
            return View();
        }
        /// <summary>
        /// 前置条件属性
        /// </summary>
        /// <returns></returns>
        public ActionResult PassFlex(int id)
        {
            ViewData["id"] = id;
            return View("PassFlex");
        }
    }
}
