using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Material业务代码接口
    /// </summary>
    public interface ITB_MaterialHandler
    {
        /// <summary>
        /// 取得TB_Material数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Material> GetAllTB_Material();       
    }
}
