/*
 * Returns all TB_Build_Level rows by passing straight through to tb_build_levelBLL, which comes
 * from HandlerBase since this class declares no fields.
 */
using System.Collections.Generic;
using SeldaLio.T1.Model;
using SeldaLio.T1.Common;

namespace SeldaLio.T1.Handler.Dictionary
{
    /// <summary>
    /// TB_Build_Level业务层操作代码
    /// </summary>
    public class TB_Build_LevelHandler : HandlerBase, ITB_Build_LevelHandler
    {
        #region ITB_Build_LevelHandler 成员

        public IList<Model.TB_Build_Level> GetAllTB_Build_Level()
        {
            return tb_build_levelBLL.GetList("with(nolock)", "");
        }

        #endregion
    }
}
