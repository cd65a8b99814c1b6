using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Npc业务代码接口
    /// </summary>
    public interface ITB_NpcHandler
    {
        /// <summary>
        /// 取得TB_Npc数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Npc> GetAllTB_Npc();       
    }
}
