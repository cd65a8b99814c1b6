/*
 * Each test builds its rows through the BLL properties, calls one handler method with ints or
 * FluorineFx ASObject values, and checks the Hashtables returned or the rows left behind. Left
 * counts what remains of a pass tree. DeletePassTree selects rows only by where clauses, so the
 * finally blocks can run it even after the handler under test has already deleted those rows. The
 * last test reaches every dictionary handler by reflection, pairing each one with its BLL through
 * the model type it returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FluorineFx;
using SeldaLio.T1.Handler.Append;
using SeldaLio.T1.Handler.Pass;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;
using Xunit;
using static TestSupport.Container;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Handler.Tests
{
    /// <summary>
    /// The Flex services (Append, Pass, the Dictionary handlers) taken from the container by their ids,
    /// called with what a Flex movie sends, on the database t1 (tests/Container.cs runs scripts/db-setup.sh first).
    /// </summary>
    public class FlexServiceTests
    {
        /// <summary>
        /// Each property resolves its object through Container.Get on every access, so the first
        /// use runs Container's static setup before anything is read.
        /// </summary>
        static IAppend Append { get { return Get<IAppend>("AppendHandler"); } }
        static IPass Pass { get { return Get<IPass>("PassHandler"); } }
        static ITB_Append_GameBLL Games { get { return Get<ITB_Append_GameBLL>("tb_append_gameBLL"); } }
        static ITB_Append_Pass_RelationBLL Relations { get { return Get<ITB_Append_Pass_RelationBLL>("tb_append_pass_relationBLL"); } }
        static ITB_PassBLL Passes { get { return Get<ITB_PassBLL>("tb_passBLL"); } }
        static ITB_Pass_Group_TypeBLL Groups { get { return Get<ITB_Pass_Group_TypeBLL>("tb_pass_group_typeBLL"); } }
        static ITB_Pass_MaterialBLL Soldiers { get { return Get<ITB_Pass_MaterialBLL>("tb_pass_materialBLL"); } }
        static ITB_Scene_InfoBLL Scenes { get { return Get<ITB_Scene_InfoBLL>("tb_scene_infoBLL"); } }
        static ITB_Scene_Sel_InfoBLL SceneLines { get { return Get<ITB_Scene_Sel_InfoBLL>("tb_scene_sel_infoBLL"); } }
        static ITB_Pass_RewardBLL Rewards { get { return Get<ITB_Pass_RewardBLL>("tb_pass_rewardBLL"); } }

        /// <summary>
        /// Builds an ASObject from alternating names and values: AS("id", 5, "x", 11) sets
        /// obj["id"] = 5 and obj["x"] = 11. Names must be strings, and an odd count throws
        /// IndexOutOfRangeException when the missing value is read.
        /// </summary>
        static ASObject AS(params object[] members)
        {
            ASObject obj = new ASObject();
            for (int i = 0; i < members.Length; i += 2) obj[(string)members[i]] = members[i + 1];
            return obj;
        }

        /// <summary>A pass with one squad of one soldier, a type 2 cutscene with a line, and a reward.</summary>
        static TB_Pass NewPassTree(int? relationId)
        {
            // MIId 3 is what GetPassMaterial later reports as mapid, and CopyHard is expected to
            // carry it to the copy.
            TB_Pass pass = Passes.Add(new TB_Pass { RelationID = relationId, PHId = 1, MIId = 3, IsOpen = "1" });
            TB_Pass_Group_Type group = Groups.Add(new TB_Pass_Group_Type { PassId = pass.PassId, OrderNum = 2 });
            // WalkPoint holds patrol points as "x,y;" pairs, here (3,4) and (5,6).
            Soldiers.Add(new TB_Pass_Material { PassId = pass.PassId, GroupID = group.ID, MIId = 7, Num = 5, XPoint = 1, YPoint = 2, WalkPoint = "3,4;5,6;" });
            // Type "2" with TaskID set to the pass id is what ties a scene to a pass. The same
            // pattern, TaskOrPass "2" with TypeID, ties the reward.
            TB_Scene_Info scene = Scenes.Add(new TB_Scene_Info { Type = "2", TaskID = pass.PassId, Des = "scene" });
            SceneLines.Add(new TB_Scene_Sel_Info { SceneId = scene.SIId });
            Rewards.Add(new TB_Pass_Reward { TaskOrPass = "2", TypeID = pass.PassId, ObjId = 1 });
            return pass;
        }

        static int Left(int passId)
        {
            // Sums the pass, its squads, soldiers, type 2 scenes and rewards; scene lines are not
            // counted. Zero means all five kinds are gone.
            return Passes.GetList("", "PassId=" + passId).Count + Groups.GetList("", "PassId=" + passId).Count
                + Soldiers.GetList("", "PassId=" + passId).Count + Scenes.GetList("", "Type='2' and TaskID=" + passId).Count
                + Rewards.GetList("", "TaskOrPass='2' and TypeID=" + passId).Count;
        }

        static void DeletePassTree(int passId)
        {
            // Scene lines go first because they are found through their scene, and soldiers go
            // before squads because they are found through GroupID. The pass row is removed last.
            SceneLines.DeleteByWhere("SceneId in(select SIId from TB_Scene_Info where Type='2' and TaskID=" + passId + ")");
            Scenes.DeleteByWhere("Type='2' and TaskID=" + passId);
            Rewards.DeleteByWhere("TaskOrPass='2' and TypeID=" + passId);
            Soldiers.DeleteByWhere("GroupID in(select ID from TB_Pass_Group_Type where PassId=" + passId + ")");
            Groups.DeleteByWhere("PassId=" + passId);
            Passes.DeleteByWhere("PassId=" + passId);
        }

        [Fact]
        public void FlexGetAppendReturnsTheCampaignWithItsTollgatesAndBattleMaps()
        {
            ITB_Pass_HardBLL hards = Get<ITB_Pass_HardBLL>("tb_pass_hardBLL");
            TB_Append_Game game = Games.Add(new TB_Append_Game { AGName = "campaign", MIId = 4 });
            TB_Pass_Hard hard = hards.Add(new TB_Pass_Hard { PHName = "hard" });
            TB_Append_Pass_Relation relation = Relations.Add(new TB_Append_Pass_Relation { AGId = game.AGId, PassName = "tollgate", MapX = 1, MapY = 2 });
            TB_Pass pass = Passes.Add(new TB_Pass { RelationID = relation.RelationID, PHId = hard.PHId, MIId = 5 });
            try
            {
                // FlexGetAppend nests the game, its tollgates and each tollgate's battle maps.
                // Tollgates are relations keyed by RelationID, and battle maps are passes keyed by
                // PassId and named by their difficulty's PHName.
                Hashtable campaign = Append.FlexGetAppend(game.AGId);

                Assert.Equal("campaign", campaign["name"]);
                Hashtable tollgate = Assert.Single((IList<Hashtable>)campaign["tollgates"]);
                Assert.Equal(relation.RelationID, tollgate["id"]);
                Assert.Equal(2, tollgate["map_Y"]);
                Hashtable battleMap = Assert.Single((IList<Hashtable>)tollgate["battleMaps"]);
                Assert.Equal(pass.PassId, battleMap["id"]);
                Assert.Equal("hard", battleMap["name"]);
            }
            finally
            {
                // Rows are removed in reverse order of creation: pass, relation, difficulty, then
                // the game.
                Passes.DeleteByWhere("PassId=" + pass.PassId);
                Relations.DeleteByWhere("RelationID=" + relation.RelationID);
                hards.DeleteById(hard.PHId);
                Games.DeleteByWhere("AGId=" + game.AGId);
            }
        }

        [Fact]
        public void SaveAppendPointMovesTheTollgate()
        {
            TB_Append_Pass_Relation relation = Relations.Add(new TB_Append_Pass_Relation { AGId = 0, PassName = "tollgate" });
            try
            {
                // y is sent as a double and x as an int, and both must be stored as whole numbers.
                Append.SaveAppendPoint(AS("id", relation.RelationID, "x", 11, "y", 12.0));

                TB_Append_Pass_Relation saved = Relations.GetModel(relation.RelationID);
                Assert.Equal(11, saved.MapX);
                Assert.Equal(12, saved.MapY);
            }
            finally
            {
                Relations.DeleteByWhere("RelationID=" + relation.RelationID);
            }
        }

        [Fact]
        public void SaveAppendPointOnAnIdWithNoTollgateThrows()
        {
            // No relation has id int.MaxValue, and the call is expected to fail with
            // NullReferenceException rather than do nothing.
            Assert.Throws<NullReferenceException>(() => Append.SaveAppendPoint(AS("id", int.MaxValue, "x", 1, "y", 1)));
        }

        [Fact]
        public void GetMaterialReturnsTheChildrenWithTheirTypes()
        {
            ITB_MaterialBLL materials = Get<ITB_MaterialBLL>("tb_materialBLL");
            ITB_Material_TypeBLL types = Get<ITB_Material_TypeBLL>("tb_material_typeBLL");
            TB_Material parent = materials.Add(new TB_Material { MaterialName = "parent", ParentId = 0, IsMap = "0" });
            TB_Material child = materials.Add(new TB_Material { MaterialName = "child", ParentId = parent.MaterialId, IsMap = "0" });
            TB_Material_Type type = types.Add(new TB_Material_Type { MaterialId = child.MaterialId, MIName = "tank" });
            try
            {
                // For the parent, GetMaterial must return one node for its only child, marked with
                // IsChild false. The node's array lists that child's material types.
                Hashtable node = Assert.Single(Pass.GetMaterial(parent.MaterialId));

                Assert.Equal(child.MaterialId, node["id"]);
                Assert.Equal(false, node["IsChild"]);
                Hashtable soldier = Assert.Single((IList<Hashtable>)node["array"]);
                Assert.Equal(type.MIId, soldier["id"]);
                Assert.Equal("tank", soldier["name"]);
            }
            finally
            {
                types.DeleteById(type.MIId);
                materials.DeleteById(child.MaterialId);
                materials.DeleteById(parent.MaterialId);
            }
        }

        [Fact]
        public void GetPassMaterialReturnsTheSquadsSoldiersAndPatrolPoints()
        {
            TB_Pass pass = NewPassTree(null);
            try
            {
                Hashtable map = Pass.GetPassMaterial(pass.PassId);

                // mapid comes from the pass's MIId 3, OrderNum from the squad, and MID from the
                // soldier's MIId 7.
                Assert.Equal(3, map["mapid"]);
                Hashtable team = Assert.Single((IList<Hashtable>)map["teams"]);
                Assert.Equal(2, team["OrderNum"]);
                Hashtable soldier = Assert.Single((IList<Hashtable>)team["MaterialList"]);
                Assert.Equal(7, soldier["MID"]);
                // The patrol points are parsed from "3,4;5,6;" and returned as strings, so the
                // flattened x, y sequence is "3", "4", "5", "6".
                Assert.Equal(new[] { "3", "4", "5", "6" }, ((IList<Hashtable>)soldier["patrolPoints"]).SelectMany(p => new[] { p["x"], p["y"] }).ToArray());
            }
            finally
            {
                DeletePassTree(pass.PassId);
            }
        }

        [Fact]
        public void SavePassMaterialReplacesTheSquadsWithThoseTheMovieSends()
        {
            TB_Pass pass = NewPassTree(null);
            try
            {
                // The soldier as the movie sends it: pendingAmount stands for Num, y is a double,
                // MaxStopTime is empty, and the patrol points come as a list of objects.
                ASObject soldier = AS("MID", 9, "x", 10, "y", 20.0, "pendingAmount", 6, "MinStopTime", 1, "MaxStopTime", "", "className", "Soldier",
                    "patrolPoints", new object[] { AS("x", 3, "y", 4), AS("x", 5, "y", 6) });
                Pass.SavePassMaterial(AS("id", pass.PassId, "className", "BattleMap", "teams", new object[] { AS("OrderNum", 1, "MaterialList", new object[] { soldier }) }));

                // Only the squad that was sent, with OrderNum 1, may remain; the OrderNum 2 squad
                // made by NewPassTree must be gone.
                TB_Pass_Group_Type group = Assert.Single(Groups.GetList("", "PassId=" + pass.PassId));
                Assert.Equal(1, group.OrderNum);
                TB_Pass_Material saved = Assert.Single(Soldiers.GetList("", "PassId=" + pass.PassId));
                Assert.Equal(group.ID, saved.GroupID);
                // y 20.0 is stored as 20 and the empty MaxStopTime as null, and the patrol points
                // are joined back into "3,4;5,6;".
                Assert.Equal(new object[] { 9, 10, 20, 6, 1, null, "3,4;5,6;" },
                    new object[] { saved.MIId, saved.XPoint, saved.YPoint, saved.Num, saved.MinStopTIme, saved.MaxStopTIme, saved.WalkPoint });
            }
            finally
            {
                DeletePassTree(pass.PassId);
            }
        }

        [Fact]
        public void CopyHardCopiesThePassWithItsSquadsCutscenesAndRewardsToTheTargetTollgate()
        {
            TB_Append_Pass_Relation target = Relations.Add(new TB_Append_Pass_Relation { AGId = 77, PassName = "target" });
            TB_Pass source = NewPassTree(null);
            // Stays null unless the copy is found, so the finally block deletes a copy tree only
            // when there is one.
            TB_Pass copy = null;
            try
            {
                Pass.CopyHard(source.PassId, target.RelationID, 2);

                copy = Assert.Single(Passes.GetList("", "RelationID=" + target.RelationID));
                // The copy takes PHId 2 from the call, AGId 77 from the target relation and MIId 3
                // from the source pass.
                Assert.Equal(new int?[] { 2, 77, 3 }, new[] { copy.PHId, copy.AGId, copy.MIId });
                TB_Pass_Group_Type group = Assert.Single(Groups.GetList("", "PassId=" + copy.PassId));
                Assert.Equal(7, Assert.Single(Soldiers.GetList("", "GroupID=" + group.ID)).MIId);
                TB_Scene_Info scene = Assert.Single(Scenes.GetList("", "Type='2' and TaskID=" + copy.PassId));
                Assert.Single(SceneLines.GetList("", "SceneId=" + scene.SIId));
                Assert.Single(Rewards.GetList("", "TypeID=" + copy.PassId));
                // The source must keep its own squad, which shows the tree was copied, not moved.
                Assert.Single(Groups.GetList("", "PassId=" + source.PassId));
            }
            finally
            {
                if (copy != null) DeletePassTree(copy.PassId);
                DeletePassTree(source.PassId);
                Relations.DeleteByWhere("RelationID=" + target.RelationID);
            }
        }

        [Fact]
        public void DelPassHardDeletesThePassAndEverythingUnderIt()
        {
            TB_Pass pass = NewPassTree(null);
            try
            {
                // DelPassHard takes a pass id. The finally cleanup runs in any case and selects
                // nothing once the call has removed the rows.
                Pass.DelPassHard(pass.PassId);

                Assert.Equal(0, Left(pass.PassId));
            }
            finally
            {
                DeletePassTree(pass.PassId);
            }
        }

        [Fact]
        public void DelPassDeletesTheTollgateAndItsPasses()
        {
            TB_Append_Pass_Relation relation = Relations.Add(new TB_Append_Pass_Relation { AGId = 0, PassName = "tollgate" });
            TB_Pass pass = NewPassTree(relation.RelationID);
            try
            {
                // DelPass takes the relation id and must remove the relation and the pass tree
                // under it.
                Pass.DelPass(relation.RelationID);

                Assert.Null(Relations.GetModel(relation.RelationID));
                Assert.Equal(0, Left(pass.PassId));
            }
            finally
            {
                DeletePassTree(pass.PassId);
                Relations.DeleteByWhere("RelationID=" + relation.RelationID);
            }
        }

        [Fact]
        public void DelAppendDeletesTheCampaignItsTollgatesAndTheirPasses()
        {
            TB_Append_Game game = Games.Add(new TB_Append_Game { AGName = "campaign" });
            TB_Append_Pass_Relation relation = Relations.Add(new TB_Append_Pass_Relation { AGId = game.AGId, PassName = "tollgate" });
            TB_Pass pass = NewPassTree(relation.RelationID);
            try
            {
                // DelAppend takes the game id and must remove the game, its relations and their
                // pass trees.
                Pass.DelAppend(game.AGId);

                Assert.Null(Games.GetModel(game.AGId));
                Assert.Null(Relations.GetModel(relation.RelationID));
                Assert.Equal(0, Left(pass.PassId));
            }
            finally
            {
                DeletePassTree(pass.PassId);
                Relations.DeleteByWhere("RelationID=" + relation.RelationID);
                Games.DeleteByWhere("AGId=" + game.AGId);
            }
        }

        [Fact]
        public void EachDictionaryServiceReturnsTheRowsOfItsTable()
        {
            // Space-separated container ids, split below; each one names a handler with one
            // GetAllTB_ method.
            string ids = "Dictionary.TB_Append_GameHandler TB_Append_Game_ReferencesHandler TB_Append_Pass_RelationHandler TB_Build_ActionHandler"
                + " TB_Build_InflHandler TB_Build_LevelHandler TB_Build_PropHandler TB_Build_TribeHandler TB_Build_TypeHandler TB_Build_Upgrade_ConditionHandler"
                + " TB_City_LevelHandler TB_City_PropHandler TB_CountryHandler TB_Gloabal_Task_TargetHandler TB_MaterialHandler TB_Material_TypeHandler"
                + " TB_NpcHandler TB_Obj_SortHandler TB_PassHandler TB_Pass_Group_TypeHandler TB_Pass_HardHandler TB_Pass_MaterialHandler TB_Pass_PartHandler"
                + " TB_Pass_RewardHandler TB_ResHandler TB_Scene_InfoHandler TB_Scene_Sel_InfoHandler TB_User_LevelHandler TB_User_PropHandler";
            foreach (string id in ids.Split(' '))
            {
                object handler = Get<object>(id);
                // The handler must have exactly one public method whose name starts with
                // GetAllTB_. The first generic argument of its return type is the model, for
                // instance TB_Npc.
                MethodInfo getAll = handler.GetType().GetMethods().Single(m => m.Name.StartsWith("GetAllTB_"));
                Type model = getAll.ReturnType.GetGenericArguments()[0];
                object bll = Get<object>(model.Name.ToLower() + "BLL");
                Type bllType = bll.GetType().GetInterfaces().Single(i => i.Name == "I" + model.Name + "BLL");
                // The first property that GetProperties reports is taken as the key.
                PropertyInfo key = model.GetProperties()[0];
                Func<long[]> keys = () => ((IEnumerable)getAll.Invoke(handler, null)).Cast<object>().Select(r => Convert.ToInt64(key.GetValue(r))).ToArray();
                long[] before = keys();
                // The handler must return as many rows as the BLL's GetList returns with empty
                // arguments.
                Assert.Equal(before.Length, ((IEnumerable)bllType.GetMethod("GetList").Invoke(bll, new object[] { "", "" })).Cast<object>().Count());
                bllType.GetMethod("Add").Invoke(bll, new[] { Activator.CreateInstance(model) });
                // Adding one default model must add exactly one new key to the handler's list, and
                // that row is then deleted by that key.
                long added = Assert.Single(keys().Except(before));
                bllType.GetMethod("DeleteById").Invoke(bll, new object[] { added });
            }
        }
    }
}
