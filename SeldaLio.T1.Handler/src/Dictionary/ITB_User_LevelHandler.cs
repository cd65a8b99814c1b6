using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_User_Level业务代码接口
    /// </summary>
    public interface ITB_User_LevelHandler
    {
        /// <summary>
        /// 取得TB_User_Level数据
        /// </summary>
        /// <returns></returns>
        IList<TB_User_Level> GetAllTB_User_Level();       
    }
}
