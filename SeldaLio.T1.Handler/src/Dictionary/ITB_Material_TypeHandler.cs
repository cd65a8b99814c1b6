using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Material_Type业务代码接口
    /// </summary>
    public interface ITB_Material_TypeHandler
    {
        /// <summary>
        /// 取得TB_Material_Type数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Material_Type> GetAllTB_Material_Type();       
    }
}
