using System.Collections.Generic;
using SeldaLio.T1.Model;
using System.Collections;

namespace SeldaLio.T1.Handler.Build
{
    /// <summary>
    /// Handler接口
    /// </summary>
    public interface IBuildHandler
    {
        /// <summary>
        /// 新建建筑物
        /// </summary>
        TB_User_City_Buld_Inst CreateBuild(long cityId, long buildTypeId,double x, double y);

        /// <summary>
        /// 取得主城
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        TB_User_City GetMainCity(long uid);

        /// <summary>
        /// 取得可创建建筑物
        /// </summary>
        /// <returns></returns>
        IList<TB_Build_Type> GetAbleBuild(long uid);

        /// <summary>
        /// 返回指定城市建筑列表
        /// </summary>
        /// <param name="cityId"></param>
        /// <returns></returns>
        IList<TB_User_City_Buld_Inst> GetCityBuildList(long cityId);
    }
}
