/*
 * Returns the TB_Build_Tribe records by delegating to the tb_build_tribeBLL member inherited from
 * HandlerBase.
 */
using SeldaLio.T1.Model;
using System.Collections.Generic;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Build_Tribe数据字典处理实现
    /// </summary> 
    public class TB_Build_TribeHandler : HandlerBase, ITB_Build_TribeHandler
    {

        /// <summary>
        /// 查询所有TB_Build_Tribe记录
        /// </summary>
        /// <returns>集合实例</returns>
        public IList<TB_Build_Tribe> GetAllTB_Build_Tribe()
        {

            // Forwards the with(nolock) string and an empty condition; the list comes back
            // unchanged.
            return tb_build_tribeBLL.GetList("with(nolock)", "");

        }
    }
}
