using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_User_Prop业务代码接口
    /// </summary>
    public interface ITB_User_PropHandler
    {
        /// <summary>
        /// 取得TB_User_Prop数据
        /// </summary>
        /// <returns></returns>
        IList<TB_User_Prop> GetAllTB_User_Prop();       
    }
}
