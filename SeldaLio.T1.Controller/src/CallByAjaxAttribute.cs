/*
 * Lets an action method be selected only for Ajax requests, or with the false constructor only for
 * non-Ajax ones, while still requiring the action name to match the method name.
 */
using System;
using System.Web.Mvc;
using System.Reflection;

namespace SeldaLio.T1.Controller
{
    public class CallByAjaxAttribute : ActionNameSelectorAttribute
    {
        public CallByAjaxAttribute()
        {
            this.IsAjax = true;
        }
        public CallByAjaxAttribute(bool isAjax)
        {
            this.IsAjax = isAjax;
        }
        private bool _IsAjax;
        public bool IsAjax
        {
            get { return _IsAjax; }
            set { _IsAjax = value; }
        }
        public override bool IsValidName(ControllerContext controllerContext, string actionName, MethodInfo methodInfo)
        {
            var XHttpReq = controllerContext.HttpContext.Request.Headers["X-Requested-With"] ?? "";
            var TestflgInForm = controllerContext.HttpContext.Request.Form["__MVCASYNCPOST"] ?? "";
            var TestflgInRequestHeader = controllerContext.HttpContext.Request.Headers["IsAjax"] ?? "";
            // A request counts as Ajax when X-Requested-With is XMLHttpRequest or the IsAjax
            // header or __MVCASYNCPOST form field is "true", all compared case-insensitively. XOR
            // with !IsAjax inverts the test when IsAjax is false: an Ajax request then gives true
            // ^ true = false.
            var requestMatches = (XHttpReq.ToLower() == "xmlhttprequest" || TestflgInRequestHeader.ToLower() == "true" || TestflgInForm.ToLower() == "true") ^ !IsAjax;
            // The action name must still equal the method name, ignoring case, so this selector
            // does not map other names onto the method.
            return requestMatches && string.Equals(actionName, methodInfo.Name, StringComparison.OrdinalIgnoreCase);
        }
    }
}
