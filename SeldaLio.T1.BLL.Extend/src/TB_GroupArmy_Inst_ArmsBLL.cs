/*
 * Exposes the inherited TB_GroupArmy_Inst_Arms business methods through
 * ITB_GroupArmy_Inst_ArmsBLL. Each explicit interface member passes its arguments unchanged to the
 * base-class method of the same name and returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_GroupArmy_Inst_ArmsBLL : BLL.TB_GroupArmy_Inst_ArmsBLL, IBLL.ITB_GroupArmy_Inst_ArmsBLL
    {
        #region ITB_GroupArmy_Inst_ArmsBLL 成员

        IList<Model.TB_GroupArmy_Inst_Arms> IBLL.ITB_GroupArmy_Inst_ArmsBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_GroupArmy_Inst_Arms IBLL.ITB_GroupArmy_Inst_ArmsBLL.Add(Model.TB_GroupArmy_Inst_Arms model)
        {
            return Add(model);
        }

        Model.TB_GroupArmy_Inst_Arms IBLL.ITB_GroupArmy_Inst_ArmsBLL.Update(Model.TB_GroupArmy_Inst_Arms model)
        {
            return Update(model);
        }

        void IBLL.ITB_GroupArmy_Inst_ArmsBLL.DeleteById(long id)
        {
            // The simple name DeleteById reaches the base method; this explicit member is callable
            // only through an ITB_GroupArmy_Inst_ArmsBLL reference, so it never calls itself.
            DeleteById(id);
        }

        Model.TB_GroupArmy_Inst_Arms IBLL.ITB_GroupArmy_Inst_ArmsBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_GroupArmy_Inst_ArmsBLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
