/*
 * Returns the TB_Pass records by delegating to the TB_PassBLL member inherited from HandlerBase.
 */
using SeldaLio.T1.Model;
using System.Collections.Generic;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Pass数据字典处理实现
    /// </summary> 
    public class TB_PassHandler : HandlerBase, ITB_PassHandler
    {

        /// <summary>
        /// 查询所有TB_Pass记录
        /// </summary>
        /// <returns>集合实例</returns>
        public IList<TB_Pass> GetAllTB_Pass()
        {

            // Forwards the with(nolock) string and an empty condition; the list comes back
            // unchanged.
            return TB_PassBLL.GetList("with(nolock)", "");

        }
    }
}
