/*
 * Drives UserHandler, BuildHandler and BuildUpgradeConditionHandler against database t1. Each test
 * first inserts the configuration rows it needs (build types with level values, conditions and
 * sorts, tribe rows, city levels), mostly through BLL objects resolved from the container and
 * through raw SQL where a key must be fixed. It then calls the handler and removes everything in a
 * finally block so that later tests start from the same tables. Cleanup deletes child rows before
 * their parents: defence rows, then buildings, cities and the user; level rows before their type;
 * sort rows before the conditions whose ids select them.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using MySqlConnector;
using SeldaLio.T1.Handler.Build;
using SeldaLio.T1.Handler.User;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;
using Xunit;
using static TestSupport.Container;

namespace Handler.Tests
{
    /// <summary>
    /// UserHandler and BuildHandler taken from the container by their ids, and the build condition check
    /// BuildHandler makes, on the database t1.
    /// </summary>
    public class GameHandlerTests
    {
        /// <summary>
        /// Every one of these properties calls Get on each use.
        /// </summary>
        static IUserHandler Users { get { return Get<IUserHandler>("UserHandler"); } }
        static IBuildHandler Builds { get { return Get<IBuildHandler>("BuildHandler"); } }
        static ITB_User_InstBLL UserRows { get { return Get<ITB_User_InstBLL>("tb_user_instBLL"); } }
        static ITB_User_CityBLL Cities { get { return Get<ITB_User_CityBLL>("tb_user_cityBLL"); } }
        static ITB_User_City_Buld_InstBLL CityBuilds { get { return Get<ITB_User_City_Buld_InstBLL>("tb_user_city_buld_instBLL"); } }
        static ITB_Build_TypeBLL BuildTypes { get { return Get<ITB_Build_TypeBLL>("tb_build_typeBLL"); } }
        static ITB_Build_LevelBLL BuildLevels { get { return Get<ITB_Build_LevelBLL>("tb_build_levelBLL"); } }
        static ITB_Build_Upgrade_ConditionBLL Conditions { get { return Get<ITB_Build_Upgrade_ConditionBLL>("tb_build_upgrade_conditionBLL"); } }
        static ITB_Obj_SortBLL Sorts { get { return Get<ITB_Obj_SortBLL>("tb_obj_sortBLL"); } }
        static ITB_User_Defense_Buld_InstBLL Defences { get { return Get<ITB_User_Defense_Buld_InstBLL>("tb_user_defense_buld_instBLL"); } }

        /// <summary>Runs SQL on the database t1 itself, for rows whose key the handlers know by number.</summary>
        static void Sql(string sql)
        {
            // The connection string is read from the "T1" entry of the configuration, and the
            // using block closes the connection when the statement has run.
            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["T1"].ConnectionString))
            {
                connection.Open();
                MySqlCommand command = connection.CreateCommand();
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>Building type 12, the defence building, with level 1 values OPId * 10 for OPIds 3 and 8 to 34, and cost 0.</summary>
        static void NewDefenceType()
        {
            // Type 12 needs this exact key, which the BLL Add cannot give, since NewBuildType has
            // to find out the key the database chose.
            Sql("insert into TB_Build_Type (BuildTypeID, BuildTypeName, IsDefaultBuild) values (12, 'defence', 1)");
            // The OPIds are 1, 3 and 27 values from 8 to 34. OPId 1 gets 0 and each other gets op
            // * 10, for example OPId 8 gets 80 and OPId 21 gets 210, the Dodge and IsAttackAir
            // values the tests expect.
            foreach (int op in new[] { 1, 3 }.Concat(Enumerable.Range(8, 27)))
                BuildLevels.Add(new TB_Build_Level { BuildTypeID = 12, ObjLevel = 1, OPId = op, OPValue = op == 1 ? 0 : op * 10 });
        }

        /// <summary>The defence row of a type 12 building: its Dodge (OPId 8) and IsAttackAir (OPId 21).</summary>
        static object[] DefenceOf(long buildInstId)
        {
            // Single throws unless the building has exactly one defence row.
            TB_User_Defense_Buld_Inst defence = Defences.GetList("", "BuldInstID=" + buildInstId).Single();
            return new object[] { defence.Dodge, defence.IsAttackAir };
        }

        /// <summary>A building type other than 1 and 12 (the two the handlers treat apart), with level 1 values OPId -> value.</summary>
        static long NewBuildType(bool isDefault, params double[] opValues)
        {
            // The id is 0 only on the first pass, so nothing is deleted before the first Add.
            long id = 0;
            do
            {
                if (id != 0) BuildTypes.DeleteById(id);
                BuildTypes.Add(new TB_Build_Type { BuildTypeName = "build", IsDefaultBuild = isDefault });
                // The new type's key is taken as the largest BuildTypeID in the table. When that
                // comes out as 1 or 12, the row is deleted and another is added, until the key is
                // neither.
                id = BuildTypes.GetList("", "").Max(t => t.BuildTypeID);
            } while (id == 1 || id == 12);
            // opValues is read in pairs, OPId then value: NewBuildType(false, 1, 100, 3, 60, 34,
            // 70) gives OPId 1 = 100, 3 = 60 and 34 = 70. The count must be even, or opValues[i +
            // 1] runs past the end.
            for (int i = 0; i < opValues.Length; i += 2)
                BuildLevels.Add(new TB_Build_Level { BuildTypeID = id, ObjLevel = 1, OPId = (int)opValues[i], OPValue = opValues[i + 1] });
            return id;
        }

        static void DeleteBuildType(long id)
        {
            // The level rows go before the type they belong to.
            BuildLevels.DeleteByWhere("BuildTypeID=" + id);
            BuildTypes.DeleteByWhere("BuildTypeID=" + id);
        }

        static TB_User_City NewUserWithCity(int money)
        {
            TB_User_Inst user = UserRows.Add(new TB_User_Inst { UName = "player", CountryId = 1 });
            // Every player made here has CountryId 1 and a main city ("1"); money sets
            // CurMoneyNum.
            return Cities.Add(new TB_User_City { UID = user.UID, CityName = "city", IsMainCity = "1", CurMoneyNum = money });
        }

        static void DeleteUser(long uid)
        {
            // The subqueries go from the user's cities to their buildings, so defence rows are
            // deleted while the building rows they are found through still exist.
            Defences.DeleteByWhere("BuldInstID in(select BuldInstID from TB_User_City_Buld_Inst where CityID in(select CityID from TB_User_City where UID=" + uid + "))");
            CityBuilds.DeleteByWhere("CityID in(select CityID from TB_User_City where UID=" + uid + ")");
            Cities.DeleteByWhere("UID=" + uid);
            UserRows.DeleteByWhere("UID=" + uid);
        }

        /// <summary>A type 1 condition on building type buildTypeId: action 1 at level 1 needs a building of that type.</summary>
        static void NewCondition(long buildTypeId)
        {
            Sorts.Add(new TB_Obj_Sort { SortName = "sort", ParentSortId = 0 });
            // Several sorts may be named 'sort', so the largest SortId is taken as the one just
            // added.
            int sortId = Sorts.GetList("", "SortName='sort'").Max(s => s.SortId);
            Conditions.Add(new TB_Build_Upgrade_Condition { BuildActionId = 1, BuildTypeID = buildTypeId, BuildLevel = 1, JudgeSortId = sortId, JudgeObjId = buildTypeId, JudgeType = "A" });
        }

        static void DeleteCondition(long buildTypeId)
        {
            // The sorts must go first, because their ids are picked through the condition rows
            // that the next line deletes.
            Sorts.DeleteByWhere("SortId in(select JudgeSortId from TB_Build_Upgrade_Condition where BuildTypeID=" + buildTypeId + ")");
            Conditions.DeleteByWhere("BuildTypeID=" + buildTypeId);
        }

        [Fact]
        public void ActivateUserCreatesThePlayerWithAMainCityAndItsDefaultBuildings()
        {
            ITB_City_LevelBLL cityLevels = Get<ITB_City_LevelBLL>("tb_city_levelBLL");
            ITB_Build_TribeBLL tribes = Get<ITB_Build_TribeBLL>("tb_build_tribeBLL");
            // A random country from 100000 to 899999 keeps this test's tribe rows apart from
            // others, so cleanup can delete them by CountryId.
            int country = new Random().Next(100000, 900000);
            // Thirteen city-level rows for city type 1, level 1, each valued 1000 + OPId. The
            // expected city has CurMoneyNum 1002 from OPId 2 and CurBuildQueue 1004 from OPId 4.
            // The OLIds are joined for cleanup.
            string levelIds = string.Join(",", new[] { 1, 2, 3, 4, 5, 6, 14, 15, 16, 17, 18, 19, 20 }
                .Select(op => cityLevels.Add(new TB_City_Level { CityTypeID = 1, CityLevel = 1, OPId = op, OPValue = 1000 + op }).OLId));
            // A default type with OPId 32 = 40, 33 = 50, 3 = 60 and 34 = 70. The building that
            // ActivateUser creates is expected at X 40, Y 50 with Hp 60 and MaxHp 70.
            long buildType = NewBuildType(true, 32, 40, 33, 50, 3, 60, 34, 70);
            TB_Build_Tribe tribe = tribes.Add(new TB_Build_Tribe { CountryId = country, BuildTypeID = buildType });
            // The user stays null if ActivateUser throws, and the finally block then skips
            // DeleteUser.
            TB_User_Inst user = null;
            try
            {
                Assert.Equal("TB_Build_Tribe", tribe.ClassName);
                NewDefenceType();
                // A second tribe row gives the country the defence type 12 as well, so activation
                // also builds one.
                tribes.Add(new TB_Build_Tribe { CountryId = country, BuildTypeID = 12 });
                user = Users.ActivateUser("player", "1", country, "capital");

                Assert.Equal(country, UserRows.GetModel(user.UID).CountryId);
                TB_User_City city = Assert.Single(Cities.GetList("", "UID=" + user.UID));
                Assert.Equal(new object[] { "capital", "1", 1002, 1004 }, new object[] { city.CityName, city.IsMainCity, city.CurMoneyNum, city.CurBuildQueue });
                TB_User_City_Buld_Inst building = Assert.Single(CityBuilds.GetList("", "CityID=" + city.CityID + " and BuldTypeID=" + buildType));
                Assert.Equal(new double?[] { buildType, 40, 50, 60, 70 }, new[] { building.BuldTypeID, building.X, building.Y, building.Hp, building.MaxHp });
                // The defence building's row holds Dodge 80.0 from OPId 8 and IsAttackAir "210"
                // from OPId 21.
                Assert.Equal(new object[] { 80.0, "210" }, DefenceOf(CityBuilds.GetList("", "CityID=" + city.CityID + " and BuldTypeID=12").Single().BuldInstID));
            }
            finally
            {
                if (user != null) DeleteUser(user.UID);
                tribes.DeleteByWhere("CountryId=" + country);
                DeleteBuildType(buildType);
                DeleteBuildType(12);
                cityLevels.DeleteByWhere("OLId in(" + levelIds + ")");
            }
        }

        [Fact]
        public void GetAllUserListAndGetModelReturnThePlayer()
        {
            TB_User_City city = NewUserWithCity(0);
            try
            {
                Assert.Contains(Users.GetAllUserList(), u => u.UID == city.UID);
                // UID is nullable on the city row, hence .Value.
                Assert.Equal("player", Users.GetModel(city.UID.Value).UName);
            }
            finally
            {
                DeleteUser(city.UID.Value);
            }
        }

        [Fact]
        public void CreateBuildAddsTheBuildingAndTakesItsCost()
        {
            // OPId 1 = 100 is the cost. The city starts with 150 money, so after CreateBuild it
            // holds 50.
            long buildType = NewBuildType(false, 1, 100, 3, 60, 34, 70);
            NewCondition(buildType);
            TB_User_City city = NewUserWithCity(150);
            try
            {
                TB_User_City_Buld_Inst building = Builds.CreateBuild(city.CityID, buildType, 5, 6);

                Assert.Equal(building.BuldInstID, Assert.Single(Builds.GetCityBuildList(city.CityID)).BuldInstID);
                // X and Y come from the CreateBuild arguments, while Hp and MaxHp come from OPIds
                // 3 and 34.
                Assert.Equal(new double?[] { buildType, 5, 6, 60, 70 }, new[] { building.BuldTypeID, building.X, building.Y, building.Hp, building.MaxHp });
                Assert.Equal(50, Cities.GetModel(city.CityID).CurMoneyNum);
                NewDefenceType();
                // CreateBuild of type 12 is preceded by a condition row for it. Its OPId 1 cost is
                // 0, so the 50 money left is enough.
                NewCondition(12);
                Assert.Equal(new object[] { 80.0, "210" }, DefenceOf(Builds.CreateBuild(city.CityID, 12, 7, 8).BuldInstID));
            }
            finally
            {
                DeleteUser(city.UID.Value);
                DeleteCondition(buildType);
                DeleteBuildType(buildType);
                DeleteCondition(12);
                DeleteBuildType(12);
            }
        }

        [Fact]
        public void GetMainCityAndGetAbleBuildAnswerForThePlayerAndItsCountry()
        {
            ITB_Build_TribeBLL tribes = Get<ITB_Build_TribeBLL>("tb_build_tribeBLL");
            // Neither type is a default build; tribe rows tie one to country 1 and the other to
            // country 2.
            long buildType = NewBuildType(false), otherCountryType = NewBuildType(false);
            tribes.Add(new TB_Build_Tribe { CountryId = 1, BuildTypeID = buildType });
            tribes.Add(new TB_Build_Tribe { CountryId = 2, BuildTypeID = otherCountryType });
            TB_User_City city = NewUserWithCity(0);
            try
            {
                Assert.Equal(city.CityID, Builds.GetMainCity(city.UID.Value).CityID);
                IList<TB_Build_Type> able = Builds.GetAbleBuild(city.UID.Value);
                Assert.Contains(able, t => t.BuildTypeID == buildType);
                // The player from NewUserWithCity is in country 1, so only the country 1 type is
                // offered.
                Assert.DoesNotContain(able, t => t.BuildTypeID == otherCountryType);
            }
            finally
            {
                DeleteUser(city.UID.Value);
                tribes.DeleteByWhere("BuildTypeID in(" + buildType + "," + otherCountryType + ")");
                DeleteBuildType(buildType);
                DeleteBuildType(otherCountryType);
            }
        }

        [Fact]
        public void CheckUpgradeConditionAllowsWhereConditionRowsExistAndRefusesWhereNone()
        {
            long buildType = NewBuildType(false);
            try
            {
                // Arguments are build type, action 1, level 1 and city 0. With no condition row
                // for the type the check answers false.
                Assert.False(new BuildUpgradeConditionHandler().CheckUpgradeCondition(buildType, 1, 1, 0));
                NewCondition(buildType);
                Assert.True(new BuildUpgradeConditionHandler().CheckUpgradeCondition(buildType, 1, 1, 0));
            }
            finally
            {
                DeleteCondition(buildType);
                DeleteBuildType(buildType);
            }
        }

        [Fact]
        public void CheckUpgradeConditionCountsOnlyTheBuildingsOfTheCity()
        {
            long required = NewBuildType(false), buildType = NewBuildType(false);
            // Conditions are checked under the top sort 0.
            Sql("SET SESSION sql_mode='NO_AUTO_VALUE_ON_ZERO'; INSERT IGNORE INTO TB_Obj_Sort (SortId, SortName, ParentSortId) VALUES (0, 'building', 0)");
            // The condition sits under sort 0 and names the type required as the object a city
            // must have for action 1 at level 1 of the type buildType.
            Conditions.Add(new TB_Build_Upgrade_Condition { BuildActionId = 1, BuildTypeID = buildType, BuildLevel = 1, JudgeSortId = 0, JudgeObjId = required, JudgeType = "A" });
            TB_User_City mine = NewUserWithCity(0), other = NewUserWithCity(0);
            try
            {
                // A required building in another player's city does not satisfy the check for
                // mine.
                CityBuilds.Add(new TB_User_City_Buld_Inst { CityID = other.CityID, BuldTypeID = required });
                Assert.False(new BuildUpgradeConditionHandler().CheckUpgradeCondition(buildType, 1, 1, mine.CityID));
                CityBuilds.Add(new TB_User_City_Buld_Inst { CityID = mine.CityID, BuldTypeID = required });
                Assert.True(new BuildUpgradeConditionHandler().CheckUpgradeCondition(buildType, 1, 1, mine.CityID));
            }
            finally
            {
                DeleteUser(mine.UID.Value);
                DeleteUser(other.UID.Value);
                DeleteCondition(buildType);
                DeleteBuildType(required);
                DeleteBuildType(buildType);
            }
        }
    }
}
