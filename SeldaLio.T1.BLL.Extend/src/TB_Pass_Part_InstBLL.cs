/*
 * Exposes the inherited TB_Pass_Part_Inst business methods through ITB_Pass_Part_InstBLL. Each
 * explicit interface member passes its arguments unchanged to the base-class method of the same
 * name and returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_Pass_Part_InstBLL : BLL.TB_Pass_Part_InstBLL, IBLL.ITB_Pass_Part_InstBLL
    {
        #region ITB_Pass_Part_InstBLL 成员

        IList<Model.TB_Pass_Part_Inst> IBLL.ITB_Pass_Part_InstBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_Pass_Part_Inst IBLL.ITB_Pass_Part_InstBLL.Add(Model.TB_Pass_Part_Inst model)
        {
            return Add(model);
        }

        Model.TB_Pass_Part_Inst IBLL.ITB_Pass_Part_InstBLL.Update(Model.TB_Pass_Part_Inst model)
        {
            return Update(model);
        }

        void IBLL.ITB_Pass_Part_InstBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_Pass_Part_Inst IBLL.ITB_Pass_Part_InstBLL.GetModel(long id)
        {
            // GetModel here binds to the inherited base method, since explicit members can't be
            // called by simple name, so it does not recurse.
            return GetModel(id);
        }

        void IBLL.ITB_Pass_Part_InstBLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
