/*
 * Returns the TB_Scene_Sel_Info records as a list by delegating to the TB_Scene_Sel_InfoBLL
 * property inherited from HandlerBase.
 */
using SeldaLio.T1.Common;
using SeldaLio.T1.Exception;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;
using System.Collections.Generic;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Scene_Sel_Info数据字典处理实现
    /// </summary> 
    public class TB_Scene_Sel_InfoHandler : HandlerBase, ITB_Scene_Sel_InfoHandler
    {

        /// <summary>
        /// 查询所有TB_Scene_Sel_Info记录
        /// </summary>
        /// <returns>集合实例</returns>
        public IList<TB_Scene_Sel_Info> GetAllTB_Scene_Sel_Info()
        {

            // Passes the with(nolock) string and an empty condition straight to GetList and
            // returns its list without further processing.
            return TB_Scene_Sel_InfoBLL.GetList("with(nolock)", "");

        }
    }
}
