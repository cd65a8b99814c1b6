/*
 * Exposes the inherited TB_Army_Country business methods through ITB_Army_CountryBLL. Each
 * explicit interface member passes its arguments unchanged to the base-class method of the same
 * name and returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_Army_CountryBLL : BLL.TB_Army_CountryBLL, IBLL.ITB_Army_CountryBLL
    {
        #region ITB_Army_CountryBLL 成员

        IList<Model.TB_Army_Country> IBLL.ITB_Army_CountryBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_Army_Country IBLL.ITB_Army_CountryBLL.Add(Model.TB_Army_Country model)
        {
            return Add(model);
        }

        Model.TB_Army_Country IBLL.ITB_Army_CountryBLL.Update(Model.TB_Army_Country model)
        {
            // The unqualified Update binds to the inherited base method, because explicit members
            // are reachable only through the interface, so no recursion occurs.
            return Update(model);
        }

        void IBLL.ITB_Army_CountryBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_Army_Country IBLL.ITB_Army_CountryBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_Army_CountryBLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
