/*
 * Exposes the inherited TB_Build_Type business methods through ITB_Build_TypeBLL. Each explicit
 * interface member passes its arguments unchanged to the base-class method of the same name and
 * returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_Build_TypeBLL : BLL.TB_Build_TypeBLL, IBLL.ITB_Build_TypeBLL
    {
        #region ITB_Build_TypeBLL 成员

        IList<Model.TB_Build_Type> IBLL.ITB_Build_TypeBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_Build_Type IBLL.ITB_Build_TypeBLL.Add(Model.TB_Build_Type model)
        {
            return Add(model);
        }

        Model.TB_Build_Type IBLL.ITB_Build_TypeBLL.Update(Model.TB_Build_Type model)
        {
            return Update(model);
        }

        void IBLL.ITB_Build_TypeBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_Build_Type IBLL.ITB_Build_TypeBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_Build_TypeBLL.DeleteByWhere(string strWhere)
        {
            // The condition string goes to the base DeleteByWhere untouched; the simple name
            // cannot resolve to this explicit member.
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
