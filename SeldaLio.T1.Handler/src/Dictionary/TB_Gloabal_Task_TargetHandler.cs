/*
 * Returns the TB_Gloabal_Task_Target records as a list by delegating to the
 * TB_Gloabal_Task_TargetBLL property inherited from HandlerBase.
 */
using SeldaLio.T1.Common;
using SeldaLio.T1.Exception;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;
using System.Collections.Generic;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Gloabal_Task_Target数据字典处理实现
    /// </summary> 
    public class TB_Gloabal_Task_TargetHandler : HandlerBase, ITB_Gloabal_Task_TargetHandler
    {

        /// <summary>
        /// 查询所有TB_Gloabal_Task_Target记录
        /// </summary>
        /// <returns>集合实例</returns>
        public IList<TB_Gloabal_Task_Target> GetAllTB_Gloabal_Task_Target()
        {

            // Passes the with(nolock) string and an empty condition straight to GetList and
            // returns its list as is.
            return TB_Gloabal_Task_TargetBLL.GetList("with(nolock)", "");

        }
    }
}
