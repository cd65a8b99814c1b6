using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Build_Upgrade_Condition业务代码接口
    /// </summary>
    public interface ITB_Build_Upgrade_ConditionHandler
    {
        /// <summary>
        /// 取得TB_Build_Upgrade_Condition数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Build_Upgrade_Condition> GetAllTB_Build_Upgrade_Condition();       
    }
}
