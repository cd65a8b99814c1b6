/*
 * Implements ITB_User_CityBLL for TB_User_City by forwarding each explicit interface member to the
 * inherited business class.
 */
using SeldaLio.T1.Model;
using SeldaLio.T1.IBLL;
using System.Collections.Generic;

namespace SeldaLio.T1.BLL.Extend
{
    public class  TB_User_CityBLL: BLL.TB_User_CityBLL,ITB_User_CityBLL
    {
        public TB_User_CityBLL()
            : base()
        {
        }

        /// <summary>
        /// Both filter arguments pass through to the base GetList, which alone decides what the
        /// list holds.
        /// </summary>
        IList<TB_User_City> ITB_User_CityBLL.GetList(string state, string query)
        {
            return base.GetList(state,query);
        }

        TB_User_City ITB_User_CityBLL.Add(TB_User_City tb_User_City)
        {
            return base.Add(tb_User_City);
        }

        TB_User_City ITB_User_CityBLL.Update(TB_User_City tb_User_City)
        {
            return base.Update(tb_User_City);
        }

        /// <summary>
        /// Deletion by key is wholly the base's work, and no result is reported back.
        /// </summary>
        void ITB_User_CityBLL.DeleteById(long Id)
        {
            base.DeleteById(Id);
        }

        TB_User_City ITB_User_CityBLL.GetModel(long Id)
        {
            return base.GetModel(Id);
        }

        /// <summary>
        /// The condition is forwarded untouched.
        /// </summary>
        void ITB_User_CityBLL.DeleteByWhere(string strWhere)
        {
            base.DeleteByWhere(strWhere);
        }
    }
}
