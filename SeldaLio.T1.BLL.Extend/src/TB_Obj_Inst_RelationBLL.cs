/*
 * Implements ITB_Obj_Inst_RelationBLL for TB_Obj_Inst_Relation records by handing each call to the
 * inherited BLL class, adding no logic of its own.
 */
using SeldaLio.T1.Model;
using SeldaLio.T1.IBLL;
using System.Collections.Generic;

namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// All storage behaviour comes from BLL.TB_Obj_Inst_RelationBLL, so a change in behaviour
    /// belongs there or in these forwarding members.
    /// </summary>
    public class  TB_Obj_Inst_RelationBLL: BLL.TB_Obj_Inst_RelationBLL,ITB_Obj_Inst_RelationBLL
    {
        public TB_Obj_Inst_RelationBLL()
            : base()
        {
        }

        IList<TB_Obj_Inst_Relation> ITB_Obj_Inst_RelationBLL.GetList(string state, string query)
        {
            return base.GetList(state,query);
        }

        /// <summary>
        /// Returns whatever record the base Add returns; null or failing input is handled only by
        /// the base, if at all.
        /// </summary>
        TB_Obj_Inst_Relation ITB_Obj_Inst_RelationBLL.Add(TB_Obj_Inst_Relation tb_Obj_Inst_Relation)
        {
            return base.Add(tb_Obj_Inst_Relation);
        }

        TB_Obj_Inst_Relation ITB_Obj_Inst_RelationBLL.Update(TB_Obj_Inst_Relation tb_Obj_Inst_Relation)
        {
            return base.Update(tb_Obj_Inst_Relation);
        }

        void ITB_Obj_Inst_RelationBLL.DeleteById(long Id)
        {
            base.DeleteById(Id);
        }

        TB_Obj_Inst_Relation ITB_Obj_Inst_RelationBLL.GetModel(long Id)
        {
            return base.GetModel(Id);
        }

        /// <summary>
        /// The where text is forwarded as given.
        /// </summary>
        void ITB_Obj_Inst_RelationBLL.DeleteByWhere(string strWhere)
        {
            base.DeleteByWhere(strWhere);
        }
    }
}
