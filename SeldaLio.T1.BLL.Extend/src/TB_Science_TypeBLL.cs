/*
 * Wraps the inherited TB_Science_Type business class so that it satisfies ITB_Science_TypeBLL.
 * Every interface call is passed straight to the base method of the same name.
 */
using SeldaLio.T1.Model;
using SeldaLio.T1.IBLL;
using System.Collections.Generic;

namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Explicit implementation keeps these members off this class's own surface; they appear only
    /// through ITB_Science_TypeBLL.
    /// </summary>
    public class  TB_Science_TypeBLL: BLL.TB_Science_TypeBLL,ITB_Science_TypeBLL
    {
        public TB_Science_TypeBLL()
            : base()
        {
        }

        IList<TB_Science_Type> ITB_Science_TypeBLL.GetList(string state, string query)
        {
            return base.GetList(state,query);
        }

        TB_Science_Type ITB_Science_TypeBLL.Add(TB_Science_Type tb_Science_Type)
        {
            return base.Add(tb_Science_Type);
        }

        /// <summary>
        /// The updated record comes from the base Update, and this member does nothing before or
        /// after it.
        /// </summary>
        TB_Science_Type ITB_Science_TypeBLL.Update(TB_Science_Type tb_Science_Type)
        {
            return base.Update(tb_Science_Type);
        }

        void ITB_Science_TypeBLL.DeleteById(long Id)
        {
            base.DeleteById(Id);
        }

        TB_Science_Type ITB_Science_TypeBLL.GetModel(long Id)
        {
            return base.GetModel(Id);
        }

        /// <summary>
        /// The condition string is forwarded unchanged.
        /// </summary>
        void ITB_Science_TypeBLL.DeleteByWhere(string strWhere)
        {
            base.DeleteByWhere(strWhere);
        }
    }
}
