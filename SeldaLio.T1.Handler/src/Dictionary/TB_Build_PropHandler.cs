/*
 * Returns every TB_Build_Prop row through tb_build_propBLL, which is inherited from HandlerBase,
 * as a list.
 */
using System.Collections.Generic;

using SeldaLio.T1.Common;
using SeldaLio.T1.Exception;
using SeldaLio.T1.Model;
 


namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// 描述：建筑属性表  业务服务处理类
    /// </summary>
    public   class TB_Build_PropHandler : HandlerBase, ITB_Build_PropHandler
    {


        /// <summary>
        /// 获取全部建筑属性表
        /// </summary>
        /// <returns>建筑属性表实体</returns>
        public IList<TB_Build_Prop> GetAllTB_Build_Prop()
        {
            // The with(nolock) SQL Server table hint reads without shared locks, so rows still
            // being written may appear.
            return tb_build_propBLL.GetList("with(nolock)", "");
        }




    }

}
