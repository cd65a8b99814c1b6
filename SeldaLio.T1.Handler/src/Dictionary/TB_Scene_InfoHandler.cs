/*
 * Returns every TB_Scene_Info row through TB_Scene_InfoBLL, which is inherited from HandlerBase,
 * as a list.
 */
using System.Collections.Generic;

using SeldaLio.T1.Common;
using SeldaLio.T1.Exception;
using SeldaLio.T1.Model;
 


namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// 描述：场景信息  业务服务处理类
    /// </summary>
    public   class TB_Scene_InfoHandler : HandlerBase, ITB_Scene_InfoHandler
    {


        /// <summary>
        /// 获取全部场景信息
        /// </summary>
        /// <returns>场景信息实体</returns>
        public IList<TB_Scene_Info> GetAllTB_Scene_Info()
        {
            // The with(nolock) SQL Server table hint reads without shared locks, so rows still
            // being written may appear.
            return TB_Scene_InfoBLL.GetList("with(nolock)", "");
        }



    }

}
