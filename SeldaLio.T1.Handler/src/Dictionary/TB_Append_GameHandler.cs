/*
 * Returns the TB_Append_Game records as a list by delegating to the TB_Append_GameBLL property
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
    /// TB_Append_Game数据字典处理实现
    /// </summary> 
    public class TB_Append_GameHandler : HandlerBase, ITB_Append_GameHandler
    {

        /// <summary>
        /// 查询所有TB_Append_Game记录
        /// </summary>
        /// <returns>集合实例</returns>
        public IList<TB_Append_Game> GetAllTB_Append_Game()
        {

            // Passes the with(nolock) string and an empty condition through unchanged; no
            // filtering happens here.
            return TB_Append_GameBLL.GetList("with(nolock)", "");

        }
    }
}
