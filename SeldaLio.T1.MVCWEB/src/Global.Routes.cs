/*
 * Maps URLs to controller, action and optional id, so "/" runs Index.Index and "/Pass/Edit/5" runs
 * Edit on Pass with id "5".
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace SeldaLio.T1.MVCWEB
{
    public partial class MvcApplication
    {
        /// <summary>
        /// 注册路由：{controller}/{action}/{id}，其余值（ID、MaterialId、PassID）走查询字符串
        /// </summary>
        public static void RegisterRoutes(RouteCollection routes)
        {
            // Keeps requests for .axd handlers out of the MVC routes.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.MapRoute(
                "Default",
                "{controller}/{action}/{id}",
                new { controller = "Index", action = "Index", id = UrlParameter.Optional }
            );
        }
    }
}
