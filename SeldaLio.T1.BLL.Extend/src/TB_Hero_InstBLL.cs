/*
 * Exposes the inherited TB_Hero_Inst business methods through ITB_Hero_InstBLL. Each explicit
 * interface member passes its arguments unchanged to the base-class method of the same name and
 * returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_Hero_InstBLL : BLL.TB_Hero_InstBLL, IBLL.ITB_Hero_InstBLL
    {
        #region ITB_Hero_InstBLL 成员

        IList<Model.TB_Hero_Inst> IBLL.ITB_Hero_InstBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_Hero_Inst IBLL.ITB_Hero_InstBLL.Add(Model.TB_Hero_Inst model)
        {
            return Add(model);
        }

        Model.TB_Hero_Inst IBLL.ITB_Hero_InstBLL.Update(Model.TB_Hero_Inst model)
        {
            return Update(model);
        }

        void IBLL.ITB_Hero_InstBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_Hero_Inst IBLL.ITB_Hero_InstBLL.GetModel(long id)
        {
            // GetModel here binds to the inherited base method, since explicit members can't be
            // called by simple name.
            return GetModel(id);
        }

        void IBLL.ITB_Hero_InstBLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
