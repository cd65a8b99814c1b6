/*
 * Defines the handler contract for TB_Append_Game records edited through MVC form posts.
 * Implementers hold four settable BLL dependencies: games, scene info, scene selection info and
 * game references. They expose add and edit operations.
 */
using System.Web.Mvc;
using SeldaLio.T1.Model;
using SeldaLio.T1.Common;
using SeldaLio.T1.IBLL;

namespace SeldaLio.T1.Handler
{
    /// <summary>
    /// TB_Append_Game业务处理接口
    /// </summary>
    public interface ITB_Append_GameHandler
    {
        /// <summary>
        /// 设置关卡BLL层接口
        /// </summary>
        ITB_Append_GameBLL TB_Append_GameBLL { get; set; }
        /// <summary>
        /// TB_Scene_InfoBLL
        /// </summary>
        ITB_Scene_InfoBLL TB_Scene_InfoBLL { get; set; }
        /// <summary>
        /// TB_Scene_Sel_InfoBLL
        /// </summary>
        ITB_Scene_Sel_InfoBLL TB_Scene_Sel_InfoBLL { get; set; }
        /// <summary>
        /// 设置关卡引用关系BLL层接口
        /// </summary>
        ITB_Append_Game_ReferencesBLL TB_Append_Game_ReferencesBLL { get; set; }
        /// <summary>
        /// Add and edit both take the raw posted FormCollection, so reading and checking fields is
        /// left to the implementer, and this contract does not define what the returned int means.
        /// </summary>
        int AddAppend(FormCollection form);
        int EditAppend(FormCollection form);
    }
}
