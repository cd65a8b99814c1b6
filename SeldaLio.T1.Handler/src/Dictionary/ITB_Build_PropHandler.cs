using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Build_Prop业务代码接口
    /// </summary>
    public interface ITB_Build_PropHandler
    {
        /// <summary>
        /// 取得TB_Build_Prop数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Build_Prop> GetAllTB_Build_Prop();       
    }
}
