/*
 * Returns every TB_Build_Action row through tb_build_actionBLL, which is inherited from
 * HandlerBase, as a list.
 */
using System.Collections.Generic;

using SeldaLio.T1.Common;
using SeldaLio.T1.Exception;
using SeldaLio.T1.Model;
 


namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// 描述：建筑技能表  业务服务处理类
    /// </summary>
    public   class TB_Build_ActionHandler : HandlerBase, ITB_Build_ActionHandler
    {


        /// <summary>
        /// 获取全部建筑技能表
        /// </summary>
        /// <returns>建筑技能表实体</returns>
        public IList<TB_Build_Action> GetAllTB_Build_Action()
        {
            // The with(nolock) SQL Server table hint reads without shared locks, so rows still
            // being written may appear.
            return tb_build_actionBLL.GetList("with(nolock)", "");
        }


    }

}
