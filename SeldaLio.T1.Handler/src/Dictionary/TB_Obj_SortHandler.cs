/*
 * Returns all TB_Obj_Sort records by passing one business-layer GetList call straight through,
 * with no filtering or caching here.
 */
using System.Collections.Generic;
using SeldaLio.T1.Model;
using SeldaLio.T1.Common;
using SeldaLio.T1.Exception;
using SeldaLio.T1.IBLL;
namespace SeldaLio.T1.Handler.Dictionary
{
    public class TB_Obj_SortHandler : HandlerBase, ITB_Obj_SortHandler
    {
        public IList<SeldaLio.T1.Model.TB_Obj_Sort> GetAllTB_Obj_Sort()
        {
            // The first argument is the SQL Server NOLOCK hint text.
            return tb_obj_sortBLL.GetList("with(nolock)", "");

        }

    }
}
