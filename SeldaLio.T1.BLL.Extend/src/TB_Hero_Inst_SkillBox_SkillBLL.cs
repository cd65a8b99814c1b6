/*
 * Exposes the inherited TB_Hero_Inst_SkillBox_Skill business methods through
 * ITB_Hero_Inst_SkillBox_SkillBLL. Each explicit interface member passes its arguments unchanged
 * to the base-class method of the same name and returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_Hero_Inst_SkillBox_SkillBLL : BLL.TB_Hero_Inst_SkillBox_SkillBLL, IBLL.ITB_Hero_Inst_SkillBox_SkillBLL
    {
        #region ITB_Hero_Inst_SkillBox_SkillBLL 成员

        IList<Model.TB_Hero_Inst_SkillBox_Skill> IBLL.ITB_Hero_Inst_SkillBox_SkillBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_Hero_Inst_SkillBox_Skill IBLL.ITB_Hero_Inst_SkillBox_SkillBLL.Add(Model.TB_Hero_Inst_SkillBox_Skill model)
        {
            return Add(model);
        }

        Model.TB_Hero_Inst_SkillBox_Skill IBLL.ITB_Hero_Inst_SkillBox_SkillBLL.Update(Model.TB_Hero_Inst_SkillBox_Skill model)
        {
            return Update(model);
        }

        void IBLL.ITB_Hero_Inst_SkillBox_SkillBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_Hero_Inst_SkillBox_Skill IBLL.ITB_Hero_Inst_SkillBox_SkillBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_Hero_Inst_SkillBox_SkillBLL.DeleteByWhere(string strWhere)
        {
            // The condition string goes to the base DeleteByWhere untouched; the simple name
            // cannot resolve to this explicit member, so the call does not recurse and returns
            // once the base method finishes.
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
