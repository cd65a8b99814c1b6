/*
 * Builds MVC controllers from the Spring.NET application context: when the context holds an object
 * whose id equals the routed controller name, that object is returned, otherwise the request goes
 * to MVC's own DefaultControllerFactory, created on the first miss and kept for later ones.
 */
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using Spring.Context;
using Spring.Context.Support;

namespace SeldaLio.T1.MVCWEB.Controllers
{
    public partial class SpringControllerFactory
    {
        public SpringControllerFactory()
        {
        }

        /// <summary>
        /// 创建控制器：容器中有以控制器名为id的对象时取容器的，否则交给默认控制器工厂
        /// </summary>
        /// <param name="requestContext"></param>
        /// <param name="controllerName"></param>
        /// <returns></returns>
        public IController CreateController(RequestContext requestContext, string controllerName)
        {
            IApplicationContext iapp = ContextRegistry.GetContext();

            // The lookup uses the name exactly as routing produced it, so the URL /Index/Index
            // asks the context for an object with the id "Index".
            if (iapp.ContainsObject(controllerName))
            {
                return (IController)iapp.GetObject(controllerName);
            }

            // The fallback factory is built only once, then reused for every name the container
            // lacks.
            if (defaultController == null)
            {
                defaultController = new DefaultControllerFactory();
            }

            return defaultController.CreateController(requestContext, controllerName);
        }

        public SessionStateBehavior GetControllerSessionBehavior(RequestContext requestContext, string controllerName)
        {
            // Every controller gets the default session behaviour, whatever its name.
            return SessionStateBehavior.Default;
        }
    }
}
