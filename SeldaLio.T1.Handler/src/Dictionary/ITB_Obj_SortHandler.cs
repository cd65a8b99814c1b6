using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Obj_Sort业务代码接口
    /// </summary>
    public interface ITB_Obj_SortHandler
    {
        /// <summary>
        /// 取得TB_Obj_Sort数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Obj_Sort> GetAllTB_Obj_Sort();       
    }
}
