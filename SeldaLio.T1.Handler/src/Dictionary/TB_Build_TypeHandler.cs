/*
 * Returns the TB_Build_Type records by delegating to the tb_build_typeBLL member inherited from
 * HandlerBase.
 */
using SeldaLio.T1.Model;
using System.Collections.Generic;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Build_Type数据字典处理实现
    /// </summary> 
    public class TB_Build_TypeHandler : HandlerBase, ITB_Build_TypeHandler
    {

        /// <summary>
        /// 查询所有TB_Build_Type记录
        /// </summary>
        /// <returns>集合实例</returns>
        public IList<TB_Build_Type> GetAllTB_Build_Type()
        {

            // Forwards the with(nolock) string and an empty condition; the list comes back
            // unchanged.
            return tb_build_typeBLL.GetList("with(nolock)", "");

        }
    }
}
