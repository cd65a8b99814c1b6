/*
 * Exposes the inherited TB_Arms_Prod_Rel business methods through ITB_Arms_Prod_RelBLL. Each
 * explicit interface member passes its arguments unchanged to the base-class method of the same
 * name and returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_Arms_Prod_RelBLL : BLL.TB_Arms_Prod_RelBLL, IBLL.ITB_Arms_Prod_RelBLL
    {
        #region ITB_Arms_Prod_RelBLL 成员

        IList<Model.TB_Arms_Prod_Rel> IBLL.ITB_Arms_Prod_RelBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_Arms_Prod_Rel IBLL.ITB_Arms_Prod_RelBLL.Add(Model.TB_Arms_Prod_Rel model)
        {
            // The simple name Add resolves to the public base method, not to this explicit member,
            // so the call forwards once and returns.
            return Add(model);
        }

        Model.TB_Arms_Prod_Rel IBLL.ITB_Arms_Prod_RelBLL.Update(Model.TB_Arms_Prod_Rel model)
        {
            return Update(model);
        }

        void IBLL.ITB_Arms_Prod_RelBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_Arms_Prod_Rel IBLL.ITB_Arms_Prod_RelBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_Arms_Prod_RelBLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
