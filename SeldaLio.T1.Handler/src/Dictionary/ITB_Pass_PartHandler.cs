using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Pass_Part业务代码接口
    /// </summary>
    public interface ITB_Pass_PartHandler
    {
        /// <summary>
        /// 取得TB_Pass_Part数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Pass_Part> GetAllTB_Pass_Part();       
    }
}
