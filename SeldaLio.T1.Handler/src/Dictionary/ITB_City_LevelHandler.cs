using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_City_Level业务代码接口
    /// </summary>
    public interface ITB_City_LevelHandler
    {
        /// <summary>
        /// 取得TB_City_Level数据
        /// </summary>
        /// <returns></returns>
        IList<TB_City_Level> GetAllTB_City_Level();       
    }
}
