/*
 * Returns the TB_Pass_Part records as a list by delegating to the TB_Pass_PartBLL property
 * inherited from HandlerBase.
 */
using SeldaLio.T1.Common;
using SeldaLio.T1.Exception;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;
using System.Collections.Generic;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Pass_Part数据字典处理实现
    /// </summary> 
    public class TB_Pass_PartHandler : HandlerBase, ITB_Pass_PartHandler
    {

        /// <summary>
        /// 查询所有TB_Pass_Part记录
        /// </summary>
        /// <returns>集合实例</returns>
        public IList<TB_Pass_Part> GetAllTB_Pass_Part()
        {

            // Passes the with(nolock) string and an empty condition straight to GetList and
            // returns its list as is.
            return TB_Pass_PartBLL.GetList("with(nolock)", "");

        }
    }
}
