/*
 * Creates building instances in a city, lists the building types a user may build, and reads a
 * city's buildings and a user's main city. CreateBuild runs its steps in a fixed order. It first
 * checks the build condition and the city's money against the level-1 cost. It then inserts the
 * building row, then a defense row for type 12 linked to it, and only then deducts the cost from
 * the city. Level data arrives as one row per attribute, keyed by OPId with the value in OPValue.
 * Each attribute is picked from that list by OPId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldaLio.T1.Model;
using SeldaLio.T1.Exception;

namespace SeldaLio.T1.Handler.Build
{
    /// <summary>
    /// The data-access objects used below, such as tb_build_typeBLL and TB_User_CityBLL, are not
    /// declared in this class, so they come from HandlerBase or its ancestors.
    /// </summary>
    public class BuildHandler : HandlerBase, IBuildHandler
    {
        /// <summary>
        /// Returns the building row as given back by the Add call. Any exception thrown before the
        /// last update leaves the city's money unchanged.
        /// </summary>
        public TB_User_City_Buld_Inst CreateBuild(long cityId, long buildTypeId, double x, double y)
        {
            // Action 1 at level 1 is the same pair that GetAbleBuild uses when it reads upgrade
            // conditions for buildable types.
            bool isAble = (new BuildUpgradeConditionHandler().CheckUpgradeCondition(buildTypeId, 1L, 1, cityId));
            if (!isAble)
            {
                throw new BusinessException("x0000009");
            }
            TB_Build_Type buildType = tb_build_typeBLL.GetModel(buildTypeId);

            // Loads every level-1 attribute row of this building type. Each later lookup filters
            // this list in memory by OPId.
            IList<TB_Build_Level> buildLevelList = tb_build_levelBLL.GetList("", " ObjLevel=1 and BuildTypeID =" + buildTypeId);

            #region 建筑消耗

            TB_User_City city = TB_User_CityBLL.GetModel(cityId);
            // OPId 1 holds the build cost. Single throws unless exactly one such row exists, so a
            // type with no cost row cannot be built. For example, with a cost of 300 and
            // CurMoneyNum of 500, the check passes and the city ends with 200.
            int buildMoney = Convert.ToInt32(buildLevelList.Where(l => l.OPId==1).Select(l => l.OPValue).Single());

            // A balance exactly equal to the cost is allowed.
            if (city.CurMoneyNum < buildMoney)
            {
                throw new BusinessException("x0000008");
            }

            #endregion  建筑消耗
           
            TB_User_City_Buld_Inst tbBuld = new TB_User_City_Buld_Inst();
            tbBuld.CityID = cityId;
            tbBuld.BuldTypeID = buildType.BuildTypeID;
            tbBuld.X = x;
            tbBuld.Y = y;
            // Each attribute uses Single, so the level data needs exactly one row per OPId read
            // here. A missing or doubled row throws InvalidOperationException before anything is
            // saved.
            tbBuld.Hp = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 3).Single().OPValue);
            tbBuld.Hp = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 3).Single().OPValue);
            tbBuld.MaxHp = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 34).Single().OPValue);
            // Every new instance starts in status "A".
            tbBuld.BuldSts = "A";
            // Only building type 1 gets an Output value, read from OPId 7; other types leave
            // Output at whatever the model sets by default.
            if (buildType.BuildTypeID == 1L)
            {
                tbBuld.Output = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 7).Single().OPValue);//资源建筑产量
            }

            // The row returned by Add is kept because its BuldInstID is needed to link the defense
            // row below. The defense insert must therefore follow this one.
            tbBuld = TB_User_City_Buld_InstBLL.Add(tbBuld);
            switch (buildType.BuildTypeID)
            {
                // Type 12 gets a second row holding its combat attributes, read from OPId 8
                // through 31. The rows at OPId 11 and 21 are stored as strings, and the others as
                // doubles.
                case 12L://防御建筑
                    TB_User_Defense_Buld_Inst tbDefenseBuld = new TB_User_Defense_Buld_Inst();
                    tbDefenseBuld.BuldInstID = tbBuld.BuldInstID;
                    tbDefenseBuld.Dodge = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 8).Single().OPValue);//回避降低
                    tbDefenseBuld.MoveSpeed = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 9).Single().OPValue);//移动速程
                    tbDefenseBuld.ViewScope = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 10).Single().OPValue);//视野范围
                    tbDefenseBuld.IsAttackFloor = Convert.ToString(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 11).Single().OPValue);//是否具备攻击地面部队的能力
                    tbDefenseBuld.AttackFTime = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 12).Single().OPValue);//攻击地面部队的间隔时间
                    tbDefenseBuld.AttackLandSpeed = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 13).Single().OPValue);//攻击地面部队的移速效果（影响敌军的移速效果百分比）
                    tbDefenseBuld.AttackFRange = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 14).Single().OPValue);//攻击地面部队的范围
                    tbDefenseBuld.AttackFHitOdds = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 15).Single().OPValue);//攻击地面部队的命中效果（影响敌军的命中效果百分比）
                    tbDefenseBuld.AttackFScope = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 16).Single().OPValue);//攻击地面部队的影响范围
                    tbDefenseBuld.AttackLandMin = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 17).Single().OPValue);//攻击地面部队的最小攻击力（有每次攻击时伤害由assault-defend）
                    tbDefenseBuld.AttackLandMax = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 18).Single().OPValue);//攻击地面部队的最大攻击力（有每次攻击时伤害 由assault-defend）
                    tbDefenseBuld.AttackFLimitOdds = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 19).Single().OPValue);//攻击地面部队的触发几率
                    tbDefenseBuld.AttackFLimitCount = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 20).Single().OPValue);//攻击地面部队的触发最大数值
                    tbDefenseBuld.IsAttackAir = Convert.ToString(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 21).Single().OPValue);//是否攻击空军或飞军（空军为飞机或导弹）
                    tbDefenseBuld.AttackATime = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 22).Single().OPValue);//攻击空军或飞军的间隔时间
                    tbDefenseBuld.AttackAirSpeed = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 23).Single().OPValue);//攻击空军部队的移速效果（影响敌军的移速效果百分比）
                    tbDefenseBuld.AttackARange = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 24).Single().OPValue);//攻击飞军部队的范围
                    tbDefenseBuld.AttackAHitOdds = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 25).Single().OPValue);//攻击飞军部队的命中效果（影响敌军的命中效果百分比）
                    tbDefenseBuld.AttackAScope = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 26).Single().OPValue);//攻击飞军部队的影响范围
                    tbDefenseBuld.AttackAirMin = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 27).Single().OPValue);//攻击飞军部队的最小攻击力（有每次攻击时伤害由assault-defend）
                    tbDefenseBuld.AttackAirMax = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 28).Single().OPValue);//攻击飞军部队的最大攻击力（有每次攻击时伤害 由assault-defend）
                    tbDefenseBuld.AttackALimitOdds = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 29).Single().OPValue);//攻击飞军部队的触发几率
                    tbDefenseBuld.AttackALimitCount = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 30).Single().OPValue);//攻击飞军部队的触发最大数值
                    tbDefenseBuld.Recovery = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0L) && t.OPId == 31).Single().OPValue);//增援恢复
                    // A missing attribute row for type 12 throws after the building row above has
                    // already been added, and before the city is charged.
                    tbDefenseBuld = TB_User_Defense_Buld_InstBLL.Add(tbDefenseBuld);
                    break;
                default:
                    break;
            }



            // The cost is deducted last, so it is taken only after every insert has succeeded.
            city.CurMoneyNum -= buildMoney;//减去建筑所需
            city = TB_User_CityBLL.Update(city);
            return tbBuld;
        }

        /// <summary>
        /// 获取可用建筑
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public IList<TB_Build_Type> GetAbleBuild(long uid)
        {
            // A user's available types are those linked to the user's CountryId in the tribe
            // table.
            TB_User_Inst TB_User_Inst_model = User_Inst_BLL.GetModel(uid);
            IList<TB_Build_Type> TB_Build_Type_lsit = tb_build_typeBLL.GetList("", "");

            #region 判断可用的建筑
            // All tribe rows are read and then filtered by country in memory.
            var TB_Build_Tribe_list=tb_build_tribeBLL.GetList("with(nolock)", "").Where(p=>p.CountryId == TB_User_Inst_model.CountryId).ToList();
            //筛选可用的建筑
            var tb_build_list = TB_Build_Type_lsit.Where(bt => TB_Build_Tribe_list.Select(c => c.BuildTypeID).ToList().Contains(bt.BuildTypeID)).ToList();
            //获取升级条件
            IList<TB_Build_Upgrade_Condition> TB_Build_Upgrade_Condition_list = tb_build_upgrade_conditionBLL.GetList("with(nolock)", "");
            //验证可用建筑的升级条件
            foreach (TB_Build_Type tbBuildType in tb_build_list)
            {
                var conditionlist = TB_Build_Upgrade_Condition_list.Where(u => u.BuildTypeID == tbBuildType.BuildTypeID && u.BuildActionId == 1 && u.BuildLevel == 1).ToList();
                foreach (TB_Build_Upgrade_Condition bc in conditionlist)
                {
                    long? jud = bc.JudgeSortId;
                }
            }
            #endregion

            return tb_build_list;
        }

        public IList<TB_User_City_Buld_Inst> GetCityBuildList(long cityId)
        {
            // Returns every instance row stored for the city, in any status. An empty list is
            // returned when the city has none.
            IList<TB_User_City_Buld_Inst> cityBuildList = TB_User_City_Buld_InstBLL.GetList("with(nolock)", " CityID=" + cityId);
            return cityBuildList;
        }

        /// <summary>
        /// 获取主城
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public TB_User_City GetMainCity(long uid)
        {
            // First throws InvalidOperationException if the user has no row flagged IsMainCity=1.
            // If several rows match, the first in the returned order is used.
            TB_User_City city = TB_User_CityBLL.GetList("with(nolock)", " UID=" + uid + " and IsMainCity=1").First();
            return city;
        }
    }
}
