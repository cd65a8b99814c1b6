/*
 * Returns the TB_Res records as a list by delegating to the tb_resBLL member inherited from
 * HandlerBase.
 */
using SeldaLio.T1.Common;
using SeldaLio.T1.Handler;
using SeldaLio.T1.Exception;
using SeldaLio.T1.Model;
using System.Collections.Generic;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Res数据字典处理实现
    /// </summary> 
    public class TB_ResHandler : HandlerBase, ITB_ResHandler
    {

        /// <summary>
        /// 查询所有TB_Res记录
        /// </summary>
        /// <returns>集合实例</returns>
        public IList<TB_Res> GetAllTB_Res()
        {

            // Forwards the with(nolock) string and an empty condition to GetList; its list comes
            // back unchanged.
            return tb_resBLL.GetList("with(nolock)", "");

        }
    }
}
