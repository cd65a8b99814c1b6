/*
 * Returns the TB_Pass_Material records as a list by delegating to the TB_Pass_MaterialBLL property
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
    /// TB_Pass_Material数据字典处理实现
    /// </summary> 
    public class TB_Pass_MaterialHandler : HandlerBase, ITB_Pass_MaterialHandler
    {

        /// <summary>
        /// 查询所有TB_Pass_Material记录
        /// </summary>
        /// <returns>集合实例</returns>
        public IList<TB_Pass_Material> GetAllTB_Pass_Material()
        {

            // Passes the with(nolock) string and an empty condition straight to GetList and
            // returns its list without further processing.
            return TB_Pass_MaterialBLL.GetList("with(nolock)", "");

        }
    }
}
