/*
 * Sets up the web application at startup: log4net from configuration, MVC areas, the Spring-backed
 * controller factory, then routes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Mvc;
using System.Web.Routing;

namespace SeldaLio.T1.MVCWEB
{
    public partial class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            log4net.Config.XmlConfigurator.Configure();
            AreaRegistration.RegisterAllAreas();
            // The factory is registered by type, so MVC creates the instance itself and sends
            // controller creation and release through it.
            ControllerBuilder.Current.SetControllerFactory(typeof(SeldaLio.T1.MVCWEB.Controllers.SpringControllerFactory));
            RegisterRoutes(RouteTable.Routes);
        }

        private static log4net.ILog logger =log4net.LogManager.GetLogger("Logger");
        protected void Application_Error(object sender, EventArgs e)
        {  
            System.Exception ex = Server.GetLastError();
            
            if (ex!=null)
            {
            }
            
        }
    }
}
