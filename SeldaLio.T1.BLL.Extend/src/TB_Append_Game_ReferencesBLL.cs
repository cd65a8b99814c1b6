/*
 * Exposes the inherited TB_Append_Game_References operations through
 * ITB_Append_Game_ReferencesBLL. Each explicit interface member passes its arguments to the
 * same-named base method unchanged and returns the base result, so callers holding the interface
 * get the base behaviour.
 */
using SeldaLio.T1.Model;
using SeldaLio.T1.IBLL;
using System.Collections.Generic;

namespace SeldaLio.T1.BLL.Extend
{
    public class  TB_Append_Game_ReferencesBLL: BLL.TB_Append_Game_ReferencesBLL,ITB_Append_Game_ReferencesBLL
    {
        /// <summary>
        /// The body is empty; any setup comes from the base parameterless constructor this chains
        /// to.
        /// </summary>
        public TB_Append_Game_ReferencesBLL()
            : base()
        {
        }

        /// <summary>
        /// Calling through base skips virtual dispatch, so an override declared lower in the
        /// hierarchy is never reached from here.
        /// </summary>
        IList<TB_Append_Game_References> ITB_Append_Game_ReferencesBLL.GetList(string state, string query)
        {
            return base.GetList(state,query);
        }

        TB_Append_Game_References ITB_Append_Game_ReferencesBLL.Add(TB_Append_Game_References tb_Append_Game_References)
        {
            return base.Add(tb_Append_Game_References);
        }

        TB_Append_Game_References ITB_Append_Game_ReferencesBLL.Update(TB_Append_Game_References tb_Append_Game_References)
        {
            return base.Update(tb_Append_Game_References);
        }

        void ITB_Append_Game_ReferencesBLL.DeleteById(long Id)
        {
            base.DeleteById(Id);
        }

        TB_Append_Game_References ITB_Append_Game_ReferencesBLL.GetModel(long Id)
        {
            return base.GetModel(Id);
        }

        void ITB_Append_Game_ReferencesBLL.DeleteByWhere(string strWhere)
        {
            base.DeleteByWhere(strWhere);
        }
    }
}
