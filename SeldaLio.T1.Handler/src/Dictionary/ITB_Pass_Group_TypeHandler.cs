using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Pass_Group_Type业务代码接口
    /// </summary>
    public interface ITB_Pass_Group_TypeHandler
    {
        /// <summary>
        /// 取得TB_Pass_Group_Type数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Pass_Group_Type> GetAllTB_Pass_Group_Type();       
    }
}
