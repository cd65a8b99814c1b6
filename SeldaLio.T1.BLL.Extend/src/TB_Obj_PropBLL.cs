/*
 * Binds ITB_Obj_PropBLL to the inherited TB_Obj_Prop business class. Each explicit interface
 * member is a one-line call into the base.
 */
using SeldaLio.T1.Model;
using SeldaLio.T1.IBLL;
using System.Collections.Generic;

namespace SeldaLio.T1.BLL.Extend
{
    public class  TB_Obj_PropBLL: BLL.TB_Obj_PropBLL,ITB_Obj_PropBLL
    {
        public TB_Obj_PropBLL()
            : base()
        {
        }

        /// <summary>
        /// The state and query values go to the base untouched, and the list it builds is returned
        /// as is.
        /// </summary>
        IList<TB_Obj_Prop> ITB_Obj_PropBLL.GetList(string state, string query)
        {
            return base.GetList(state,query);
        }

        TB_Obj_Prop ITB_Obj_PropBLL.Add(TB_Obj_Prop tb_Obj_Prop)
        {
            return base.Add(tb_Obj_Prop);
        }

        TB_Obj_Prop ITB_Obj_PropBLL.Update(TB_Obj_Prop tb_Obj_Prop)
        {
            return base.Update(tb_Obj_Prop);
        }

        /// <summary>
        /// Deletion is done entirely by the base. This member returns nothing, so the caller learns
        /// of a missing Id only if the base throws.
        /// </summary>
        void ITB_Obj_PropBLL.DeleteById(long Id)
        {
            base.DeleteById(Id);
        }

        TB_Obj_Prop ITB_Obj_PropBLL.GetModel(long Id)
        {
            return base.GetModel(Id);
        }

        void ITB_Obj_PropBLL.DeleteByWhere(string strWhere)
        {
            base.DeleteByWhere(strWhere);
        }
    }
}
