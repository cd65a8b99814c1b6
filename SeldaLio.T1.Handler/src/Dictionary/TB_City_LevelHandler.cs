/*
 * Returns the TB_City_Level records by delegating to the tb_city_levelBLL member inherited from
 * HandlerBase.
 */
using SeldaLio.T1.Model;
using System.Collections.Generic;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_City_Level数据字典处理实现
    /// </summary> 
    public class TB_City_LevelHandler : HandlerBase, ITB_City_LevelHandler
    {

        /// <summary>
        /// 查询所有TB_City_Level记录
        /// </summary>
        /// <returns>集合实例</returns>
        public IList<TB_City_Level> GetAllTB_City_Level()
        {

            // Forwards the with(nolock) string and an empty condition; the list comes back
            // unchanged.
            return tb_city_levelBLL.GetList("with(nolock)", "");

        }
    }
}
