/*
 * Returns the TB_Append_Pass_Relation records as a list by delegating to the
 * TB_Append_Pass_RelationBLL property inherited from HandlerBase.
 */
using SeldaLio.T1.Common;
using SeldaLio.T1.Exception;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;
using System.Collections.Generic;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Append_Pass_Relation数据字典处理实现
    /// </summary> 
    public class TB_Append_Pass_RelationHandler : HandlerBase, ITB_Append_Pass_RelationHandler
    {

        /// <summary>
        /// 查询所有TB_Append_Pass_Relation记录
        /// </summary>
        /// <returns>集合实例</returns>
        public IList<TB_Append_Pass_Relation> GetAllTB_Append_Pass_Relation()
        {

            // Passes the with(nolock) string and an empty condition straight to GetList and
            // returns its list without any further processing.
            return TB_Append_Pass_RelationBLL.GetList("with(nolock)", "");

        }
    }
}
