using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_PassMaterial业务代码接口
    /// </summary>
    public interface ITB_Pass_MaterialHandler
    {
        /// <summary>
        /// 取得TB_PassMaterial数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Pass_Material> GetAllTB_Pass_Material();
    }
}
