/*
 * Connects IT_HeroAttributeBLL to the inherited T_HeroAttribute business class. Each explicit
 * interface member calls the base method with its own arguments and returns the base result
 * without adding logic.
 */
using SeldaLio.T1.Model;
using SeldaLio.T1.IBLL;
using System.Collections.Generic;

namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Any new rule for T_HeroAttribute has to be added to these forwarding members or to the base,
    /// since none exists here.
    /// </summary>
    public class  T_HeroAttributeBLL: BLL.T_HeroAttributeBLL,IT_HeroAttributeBLL
    {
        public T_HeroAttributeBLL()
            : base()
        {
        }

        IList<T_HeroAttribute> IT_HeroAttributeBLL.GetList(string state, string query)
        {
            return base.GetList(state,query);
        }

        /// <summary>
        /// The record returned is the one the base Add gives back.
        /// </summary>
        T_HeroAttribute IT_HeroAttributeBLL.Add(T_HeroAttribute t_HeroAttribute)
        {
            return base.Add(t_HeroAttribute);
        }

        T_HeroAttribute IT_HeroAttributeBLL.Update(T_HeroAttribute t_HeroAttribute)
        {
            return base.Update(t_HeroAttribute);
        }

        void IT_HeroAttributeBLL.DeleteById(long Id)
        {
            base.DeleteById(Id);
        }

        T_HeroAttribute IT_HeroAttributeBLL.GetModel(long Id)
        {
            return base.GetModel(Id);
        }

        /// <summary>
        /// strWhere is forwarded to the base unchanged, and nothing is checked here.
        /// </summary>
        void IT_HeroAttributeBLL.DeleteByWhere(string strWhere)
        {
            base.DeleteByWhere(strWhere);
        }
    }
}
