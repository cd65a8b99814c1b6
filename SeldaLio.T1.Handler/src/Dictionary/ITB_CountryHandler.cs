using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Country业务代码接口
    /// </summary>
    public interface ITB_CountryHandler
    {
        /// <summary>
        /// 取得TB_Country数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Country> GetAllTB_Country();       
    }
}
