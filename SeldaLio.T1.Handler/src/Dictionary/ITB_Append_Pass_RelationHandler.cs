using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Append_Pass_Relation业务代码接口
    /// </summary>
    public interface ITB_Append_Pass_RelationHandler
    {
        /// <summary>
        /// 取得关卡关系数据
        /// </summary>
        /// <returns></returns>
        IList<TB_Append_Pass_Relation> GetAllTB_Append_Pass_Relation();
    }
}
