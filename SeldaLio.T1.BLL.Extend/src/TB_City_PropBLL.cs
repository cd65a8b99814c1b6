/*
 * Exposes the inherited TB_City_Prop business methods through ITB_City_PropBLL. Each explicit
 * interface member passes its arguments unchanged to the base-class method of the same name and
 * returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_City_PropBLL : BLL.TB_City_PropBLL, IBLL.ITB_City_PropBLL
    {
        #region ITB_City_PropBLL 成员

        IList<Model.TB_City_Prop> IBLL.ITB_City_PropBLL.GetList(string top, string strwhere)
        {
            // Explicit members can't be called by simple name, so this GetList binds to the
            // inherited base method and does not recurse.
            return GetList(top, strwhere);
        }

        Model.TB_City_Prop IBLL.ITB_City_PropBLL.Add(Model.TB_City_Prop model)
        {
            return Add(model);
        }

        Model.TB_City_Prop IBLL.ITB_City_PropBLL.Update(Model.TB_City_Prop model)
        {
            return Update(model);
        }

        void IBLL.ITB_City_PropBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_City_Prop IBLL.ITB_City_PropBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_City_PropBLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
