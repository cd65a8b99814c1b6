/*
 * Exposes the inherited TB_War_Pass_Record business methods through ITB_War_Pass_RecordBLL. Each
 * explicit interface member passes its arguments unchanged to the base-class method of the same
 * name and returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_War_Pass_RecordBLL : BLL.TB_War_Pass_RecordBLL, IBLL.ITB_War_Pass_RecordBLL
    {
        #region ITB_War_Pass_RecordBLL 成员

        IList<Model.TB_War_Pass_Record> IBLL.ITB_War_Pass_RecordBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_War_Pass_Record IBLL.ITB_War_Pass_RecordBLL.Add(Model.TB_War_Pass_Record model)
        {
            return Add(model);
        }

        Model.TB_War_Pass_Record IBLL.ITB_War_Pass_RecordBLL.Update(Model.TB_War_Pass_Record model)
        {
            return Update(model);
        }

        void IBLL.ITB_War_Pass_RecordBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_War_Pass_Record IBLL.ITB_War_Pass_RecordBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_War_Pass_RecordBLL.DeleteByWhere(string strWhere)
        {
            // The simple name DeleteByWhere reaches the base method; this explicit member is
            // callable only through an ITB_War_Pass_RecordBLL reference, so it never calls itself.
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
