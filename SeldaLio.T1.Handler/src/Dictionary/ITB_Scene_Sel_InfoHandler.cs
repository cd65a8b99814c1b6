using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Scene_Sel_Info业务代码接口
    /// </summary>
    public interface ITB_Scene_Sel_InfoHandler
    {
        /// <summary>
        /// 取得TB_Scene_Sel_Info数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Scene_Sel_Info> GetAllTB_Scene_Sel_Info();       
    }
}
