using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Append_Game业务代码接口
    /// </summary>
    public interface ITB_Append_GameHandler
    {
        /// <summary>
        /// 取得关卡数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Append_Game> GetAllTB_Append_Game();
    }
}
