/*
 * Exposes the inherited TB_Obj_Level business methods through ITB_Obj_LevelBLL. Each explicit
 * interface member passes its arguments unchanged to the base-class method of the same name and
 * returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_Obj_LevelBLL : BLL.TB_Obj_LevelBLL, IBLL.ITB_Obj_LevelBLL
    {
        #region ITB_Obj_LevelBLL 成员

        IList<Model.TB_Obj_Level> IBLL.ITB_Obj_LevelBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_Obj_Level IBLL.ITB_Obj_LevelBLL.Add(Model.TB_Obj_Level model)
        {
            // The simple name Add resolves to the public base method, not to this explicit member,
            // so the call forwards once.
            return Add(model);
        }

        Model.TB_Obj_Level IBLL.ITB_Obj_LevelBLL.Update(Model.TB_Obj_Level model)
        {
            return Update(model);
        }

        void IBLL.ITB_Obj_LevelBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_Obj_Level IBLL.ITB_Obj_LevelBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_Obj_LevelBLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
