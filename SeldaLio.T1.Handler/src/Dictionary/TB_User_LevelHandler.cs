/*
 * Returns the TB_User_Level records by delegating to the tb_user_levelBLL member inherited from
 * HandlerBase.
 */
using SeldaLio.T1.Model;
using System.Collections.Generic;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_User_Level数据字典处理实现
    /// </summary> 
    public class TB_User_LevelHandler : HandlerBase, ITB_User_LevelHandler
    {

        /// <summary>
        /// 查询所有TB_User_Level记录
        /// </summary>
        /// <returns>集合实例</returns>
        public IList<TB_User_Level> GetAllTB_User_Level()
        {

            // Forwards the with(nolock) string and an empty condition; the list comes back
            // unchanged.
            return tb_user_levelBLL.GetList("with(nolock)", "");

        }
    }
}
