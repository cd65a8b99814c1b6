/*
 * Exposes the inherited TB_Obj_Upgrade_Condition business methods through
 * ITB_Obj_Upgrade_ConditionBLL. Each explicit interface member passes its arguments unchanged to
 * the base-class method of the same name and returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_Obj_Upgrade_ConditionBLL : BLL.TB_Obj_Upgrade_ConditionBLL, IBLL.ITB_Obj_Upgrade_ConditionBLL
    {
        #region ITB_Obj_Upgrade_ConditionBLL 成员

        IList<Model.TB_Obj_Upgrade_Condition> IBLL.ITB_Obj_Upgrade_ConditionBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_Obj_Upgrade_Condition IBLL.ITB_Obj_Upgrade_ConditionBLL.Add(Model.TB_Obj_Upgrade_Condition model)
        {
            return Add(model);
        }

        Model.TB_Obj_Upgrade_Condition IBLL.ITB_Obj_Upgrade_ConditionBLL.Update(Model.TB_Obj_Upgrade_Condition model)
        {
            return Update(model);
        }

        void IBLL.ITB_Obj_Upgrade_ConditionBLL.DeleteById(long id)
        {
            // The simple name DeleteById reaches the base method; this explicit member is callable
            // only through an ITB_Obj_Upgrade_ConditionBLL reference, so it never calls itself.
            DeleteById(id);
        }

        Model.TB_Obj_Upgrade_Condition IBLL.ITB_Obj_Upgrade_ConditionBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_Obj_Upgrade_ConditionBLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
