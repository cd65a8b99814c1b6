/*
 * Returns the TB_City_Prop records by delegating to the tb_city_propBLL member inherited from
 * HandlerBase.
 */
using SeldaLio.T1.Model;
using System.Collections.Generic;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_City_Prop数据字典处理实现
    /// </summary> 
    public class TB_City_PropHandler : HandlerBase, ITB_City_PropHandler
    {

        /// <summary>
        /// 查询所有TB_City_Prop记录
        /// </summary>
        /// <returns>集合实例</returns>
        public IList<TB_City_Prop> GetAllTB_City_Prop()
        {

            // Forwards the with(nolock) string and an empty condition; the list comes back
            // unchanged.
            return tb_city_propBLL.GetList("with(nolock)", "");

        }
    }
}
