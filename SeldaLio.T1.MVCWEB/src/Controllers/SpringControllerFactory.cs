/*
 * Releases MVC controllers. A controller whose type name minus "Controller" names an object in the
 * Spring application context is not released here. Any other controller goes to a shared default
 * MVC factory.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;

namespace SeldaLio.T1.MVCWEB.Controllers
{
    public partial class SpringControllerFactory : IControllerFactory
    {

        /// <summary>
        /// 默认控制器工厂
        /// </summary>
        private static DefaultControllerFactory defaultController = null;
	 

        /// <summary>
        /// 释放控制器
        /// </summary>
        /// <param name="controller"></param>
        public void ReleaseController(IController controller)
        {

            IApplicationContext iapp = ContextRegistry.GetContext();

            // Replace strips every occurrence of "Controller", so HomeController is looked up as
            // "Home".
            bool isExists = iapp.ContainsObject(controller.GetType().Name.Replace("Controller", ""));

            if (!isExists)
            {
                // The default factory is created on first use and kept in the static field, which
                // all instances share.
                if (defaultController == null)
                {
                    defaultController = new DefaultControllerFactory();
                }

                defaultController.ReleaseController(controller);
            }

        }
    }
}
