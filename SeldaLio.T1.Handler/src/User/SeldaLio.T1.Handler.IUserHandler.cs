using System.Collections.Generic;
using SeldaLio.T1.Model;
using SeldaLio.T1.IBLL;

namespace SeldaLio.T1.Handler.User
{
    /// <summary>
    /// Handler接口
    /// </summary>
    public interface IUserHandler
    {
        /// <summary>
        /// 玩家激活
        /// </summary>
        TB_User_Inst ActivateUser(string name, string sex, int country, string cityName);

        /// <summary>
        /// 返回所有玩家信息
        /// </summary>
        /// <returns></returns>
        IList<TB_User_Inst> GetAllUserList();

        /// <summary>
        /// 获取玩家实例
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        TB_User_Inst GetModel(long uid);

        /// <summary>
        /// 用户信息操作BLL层接口;
        /// </summary>
        ITB_User_InstBLL User_Inst_BLL { get; set; }
    }
}
