/*
 * Exposes the inherited TB_Build_Infl business methods through ITB_Build_InflBLL. Each explicit
 * interface member passes its arguments unchanged to the base-class method of the same name and
 * returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_Build_InflBLL : BLL.TB_Build_InflBLL, IBLL.ITB_Build_InflBLL
    {
        #region ITB_Build_InflBLL 成员

        IList<Model.TB_Build_Infl> IBLL.ITB_Build_InflBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_Build_Infl IBLL.ITB_Build_InflBLL.Add(Model.TB_Build_Infl model)
        {
            return Add(model);
        }

        Model.TB_Build_Infl IBLL.ITB_Build_InflBLL.Update(Model.TB_Build_Infl model)
        {
            return Update(model);
        }

        void IBLL.ITB_Build_InflBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_Build_Infl IBLL.ITB_Build_InflBLL.GetModel(long id)
        {
            // GetModel here binds to the inherited base method, since explicit members can't be
            // called by simple name, so it does not recurse.
            return GetModel(id);
        }

        void IBLL.ITB_Build_InflBLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
