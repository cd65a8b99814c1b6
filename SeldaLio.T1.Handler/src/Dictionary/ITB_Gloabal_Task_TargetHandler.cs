using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Gloabal_Task_Target业务代码接口
    /// </summary>
    public interface ITB_Gloabal_Task_TargetHandler
    {
        /// <summary>
        /// 取得TB_Gloabal_Task_Target数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Gloabal_Task_Target> GetAllTB_Gloabal_Task_Target();       
    }
}
