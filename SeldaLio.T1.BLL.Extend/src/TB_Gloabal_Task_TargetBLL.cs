/*
 * Exposes the inherited TB_Gloabal_Task_Target business methods through
 * ITB_Gloabal_Task_TargetBLL. Each explicit interface member passes its arguments unchanged to the
 * base-class method of the same name and returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_Gloabal_Task_TargetBLL : BLL.TB_Gloabal_Task_TargetBLL, IBLL.ITB_Gloabal_Task_TargetBLL
    {
        #region ITB_Gloabal_Task_TargetBLL 成员

        IList<Model.TB_Gloabal_Task_Target> IBLL.ITB_Gloabal_Task_TargetBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_Gloabal_Task_Target IBLL.ITB_Gloabal_Task_TargetBLL.Add(Model.TB_Gloabal_Task_Target model)
        {
            // The simple name Add resolves to the public base method, not to this explicit member,
            // so the call forwards once and returns what the base returns.
            return Add(model);
        }

        Model.TB_Gloabal_Task_Target IBLL.ITB_Gloabal_Task_TargetBLL.Update(Model.TB_Gloabal_Task_Target model)
        {
            return Update(model);
        }

        void IBLL.ITB_Gloabal_Task_TargetBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_Gloabal_Task_Target IBLL.ITB_Gloabal_Task_TargetBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_Gloabal_Task_TargetBLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
