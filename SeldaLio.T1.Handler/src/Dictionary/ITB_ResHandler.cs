using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Res业务代码接口
    /// </summary>
    public interface ITB_ResHandler
    {
        /// <summary>
        /// 取得TB_Res数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Res> GetAllTB_Res();       
    }
}
