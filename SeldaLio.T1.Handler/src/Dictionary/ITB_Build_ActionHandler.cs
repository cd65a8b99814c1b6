using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Build_Action业务代码接口
    /// </summary>
    public interface ITB_Build_ActionHandler
    {
        /// <summary>
        /// 取得TB_Build_Action数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Build_Action> GetAllTB_Build_Action();       
    }
}
