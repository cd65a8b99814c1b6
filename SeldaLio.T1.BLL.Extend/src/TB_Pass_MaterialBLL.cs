/*
 * Supplies ITB_Pass_MaterialBLL on top of the inherited TB_Pass_Material business class. The six
 * interface members forward list, add, update, fetch and delete calls to the base with the same
 * arguments.
 */
using SeldaLio.T1.Model;
using SeldaLio.T1.IBLL;
using System.Collections.Generic;

namespace SeldaLio.T1.BLL.Extend
{
    public class  TB_Pass_MaterialBLL: BLL.TB_Pass_MaterialBLL,ITB_Pass_MaterialBLL
    {
        public TB_Pass_MaterialBLL()
            : base()
        {
        }

        IList<TB_Pass_Material> ITB_Pass_MaterialBLL.GetList(string state, string query)
        {
            return base.GetList(state,query);
        }

        /// <summary>
        /// Adds no validation, so the given object reaches the base Add as it is.
        /// </summary>
        TB_Pass_Material ITB_Pass_MaterialBLL.Add(TB_Pass_Material tB_Pass_Material)
        {
            return base.Add(tB_Pass_Material);
        }

        TB_Pass_Material ITB_Pass_MaterialBLL.Update(TB_Pass_Material tB_Pass_Material)
        {
            return base.Update(tB_Pass_Material);
        }

        void ITB_Pass_MaterialBLL.DeleteById(long Id)
        {
            base.DeleteById(Id);
        }

        /// <summary>
        /// The lookup is the base GetModel, and its result, including any null, is returned
        /// directly.
        /// </summary>
        TB_Pass_Material ITB_Pass_MaterialBLL.GetModel(long Id)
        {
            return base.GetModel(Id);
        }

        void ITB_Pass_MaterialBLL.DeleteByWhere(string strWhere)
        {
            base.DeleteByWhere(strWhere);
        }
    }
}
