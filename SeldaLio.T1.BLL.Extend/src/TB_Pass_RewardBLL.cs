/*
 * Exposes the inherited TB_Pass_Reward business methods through ITB_Pass_RewardBLL. Each explicit
 * interface member passes its arguments unchanged to the base-class method of the same name and
 * returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_Pass_RewardBLL : BLL.TB_Pass_RewardBLL, IBLL.ITB_Pass_RewardBLL
    {
        #region ITB_Pass_RewardBLL 成员

        IList<Model.TB_Pass_Reward> IBLL.ITB_Pass_RewardBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_Pass_Reward IBLL.ITB_Pass_RewardBLL.Add(Model.TB_Pass_Reward model)
        {
            return Add(model);
        }

        Model.TB_Pass_Reward IBLL.ITB_Pass_RewardBLL.Update(Model.TB_Pass_Reward model)
        {
            return Update(model);
        }

        void IBLL.ITB_Pass_RewardBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_Pass_Reward IBLL.ITB_Pass_RewardBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_Pass_RewardBLL.DeleteByWhere(string strWhere)
        {
            // The condition string goes to the base DeleteByWhere untouched; the simple name
            // cannot resolve to this explicit member.
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
