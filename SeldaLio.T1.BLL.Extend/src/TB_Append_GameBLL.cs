/*
 * Exposes the inherited TB_Append_Game business methods through ITB_Append_GameBLL. Each explicit
 * interface member passes its arguments unchanged to the base-class method of the same name and
 * returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_Append_GameBLL : BLL.TB_Append_GameBLL, IBLL.ITB_Append_GameBLL
    {
        #region ITB_Append_GameBLL 成员

        IList<Model.TB_Append_Game> IBLL.ITB_Append_GameBLL.GetList(string top, string strwhere)
        {
            // Explicit members can't be called by simple name, so this GetList binds to the
            // inherited base method and does not recurse.
            return GetList(top, strwhere);
        }

        Model.TB_Append_Game IBLL.ITB_Append_GameBLL.Add(Model.TB_Append_Game model)
        {
            return Add(model);
        }

        Model.TB_Append_Game IBLL.ITB_Append_GameBLL.Update(Model.TB_Append_Game model)
        {
            return Update(model);
        }

        void IBLL.ITB_Append_GameBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_Append_Game IBLL.ITB_Append_GameBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_Append_GameBLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
