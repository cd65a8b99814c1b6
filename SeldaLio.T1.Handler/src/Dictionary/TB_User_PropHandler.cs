/*
 * Returns the user-property rows that the base class's lazily resolved tb_user_propBLL yields for
 * a "with(nolock)" hint and an empty second argument.
 */
using System.Collections.Generic;
using SeldaLio.T1.Model;
using System.Data.SqlClient;
using FluorineFx;
using SeldaLio.T1.Exception;

namespace SeldaLio.T1.Handler.Dictionary
{
    public class TB_User_PropHandler : HandlerBase,ITB_User_PropHandler
    {
        public IList<TB_User_Prop> GetAllTB_User_Prop()
        {
            return tb_user_propBLL.GetList("with(nolock)", "");
        }
    }
}
