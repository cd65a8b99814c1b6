/*
 * Exposes the inherited TB_Obj_Sort business methods through ITB_Obj_SortBLL. Each explicit
 * interface member passes its arguments unchanged to the base-class method of the same name and
 * returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_Obj_SortBLL : BLL.TB_Obj_SortBLL, IBLL.ITB_Obj_SortBLL
    {
        #region ITB_Obj_SortBLL 成员

        IList<Model.TB_Obj_Sort> IBLL.ITB_Obj_SortBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_Obj_Sort IBLL.ITB_Obj_SortBLL.Add(Model.TB_Obj_Sort model)
        {
            return Add(model);
        }

        Model.TB_Obj_Sort IBLL.ITB_Obj_SortBLL.Update(Model.TB_Obj_Sort model)
        {
            // The unqualified Update binds to the inherited base method, since explicit members
            // are reachable only through the interface.
            return Update(model);
        }

        void IBLL.ITB_Obj_SortBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_Obj_Sort IBLL.ITB_Obj_SortBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_Obj_SortBLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
