/*
 * Creates a new player account with its starting city and buildings, and looks players up.
 * ActivateUser saves the user first. It then saves a level-one main city, whose values come from
 * city-level rows keyed by OPId. Next it saves one building record for each default building type
 * that belongs to the player's country or to all countries, plus a defense record for type 12.
 * Each save uses a key from the object returned by the save before it (the user's UID, then
 * CityID, then BuldInstID), so the order of the Add calls cannot change. The two getters pass
 * straight through to the user data layer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldaLio.T1.Common;
using SeldaLio.T1.Model;
using SeldaLio.T1.IBLL;

namespace SeldaLio.T1.Handler.User
{
    /// <summary>
    /// 用户加载业务处理类
    /// </summary>
    public class UserHandler : HandlerBase, IUserHandler
    {
        /// <summary>
        /// 激活账户业务
        /// </summary>
        /// <param name="name">姓名</param>
        /// <param name="sex">性别</param>
        /// <param name="country">国家</param>
        /// <param name="cityName">城市领地名</param>
        /// <returns>用户信息</returns>
        public SeldaLio.T1.Model.TB_User_Inst ActivateUser(string name, string sex, int country, string cityName)
        {
            SeldaLio.T1.Model.TB_User_Inst inst = new TB_User_Inst();

            try
            {
                inst.UName = name;
                inst.USex = sex;
                inst.CountryId = country;
                // The returned object replaces inst, and its UID is read when the city is built
                // below, so the city must be created after this call.
                inst = User_Inst_BLL.Add(inst);

                #region 用户初始城市数据

                SeldaLio.T1.Model.TB_User_City city = new TB_User_City();
                city.CityName = cityName;
                city.UID = inst.UID;

                // Loads the level-one rows for city type 1, and each field below takes the OPValue
                // of the single row with a given OPId. Single throws unless exactly one row
                // matches, so every OPId read below must appear exactly once in this result.
                IList<TB_City_Level> cityLevelList = tb_city_levelBLL.GetList("with(nolock)", " CityTypeID=1 and CityLevel=1 ");

                // The new city is always created at level 1 as the main city, and IsMainCity is
                // stored as the string "1".
                city.CityLevel = 1;
                city.IsMainCity = "1";

                // Each axis is drawn from 0 to 2999 inclusive, because the upper bound of Next is
                // exclusive, and both draws come from the same Random instance.
                Random r = new Random();
                city.MapX = r.Next(0, 3000);
                city.MapY = r.Next(0, 3000);

                city.MaxArmsNum = Convert.ToInt32(cityLevelList.Where(p => p.OPId == 1).Single().OPValue);                  //城市军队容纳值

                city.CurMoneyNum = Convert.ToInt32(cityLevelList.Where(p => p.OPId == 2).Single().OPValue);                 //我的资金
                city.MaxMoneyNum = Convert.ToInt32(cityLevelList.Where(p => p.OPId == 3).Single().OPValue);                 //领地资金容纳值（领取会加大此值）

                city.MaxBuildNum = Convert.ToInt32(cityLevelList.Where(p => p.OPId == 5).Single().OPValue);                //建筑队列容纳值（当前城市可建立的建筑队列容纳值）

                city.MaxScienceNum = Convert.ToInt32(cityLevelList.Where(p => p.OPId == 6).Single().OPValue);               //科研容纳值（领取会加大此值）

                city.CurOilOutPut = Convert.ToInt32(cityLevelList.Where(p => p.OPId == 17).Single().OPValue);               //石油产量
                city.CurOilReserve = Convert.ToInt32(cityLevelList.Where(p => p.OPId == 18).Single().OPValue);              //目前石油储量（领取会加大此值）
                city.MaxOilReserve = Convert.ToInt32(cityLevelList.Where(p => p.OPId == 19).Single().OPValue);              //石油储量容纳值
                city.CurSellOilNum = Convert.ToInt32(cityLevelList.Where(p => p.OPId == 20).Single().OPValue);              //目前售油量 （领取会加大此值）

                city.MaxSaveArmsMun = Convert.ToInt32(cityLevelList.Where(p => p.OPId == 16).Single().OPValue);             //所有军种数最大保存值

                city.MaxSaveArmTypeMun = Convert.ToInt32(cityLevelList.Where(p => p.OPId == 15).Single().OPValue);           //每种军种最大保存值

                city.MaxLockHeroNum = Convert.ToInt32(cityLevelList.Where(p => p.OPId == 14).Single().OPValue);               //当前城市领主最大可锁将值

                // This queue and the build queue below both read OPId 4, so they start with the
                // same value.
                city.CurArmQueue = Convert.ToInt32(cityLevelList.Where(p => p.OPId == 4).Single().OPValue);                   //城市造兵队列

                city.CurBuildQueue = Convert.ToInt32(cityLevelList.Where(p => p.OPId == 4).Single().OPValue);                   //城市建造队列

                //保存用户城市数据
                city = TB_User_CityBLL.Add(city);

                #endregion


                #region 用户城市初始建筑数据

                //查询国家建筑数据
                IList<TB_Build_Tribe> buildTribeList = tb_build_tribeBLL.GetList("", "CountryId =" + country + " or CountryId =0");

                // The tribe query above takes rows for the given country and rows with CountryId
                // 0. This loop comma-joins their BuildTypeIDs. For example, rows with IDs 3 and 7
                // give "3, 7", which is wrapped below as " or (BuildTypeID in (3, 7))".
                string buildTypeIDs = "";

                foreach (TB_Build_Tribe bt in buildTribeList)
                {
                    if (string.IsNullOrEmpty(buildTypeIDs))
                    {
                        buildTypeIDs += bt.BuildTypeID;
                    }
                    else
                    {
                        buildTypeIDs += ", " + bt.BuildTypeID;
                    }
                }

                // With no tribe rows the list stays empty and the type filter is just (1=2), which
                // matches no type, so no buildings are created. With rows, 1=2 is only a false
                // seed for the OR clause.
                if (!string.IsNullOrEmpty(buildTypeIDs))
                {
                    buildTypeIDs = " or (BuildTypeID in (" + buildTypeIDs + "))";
                }

                //系统默认建筑
                IList<TB_Build_Type> buildList = tb_build_typeBLL.GetList("with(nolock)", " (1=2) " + buildTypeIDs);

                //所有默认
                List<TB_Build_Type> buildListAll = buildList.Where(t => t.IsDefaultBuild == true).ToList();

                //所有默认建筑的1级数据
                IList<TB_Build_Level> buildLevelList = tb_build_levelBLL.GetList("", " ObjLevel=1 ");

                // Only types flagged IsDefaultBuild get a building. For each OPId, the value comes
                // from the preloaded level-one rows, taking the row whose BuildTypeID is this
                // type's ID or 0, the shared value. Single needs exactly one such row, so a type
                // must not have both its own row and a shared row for the same OPId.
                foreach (TB_Build_Type buildType in buildListAll)
                {
                    TB_User_City_Buld_Inst cityBuildInst = new TB_User_City_Buld_Inst();
                    // city.CityID is read from the object returned when the city was added, so the
                    // city save must happen before any building is created.
                    cityBuildInst.CityID = city.CityID;
                    cityBuildInst.BuldTypeID = buildType.BuildTypeID;
                    cityBuildInst.X = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 32).Single().OPValue);
                    cityBuildInst.Y = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 33).Single().OPValue);
                    cityBuildInst.Hp = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 3).Single().OPValue);
                    cityBuildInst.Hp = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 3).Single().OPValue);
                    cityBuildInst.MaxHp = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 34).Single().OPValue);
                    cityBuildInst.BuldSts = "A";

                    // Only type 1 gets an Output value, read from OPId 7. Other types leave Output
                    // as the new object holds it.
                    if (buildType.BuildTypeID == 1)
                    {
                        cityBuildInst.Output = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 7).Single().OPValue);
                    }

                    // The returned instance supplies BuldInstID for the defense record, so it
                    // replaces the local variable before the switch.
                    cityBuildInst = TB_User_City_Buld_InstBLL.Add(cityBuildInst);


                    // Types other than 12 have no case here and get only the base building record.
                    switch (buildType.BuildTypeID)
                    {
                        // Type 12 also gets a defense record. Its level-one data must hold OPIds 8
                        // to 31, each resolvable by the same type-or-shared rule as above.
                        case 12:
                            //需要额外保存防御型建筑数据
                            TB_User_Defense_Buld_Inst defenseInst = new TB_User_Defense_Buld_Inst();
                            // Links the defense data to the type-12 building row that was just
                            // saved.
                            defenseInst.BuldInstID = cityBuildInst.BuldInstID;
                            defenseInst.Dodge = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 8).Single().OPValue);
                            defenseInst.MoveSpeed = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 9).Single().OPValue);
                            defenseInst.ViewScope = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 10).Single().OPValue);
                            // IsAttackFloor and IsAttackAir are converted to strings, while every
                            // other defense value is converted to double.
                            defenseInst.IsAttackFloor = Convert.ToString(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 11).Single().OPValue);
                            defenseInst.AttackFTime = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 12).Single().OPValue);
                            defenseInst.AttackLandSpeed = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 13).Single().OPValue);
                            defenseInst.AttackFRange = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 14).Single().OPValue);
                            defenseInst.AttackFHitOdds = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 15).Single().OPValue);
                            defenseInst.AttackFScope = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 16).Single().OPValue);
                            defenseInst.AttackLandMin = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 17).Single().OPValue);
                            defenseInst.AttackLandMax = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 18).Single().OPValue);
                            defenseInst.AttackFLimitOdds = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 19).Single().OPValue);
                            defenseInst.AttackFLimitCount = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 20).Single().OPValue);
                            defenseInst.IsAttackAir = Convert.ToString(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 21).Single().OPValue);
                            defenseInst.AttackATime = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 22).Single().OPValue);
                            defenseInst.AttackAirSpeed = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 23).Single().OPValue);
                            defenseInst.AttackARange = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 24).Single().OPValue);
                            defenseInst.AttackAHitOdds = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 25).Single().OPValue);
                            defenseInst.AttackAScope = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 26).Single().OPValue);
                            defenseInst.AttackAirMin = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 27).Single().OPValue);
                            defenseInst.AttackAirMax = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 28).Single().OPValue);
                            defenseInst.AttackALimitOdds = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 29).Single().OPValue);
                            defenseInst.AttackALimitCount = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 30).Single().OPValue);
                            defenseInst.Recovery = Convert.ToDouble(buildLevelList.Where(t => (t.BuildTypeID == buildType.BuildTypeID || t.BuildTypeID == 0) && t.OPId == 31).Single().OPValue);
                            defenseInst = TB_User_Defense_Buld_InstBLL.Add(defenseInst);
                            break;
                    }

                }

                #endregion
            }
            catch (SeldaLio.T1.Exception.BusinessException ex)
            {
                throw ex;
            }
            // Returns the user object from the first save, not the city or the buildings. Callers
            // can take the new UID from it.
            return inst;
        }




        /// <summary>
        /// 获取玩家列表
        /// </summary>
        /// <returns>返回玩家列表</returns>
        public IList<TB_User_Inst> GetAllUserList()
        {
            // An empty filter asks the data layer for every user row, read with the with(nolock)
            // hint.
            IList<TB_User_Inst> list = User_Inst_BLL.GetList(" with(nolock)", "");
            return list;
        }

        /// <summary>
        /// 获取玩家信息
        /// </summary>
        /// <param name="uid">用户编码</param>
        /// <returns>用户</returns>
        public TB_User_Inst GetModel(long uid)
        {
            // Looks up one user by uid through the data layer and returns the result unchanged.
            TB_User_Inst user = User_Inst_BLL.GetModel(uid);
            return user;
        }


    }
}
