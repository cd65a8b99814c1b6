/*
 * Exposes the inherited TB_Build_Action business methods through ITB_Build_ActionBLL. Each
 * explicit interface member passes its arguments unchanged to the base-class method of the same
 * name and returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_Build_ActionBLL : BLL.TB_Build_ActionBLL, IBLL.ITB_Build_ActionBLL
    {
        #region ITB_Build_ActionBLL 成员

        IList<Model.TB_Build_Action> IBLL.ITB_Build_ActionBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_Build_Action IBLL.ITB_Build_ActionBLL.Add(Model.TB_Build_Action model)
        {
            return Add(model);
        }

        Model.TB_Build_Action IBLL.ITB_Build_ActionBLL.Update(Model.TB_Build_Action model)
        {
            return Update(model);
        }

        void IBLL.ITB_Build_ActionBLL.DeleteById(long id)
        {
            // The simple name DeleteById reaches the base method; this explicit member is callable
            // only through an ITB_Build_ActionBLL reference.
            DeleteById(id);
        }

        Model.TB_Build_Action IBLL.ITB_Build_ActionBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_Build_ActionBLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
