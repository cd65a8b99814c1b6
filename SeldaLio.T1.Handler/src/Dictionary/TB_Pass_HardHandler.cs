/*
 * Returns all TB_Pass_Hard records by passing one business-layer GetList call straight through,
 * with no filtering or caching here.
 */
using System.Collections.Generic;
using SeldaLio.T1.Model;
using SeldaLio.T1.Common;
using SeldaLio.T1.Exception;
using SeldaLio.T1.IBLL;
namespace SeldaLio.T1.Handler.Dictionary
{
    public class TB_Pass_HardHandler : HandlerBase, ITB_Pass_HardHandler
    {
        public IList<SeldaLio.T1.Model.TB_Pass_Hard> GetAllTB_Pass_Hard()
        {
            // The first argument is the SQL Server NOLOCK hint text.
            return TB_Pass_HardBLL.GetList("with(nolock)", "");

        }

    }
}
