/*
 * Exposes the inherited TB_Scene_Info business methods through ITB_Scene_InfoBLL. Each explicit
 * interface member passes its arguments unchanged to the base-class method of the same name and
 * returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_Scene_InfoBLL : BLL.TB_Scene_InfoBLL, IBLL.ITB_Scene_InfoBLL
    {
        #region ITB_Scene_InfoBLL 成员

        IList<Model.TB_Scene_Info> IBLL.ITB_Scene_InfoBLL.GetList(string top, string strwhere)
        {
            // Explicit members can't be called by simple name, so this GetList binds to the
            // inherited base method and does not recurse.
            return GetList(top, strwhere);
        }

        Model.TB_Scene_Info IBLL.ITB_Scene_InfoBLL.Add(Model.TB_Scene_Info model)
        {
            return Add(model);
        }

        Model.TB_Scene_Info IBLL.ITB_Scene_InfoBLL.Update(Model.TB_Scene_Info model)
        {
            return Update(model);
        }

        void IBLL.ITB_Scene_InfoBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_Scene_Info IBLL.ITB_Scene_InfoBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_Scene_InfoBLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
