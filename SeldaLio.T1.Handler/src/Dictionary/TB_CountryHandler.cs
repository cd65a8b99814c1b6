/*
 * Returns the TB_Country records by delegating to the tb_countryBLL member inherited from
 * HandlerBase.
 */
using SeldaLio.T1.Model;
using System.Collections.Generic;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Country数据字典处理实现
    /// </summary> 
    public class TB_CountryHandler : HandlerBase, ITB_CountryHandler
    {

        /// <summary>
        /// 查询所有TB_Country记录
        /// </summary>
        /// <returns>集合实例</returns>
        public IList<TB_Country> GetAllTB_Country()
        {

            // Forwards the with(nolock) string and an empty condition; the list comes back
            // unchanged.
            return tb_countryBLL.GetList("with(nolock)", "");

        }
    }
}
