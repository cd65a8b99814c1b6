/*
 * Lets the client set the language cookie directly, and redirects requests for a Flex language
 * package to the XML file for the current language.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SeldaLio.T1.Controller
{
    public class LanguageController : ControllerBase
    {
        public void SetLanguage(string Culture)
        {
            SetCultrre(Culture);
        }

        public void GetLanguagePackage(string PackageName)
        {
            // CurrectLanguage is set by the base class before this runs; package Main with zh-CN
            // redirects to ~/FlexLanguagePackage/Main/zh-CN.xml.
            Response.Redirect("~/FlexLanguagePackage/" + PackageName + "/" + CurrectLanguage + ".xml");
        }
    }
}
