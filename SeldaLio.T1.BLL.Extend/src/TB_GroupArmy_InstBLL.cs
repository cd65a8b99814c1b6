/*
 * Exposes the inherited TB_GroupArmy_Inst business methods through ITB_GroupArmy_InstBLL. Each
 * explicit interface member passes its arguments unchanged to the base-class method of the same
 * name and returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_GroupArmy_InstBLL : BLL.TB_GroupArmy_InstBLL, IBLL.ITB_GroupArmy_InstBLL
    {
        #region ITB_GroupArmy_InstBLL 成员

        IList<Model.TB_GroupArmy_Inst> IBLL.ITB_GroupArmy_InstBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_GroupArmy_Inst IBLL.ITB_GroupArmy_InstBLL.Add(Model.TB_GroupArmy_Inst model)
        {
            return Add(model);
        }

        Model.TB_GroupArmy_Inst IBLL.ITB_GroupArmy_InstBLL.Update(Model.TB_GroupArmy_Inst model)
        {
            // The unqualified Update binds to the inherited base method, because explicit members
            // are reachable only through the interface, so no recursion occurs.
            return Update(model);
        }

        void IBLL.ITB_GroupArmy_InstBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_GroupArmy_Inst IBLL.ITB_GroupArmy_InstBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_GroupArmy_InstBLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
