/*
 * Base controller for the others. Before every action it picks a language, taking the first
 * Accept-Language entry unless a non-empty Language cookie is present. It stores that language in
 * CurrectLanguage and writes it back to the Language cookie. Derived controllers therefore see
 * CurrectLanguage already set, and can return JSON through Json_Net.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Hosting;
using System.Web.Mvc;
using Newtonsoft.Json;
using SeldaLio.T1.Common;
using SeldaLio.T1.Model;
namespace SeldaLio.T1.Controller
{
    public class ControllerBase : System.Web.Mvc.Controller
    {
        private string _CurrectLanguage;
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            HttpRequestBase Request = filterContext.HttpContext.Request;
            // Takes the first entry of the Accept-Language header; a non-empty Language cookie
            // overrides it. Without the header the language starts out empty.
            string acceptLanguage = Request.Headers["accept-language"];
            // The first entry keeps any quality suffix: "zh-CN,en;q=0.8" gives "zh-CN", but
            // "en;q=0.8,zh" gives "en;q=0.8".
            string language = acceptLanguage != null ? acceptLanguage.Split(",".ToCharArray())[0] : string.Empty;
            if (Request.Cookies["Language"] != null && Request.Cookies["Language"].Value != null && Request.Cookies["Language"].Value!="")
            {
                language = Request.Cookies["Language"].Value;
            }
            // Called before the action runs, so the action already sees CurrectLanguage and the
            // refreshed cookie.
            SetCultrre(language);
            base.OnActionExecuting(filterContext);
        }

        public string CurrectLanguage
        {
            get
            {
                return _CurrectLanguage;
            }
            set
            {
                _CurrectLanguage = value;
            }
        }
        /// <summary>
        /// Rewrites the Language cookie with an expiry 1000 days ahead on every call, so each
        /// request pushes it further out. An empty culture is written as an empty value, and the
        /// next request then falls back to the header.
        /// </summary>
        protected void SetCultrre(string culture)
        {
            Response.Cookies["Language"].Value = culture;
            Response.Cookies["Language"].Expires = DateTime.Now.AddDays(1000);
            CurrectLanguage = culture;
        }

        public ContentResult Json_Net(object values)
        {
            // Serializes with Newtonsoft's JavaScriptConvert and returns the text as content typed
            // application/json.
            return Content(JavaScriptConvert.SerializeObject(values), "application/json");      //ContentType为"application/json"
        }

    }
}
