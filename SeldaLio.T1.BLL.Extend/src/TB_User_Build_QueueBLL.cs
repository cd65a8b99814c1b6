/*
 * Exposes the inherited TB_User_Build_Queue business methods through ITB_User_Build_QueueBLL. Each
 * explicit interface member passes its arguments unchanged to the base-class method of the same
 * name and returns that method's result.
 */
using System.Collections.Generic;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_User_Build_QueueBLL : BLL.TB_User_Build_QueueBLL, IBLL.ITB_User_Build_QueueBLL
    {
        #region ITB_User_Build_QueueBLL 成员

        IList<Model.TB_User_Build_Queue> IBLL.ITB_User_Build_QueueBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_User_Build_Queue IBLL.ITB_User_Build_QueueBLL.Add(Model.TB_User_Build_Queue model)
        {
            return Add(model);
        }

        Model.TB_User_Build_Queue IBLL.ITB_User_Build_QueueBLL.Update(Model.TB_User_Build_Queue model)
        {
            // The unqualified Update binds to the inherited base method, because explicit members
            // are reachable only through the interface, so no recursion occurs.
            return Update(model);
        }

        void IBLL.ITB_User_Build_QueueBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_User_Build_Queue IBLL.ITB_User_Build_QueueBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_User_Build_QueueBLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
