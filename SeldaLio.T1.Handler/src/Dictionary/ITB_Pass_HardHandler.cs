using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_PassHard业务代码接口
    /// </summary>
    public interface ITB_Pass_HardHandler
    {
        /// <summary>
        /// 取得TB_PassHard数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Pass_Hard> GetAllTB_Pass_Hard();
    }
}
