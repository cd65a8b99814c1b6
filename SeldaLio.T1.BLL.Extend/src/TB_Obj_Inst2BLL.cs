/*
 * Exposes the inherited TB_Obj_Inst2 business methods through ITB_Obj_Inst2BLL. Each explicit
 * interface member passes its arguments unchanged to the base-class method of the same name and
 * returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_Obj_Inst2BLL : BLL.TB_Obj_Inst2BLL, IBLL.ITB_Obj_Inst2BLL
    {
        #region ITB_Obj_Inst2BLL 成员

        IList<Model.TB_Obj_Inst2> IBLL.ITB_Obj_Inst2BLL.GetList(string top, string strwhere)
        {
            // Explicit members can't be called by simple name, so this GetList binds to the
            // inherited base method and does not recurse.
            return GetList(top, strwhere);
        }

        Model.TB_Obj_Inst2 IBLL.ITB_Obj_Inst2BLL.Add(Model.TB_Obj_Inst2 model)
        {
            return Add(model);
        }

        Model.TB_Obj_Inst2 IBLL.ITB_Obj_Inst2BLL.Update(Model.TB_Obj_Inst2 model)
        {
            return Update(model);
        }

        void IBLL.ITB_Obj_Inst2BLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_Obj_Inst2 IBLL.ITB_Obj_Inst2BLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_Obj_Inst2BLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
