using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Pass业务代码接口
    /// </summary>
    public interface ITB_PassHandler
    {
        /// <summary>
        /// 取得关卡数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Pass> GetAllTB_Pass();
    }
}
