/*
 * Returns all TB_Build_Infl records by passing one business-layer GetList call straight through,
 * with no filtering or caching here.
 */
using System.Collections.Generic;
using SeldaLio.T1.Model;
using SeldaLio.T1.Common;
using SeldaLio.T1.Exception;
using SeldaLio.T1.IBLL;
namespace SeldaLio.T1.Handler.Dictionary
{
    public class TB_Build_InflHandler : HandlerBase, ITB_Build_InflHandler
    {
        public IList<SeldaLio.T1.Model.TB_Build_Infl> GetAllTB_Build_Infl()
        {
            // The first argument is the SQL Server NOLOCK hint text.
            return tb_build_inflBLL.GetList("with(nolock)", "");

        }

    }
}
