using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Append_Game_References业务代码接口
    /// </summary>
    public interface ITB_Append_Game_ReferencesHandler
    {
        /// <summary>
        /// 取得TB_Append_Game_References数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Append_Game_References> GetAllTB_Append_Game_References();
    }
}
