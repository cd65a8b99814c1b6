/*
 * Writes the full user list from UserHandler to the response as JSON; UserHandler must be set
 * before the action runs.
 */
using System.Web;
using System.Web.Mvc;
using SeldaLio.T1.Handler.User;
using Newtonsoft.Json;

namespace SeldaLio.T1.Controller.User
{
    /// <summary>
    /// 用户业务逻辑控制器
    /// </summary>
    public class UserController : ControllerBase
    {
        private IUserHandler _IUserHandler;

        /// <summary>
        /// 用户业务逻辑接口
        /// </summary>
        public IUserHandler UserHandler { get; set; }

        /// <summary>
        /// 所有用户列表查询方法
        /// </summary>
        [HttpGet]
        public void Get_User_List()
        {
            // Unlike Json_Net, this writes straight to the response and sets no content type.
            Response.Write(JavaScriptConvert.SerializeObject(UserHandler.GetAllUserList()));
        }
    }
}
