/*
 * Exposes the inherited TB_User_Arms_Prop_Inst business methods through
 * ITB_User_Arms_Prop_InstBLL. Each explicit interface member passes its arguments unchanged to the
 * base-class method of the same name and returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_User_Arms_Prop_InstBLL : BLL.TB_User_Arms_Prop_InstBLL, IBLL.ITB_User_Arms_Prop_InstBLL
    {
        #region ITB_User_Arms_Prop_InstBLL 成员

        IList<Model.TB_User_Arms_Prop_Inst> IBLL.ITB_User_Arms_Prop_InstBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_User_Arms_Prop_Inst IBLL.ITB_User_Arms_Prop_InstBLL.Add(Model.TB_User_Arms_Prop_Inst model)
        {
            // The simple name Add resolves to the public base method, not to this explicit member,
            // so the call forwards once and returns the base result.
            return Add(model);
        }

        Model.TB_User_Arms_Prop_Inst IBLL.ITB_User_Arms_Prop_InstBLL.Update(Model.TB_User_Arms_Prop_Inst model)
        {
            return Update(model);
        }

        void IBLL.ITB_User_Arms_Prop_InstBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_User_Arms_Prop_Inst IBLL.ITB_User_Arms_Prop_InstBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_User_Arms_Prop_InstBLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
