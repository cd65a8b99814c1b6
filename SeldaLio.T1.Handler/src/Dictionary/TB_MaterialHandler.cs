/*
 * Returns all TB_Material records by passing one business-layer GetList call straight through,
 * with no filtering or caching here.
 */
using System.Collections.Generic;
using SeldaLio.T1.Model;
using SeldaLio.T1.Common;
using SeldaLio.T1.Exception;
using SeldaLio.T1.IBLL;
namespace SeldaLio.T1.Handler.Dictionary
{
    public class TB_MaterialHandler : HandlerBase, ITB_MaterialHandler
    {
        public IList<SeldaLio.T1.Model.TB_Material> GetAllTB_Material()
        {
            // The first argument is the SQL Server NOLOCK hint text.
            return TB_MaterialBLL.GetList("with(nolock)", "");

        }

    }
}
