/*
 * Returns all TB_Pass_Group_Type records by passing one business-layer GetList call straight
 * through, with no filtering or caching here.
 */
using System.Collections.Generic;
using SeldaLio.T1.Model;
using SeldaLio.T1.Common;
using SeldaLio.T1.Exception;
using SeldaLio.T1.IBLL;
namespace SeldaLio.T1.Handler.Dictionary
{
    public class TB_Pass_Group_TypeHandler : HandlerBase, ITB_Pass_Group_TypeHandler
    {
        public IList<SeldaLio.T1.Model.TB_Pass_Group_Type> GetAllTB_Pass_Group_Type()
        {
            // The first argument is the SQL Server NOLOCK hint text.
            return TB_Pass_Group_TypeBLL.GetList("with(nolock)", "");

        }

    }
}
