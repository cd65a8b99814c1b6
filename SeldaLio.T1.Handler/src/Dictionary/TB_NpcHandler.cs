/*
 * Returns the TB_Npc records by delegating to the TB_NpcBLL member inherited from HandlerBase.
 */
using SeldaLio.T1.Model;
using System.Collections.Generic;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Npc数据字典处理实现
    /// </summary> 
    public class TB_NpcHandler : HandlerBase, ITB_NpcHandler
    {

        /// <summary>
        /// 查询所有TB_Npc记录
        /// </summary>
        /// <returns>集合实例</returns>
        public IList<TB_Npc> GetAllTB_Npc()
        {

            // Forwards the with(nolock) string and an empty condition; the list comes back
            // unchanged.
            return TB_NpcBLL.GetList("with(nolock)", "");

        }
    }
}
