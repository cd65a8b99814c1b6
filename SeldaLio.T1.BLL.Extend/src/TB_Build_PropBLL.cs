/*
 * Adapts the inherited TB_Build_Prop business class to ITB_Build_PropBLL. Every interface member
 * is explicit and only forwards to the matching base method.
 */
using SeldaLio.T1.Model;
using SeldaLio.T1.IBLL;
using System.Collections.Generic;

namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Because the interface members are explicit, they can only be called through an
    /// ITB_Build_PropBLL reference, not through this class type.
    /// </summary>
    public class  TB_Build_PropBLL: BLL.TB_Build_PropBLL,ITB_Build_PropBLL
    {
        public TB_Build_PropBLL()
            : base()
        {
        }

        IList<TB_Build_Prop> ITB_Build_PropBLL.GetList(string state, string query)
        {
            return base.GetList(state,query);
        }

        TB_Build_Prop ITB_Build_PropBLL.Add(TB_Build_Prop tb_Build_Prop)
        {
            return base.Add(tb_Build_Prop);
        }

        TB_Build_Prop ITB_Build_PropBLL.Update(TB_Build_Prop tb_Build_Prop)
        {
            return base.Update(tb_Build_Prop);
        }

        void ITB_Build_PropBLL.DeleteById(long Id)
        {
            base.DeleteById(Id);
        }

        TB_Build_Prop ITB_Build_PropBLL.GetModel(long Id)
        {
            return base.GetModel(Id);
        }

        /// <summary>
        /// strWhere reaches the base unchanged, and nothing is checked here.
        /// </summary>
        void ITB_Build_PropBLL.DeleteByWhere(string strWhere)
        {
            base.DeleteByWhere(strWhere);
        }
    }
}
