/*
 * Makes the inherited TB_User_Army_Inst business class usable as ITB_User_Army_InstBLL. Its
 * explicit members forward each call to the base method and return that result.
 */
using SeldaLio.T1.Model;
using SeldaLio.T1.IBLL;
using System.Collections.Generic;

namespace SeldaLio.T1.BLL.Extend
{
    public class  TB_User_Army_InstBLL: BLL.TB_User_Army_InstBLL,ITB_User_Army_InstBLL
    {
        public TB_User_Army_InstBLL()
            : base()
        {
        }

        IList<TB_User_Army_Inst> ITB_User_Army_InstBLL.GetList(string state, string query)
        {
            return base.GetList(state,query);
        }

        TB_User_Army_Inst ITB_User_Army_InstBLL.Add(TB_User_Army_Inst tb_User_Army_Inst)
        {
            return base.Add(tb_User_Army_Inst);
        }

        TB_User_Army_Inst ITB_User_Army_InstBLL.Update(TB_User_Army_Inst tb_User_Army_Inst)
        {
            return base.Update(tb_User_Army_Inst);
        }

        /// <summary>
        /// The key is named Army_Id here rather than Id, but it is passed to the base DeleteById
        /// the same way.
        /// </summary>
        void ITB_User_Army_InstBLL.DeleteById(long Army_Id)
        {
            base.DeleteById(Army_Id);
        }

        /// <summary>
        /// Returns the base GetModel result for Army_Id, with no extra lookup or caching here.
        /// </summary>
        TB_User_Army_Inst ITB_User_Army_InstBLL.GetModel(long Army_Id)
        {
            return base.GetModel(Army_Id);
        }

        /// <summary>
        /// strWhere goes to the base as given.
        /// </summary>
        void ITB_User_Army_InstBLL.DeleteByWhere(string strWhere)
        {
            base.DeleteByWhere(strWhere);
        }
    }
}
