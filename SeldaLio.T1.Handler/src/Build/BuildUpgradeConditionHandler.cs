/*
 * Decides whether a building may be upgraded by loading the condition rows for one build action,
 * building type and level, then checking qualifying rows against the building instances of a
 * single city. A row is checked only when GetTopSortId, climbing its sort through parent sorts,
 * ends at a root whose SortId is 0. If there are no condition rows at all, the result is false
 * rather than true.
 */
using SeldaLio.T1.Handler.Dictionary;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;
using System;
using System.Collections.Generic;

namespace SeldaLio.T1.Handler.Build
{
    public class BuildUpgradeConditionHandler : HandlerBase
    {
        /// <summary>
        /// 检查建筑升级条件是否满足
        /// Building conditions count only the buildings of the city cityId.
        /// </summary>
        public bool CheckUpgradeCondition(long buildTypdId, long ActionId, int level, long cityId)
        {
            bool upgrade = false;

            IList<TB_Build_Upgrade_Condition> tb_build_upgrade_conditionList =
                tb_build_upgrade_conditionBLL.GetList("with(nolock)", " BuildActionId=" + ActionId +
                " and BuildTypeID=" + buildTypdId + " and BuildLevel=" + level);
            if (tb_build_upgrade_conditionList != null && tb_build_upgrade_conditionList.Count > 0)
            {
                // Once rows exist the answer starts as true, and any failed check sets it to
                // false. Nothing sets it back to true and the loop keeps running, so a single
                // failure decides the result.
                upgrade = true;
                foreach (TB_Build_Upgrade_Condition tb_build_upgrade_condition in tb_build_upgrade_conditionList)
                {
                    long topSortId = GetTopSortId(tb_build_upgrade_condition.JudgeSortId);
                    if (topSortId == 0)
                    {
                        String judgeType = tb_build_upgrade_condition.JudgeType;
                        // Judge types other than "A" and "D" fall through the switch and do not
                        // affect the result.
                        switch (judgeType)
                        {
                            case "A"://建筑存在

                                IList<TB_User_City_Buld_Inst> tb_user_city_build_instList1 =
                                    TB_User_City_Buld_InstBLL.GetList("with(nolock)", " BuldTypeID =" + tb_build_upgrade_condition.JudgeObjId + " and CityID=" + cityId);
                                if (tb_user_city_build_instList1 == null || tb_user_city_build_instList1.Count == 0)
                                {
                                    upgrade = false;
                                }
                                break;
                            // The city's instance count must reach OPValue, which Convert.ToInt32
                            // parses. For example, OPValue "2" with one instance gives 1 < 2, so
                            // the result is false.
                            case "D"://建筑存在且个数不小于value
                                IList<TB_User_City_Buld_Inst> tb_user_city_build_instList2 =
                                    TB_User_City_Buld_InstBLL.GetList("with(nolock)", " BuldTypeID =" + tb_build_upgrade_condition.JudgeObjId + " and CityID=" + cityId);
                                if (tb_user_city_build_instList2 == null || tb_user_city_build_instList2.Count == 0
                                    || tb_user_city_build_instList2.Count < Convert.ToInt32(tb_build_upgrade_condition.OPValue))
                                {
                                    upgrade = false;
                                }
                                break;
                        }
                    }

                }
                return upgrade;
            }
            else
                return upgrade;



        }


        /// <summary>
        /// Follows ParentSortId recursively until a sort has parent 0 and returns that sort's own
        /// id. For example, if sort 7 has parent 3 and sort 3 has parent 0, the result is 3.
        /// </summary>
        private long GetTopSortId(long sortId)
        {
            TB_Obj_Sort tb_Obj_Sort = tb_obj_sortBLL.GetModel(sortId);
            if (tb_Obj_Sort.ParentSortId == 0)
            {
                return tb_Obj_Sort.SortId;
            }
            else
            {
                return GetTopSortId(tb_Obj_Sort.ParentSortId);
            }
        }

    }
}
