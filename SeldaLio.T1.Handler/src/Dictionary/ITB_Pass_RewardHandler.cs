using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Pass_Reward业务代码接口
    /// </summary>
    public interface ITB_Pass_RewardHandler
    {
        /// <summary>
        /// 取得TB_Pass_Reward数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Pass_Reward> GetAllTB_Pass_Reward();       
    }
}
