/*
 * Returns the TB_Material_Type records as a list by delegating to the TB_Material_TypeBLL property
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
    /// TB_Material_Type数据字典处理实现
    /// </summary> 
    public class TB_Material_TypeHandler : HandlerBase, ITB_Material_TypeHandler
    {

        /// <summary>
        /// 查询所有TB_Material_Type记录
        /// </summary>
        /// <returns>集合实例</returns>
        public IList<TB_Material_Type> GetAllTB_Material_Type()
        {

            // Passes the with(nolock) string and an empty condition straight to GetList and
            // returns its list without further processing.
            return TB_Material_TypeBLL.GetList("with(nolock)", "");

        }
    }
}
