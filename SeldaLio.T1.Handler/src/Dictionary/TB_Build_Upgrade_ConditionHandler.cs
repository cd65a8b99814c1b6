/*
 * Returns all TB_Build_Upgrade_Condition records by passing one business-layer GetList call
 * straight through, with no filtering or caching here.
 */
using System.Collections.Generic;
using SeldaLio.T1.Model;
using SeldaLio.T1.Common;
using SeldaLio.T1.Exception;
using SeldaLio.T1.IBLL;
namespace SeldaLio.T1.Handler.Dictionary
{
    public class TB_Build_Upgrade_ConditionHandler : HandlerBase, ITB_Build_Upgrade_ConditionHandler
    {
        public IList<SeldaLio.T1.Model.TB_Build_Upgrade_Condition> GetAllTB_Build_Upgrade_Condition()
        {
            // The first argument is the SQL Server NOLOCK hint text.
            return tb_build_upgrade_conditionBLL.GetList("with(nolock)", "");

        }

    }
}
