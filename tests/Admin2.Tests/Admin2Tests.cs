/*
 * Exercises the running site's admin actions for dungeon types, levels, Flash pages and the user
 * list over HTTP, then checks the database through BLL objects fetched from the Spring context.
 * Each test builds its own rows with NewMap, NewHard, NewGame and NewPass. These create the data
 * and also record ids in the instance lists that Dispose walks after the test; xUnit makes a new
 * instance for each test, so those lists never carry over. Form bodies are flat name/value arrays
 * built by Fields, where a test's extra pairs replace defaults of the same name. The assembly
 * attribute turns off parallel runs, so the shared site and database serve one test at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;
using Spring.Context.Support;
using TestSupport;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Admin2.Tests
{
    /// <summary>
    /// Admin screens part 2 (dungeon types, levels, Flash pages, user list) over HTTP against the
    /// started site, posting the fields their views post; rows are checked through the container's
    /// BLL objects, and every row a test makes is removed afterwards.
    /// </summary>
    public class Admin2Tests : IDisposable
    {
        /// <summary>
        /// Looks the object up by id in the Spring application context on every call and casts it.
        /// A property whose id resolves to an object of another type throws InvalidCastException in
        /// whichever test first touches it.
        /// </summary>
        private static T Get<T>(string id) { return (T)ContextRegistry.GetContext().GetObject(id); }
        /// <summary>
        /// None of these properties caches its object, so each use goes back to the container. The
        /// ids are the container's object names and must match them exactly, spelling included.
        /// </summary>
        private static ITB_Append_GameBLL Games { get { return Get<ITB_Append_GameBLL>("tb_append_gameBLL"); } }
        private static ITB_Append_Game_ReferencesBLL References { get { return Get<ITB_Append_Game_ReferencesBLL>("tb_append_game_referencesBLL"); } }
        private static ITB_Append_Pass_RelationBLL Relations { get { return Get<ITB_Append_Pass_RelationBLL>("tb_append_pass_relationBLL"); } }
        private static ITB_PassBLL Passes { get { return Get<ITB_PassBLL>("tb_passBLL"); } }
        private static ITB_Pass_HardBLL Hards { get { return Get<ITB_Pass_HardBLL>("tb_pass_hardBLL"); } }
        private static ITB_Pass_RewardBLL Rewards { get { return Get<ITB_Pass_RewardBLL>("tb_pass_rewardBLL"); } }
        private static ITB_Pass_PartBLL Parts { get { return Get<ITB_Pass_PartBLL>("tb_pass_partBLL"); } }
        private static ITB_Gloabal_Task_TargetBLL Targets { get { return Get<ITB_Gloabal_Task_TargetBLL>("tb_gloabal_task_targetBLL"); } }
        private static ITB_Scene_InfoBLL Scenes { get { return Get<ITB_Scene_InfoBLL>("tb_scene_infoBLL"); } }
        private static ITB_Scene_Sel_InfoBLL SceneSels { get { return Get<ITB_Scene_Sel_InfoBLL>("tb_scene_sel_infoBLL"); } }
        private static ITB_Material_TypeBLL Maps { get { return Get<ITB_Material_TypeBLL>("tb_material_typeBLL"); } }
        private static ITB_User_InstBLL Users { get { return Get<ITB_User_InstBLL>("tb_user_instBLL"); } }

        /// <summary>
        /// Ids of rows this test made, which Dispose deletes. Passes, rewards, relations and
        /// targets made through the site are not listed here, only the game, difficulty and map
        /// they were created against.
        /// </summary>
        private readonly List<int> games = new List<int>(), hards = new List<int>(), maps = new List<int>();
        /// <summary>
        /// Files the site wrote for this test, such as uploaded pictures. File.Delete does not
        /// throw when the file is already absent.
        /// </summary>
        private readonly List<string> files = new List<string>();

        public void Dispose()
        {
            // For each game, the pass handler's DelAppend runs first, then the game's references,
            // then scene choices, then scenes. Choices are found through a subquery on
            // TB_Scene_Info, so they must be deleted before the scenes they point to, or they
            // could no longer be found.
            foreach (int id in games)
            {
                Get<SeldaLio.T1.Handler.Pass.IPass>("PassHandler").DelAppend(id);
                References.DeleteByWhere("AGId=" + id);
                SceneSels.DeleteByWhere("SceneId in(select SIId from TB_Scene_Info where Type='1' and TaskID=" + id + ")");
                Scenes.DeleteByWhere("Type='1' and TaskID=" + id);
            }
            // Difficulties and maps go after the games, since passes were created pointing at
            // them.
            foreach (int id in hards) Hards.DeleteById(id);
            foreach (int id in maps) Maps.DeleteById(id);
            foreach (string file in files) File.Delete(file);
        }

        /// <summary>
        /// Takes eight hex characters of a new GUID after the prefix, e.g. "ag" plus "3f2a9c01".
        /// This keeps names distinct, so name queries such as the AGName lookup in the
        /// blank-position test only see this test's rows.
        /// </summary>
        private static string NewName(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// Reads the first run of digits right after path in a response body. For
        /// "...'/AppendGame/Edit/42')" with path "/AppendGame/Edit/" it returns 42. Without a match
        /// Groups[1].Value is empty and int.Parse throws FormatException, so a missing redirect
        /// fails the test here.
        /// </summary>
        private static int IdIn(string body, string path)
        {
            return int.Parse(Regex.Match(body, Regex.Escape(path) + @"(\d+)").Groups[1].Value);
        }

        /// <summary>The form's fields: the defaults, less those that extra gives again, then extra.</summary>
        private static string[] Fields(string[] defaults, string[] extra)
        {
            // Names sit at the even indexes of extra and values at the odd ones. Worked: defaults
            // {"A","1","B","2"} and extra {"B","9","C","3"} give {"A","1","B","9","C","3"}. A name
            // repeated in extra, such as jcjl, stays repeated, while every default with that name
            // is dropped. defaults must have even length, or defaults[i + 1] runs past its end.
            HashSet<string> given = new HashSet<string>(extra.Where((s, i) => i % 2 == 0));
            List<string> list = new List<string>();
            for (int i = 0; i < defaults.Length; i += 2)
                if (!given.Contains(defaults[i])) list.AddRange(new[] { defaults[i], defaults[i + 1] });
            list.AddRange(extra);
            return list.ToArray();
        }

        /// <summary>
        /// Every reward field is posted as 0 unless a test gives its own value. The reward lists
        /// the tests expect contain no row for a field left at 0.
        /// </summary>
        private static readonly string[] RewardDefaults = { "JCZG", "0", "JCGX", "0", "AZG", "0", "AGX", "0", "SSZG", "0", "SSGX", "0", "SSSZG", "0", "SSSGX", "0" };

        private int NewMap()
        {
            // MaterialId 3 is what the Edit pages are expected to show in their MaterialID field
            // for a type or pass using this map.
            TB_Material_Type map = new TB_Material_Type { MaterialId = 3, MIName = NewName("map") };
            Maps.Add(map);
            // The new key is read from MIId after Add, so Add is relied on to fill it in. It is
            // recorded before returning, so Dispose removes the map even if the test then fails.
            maps.Add(map.MIId);
            return map.MIId;
        }

        private int NewHard()
        {
            TB_Pass_Hard hard = new TB_Pass_Hard { PHName = NewName("hard") };
            Hards.Add(hard);
            // The key is read after Add fills it and is recorded at once for Dispose.
            hards.Add(hard.PHId);
            return hard.PHId;
        }

        private static string[] GameFields(string name, int map, params string[] extra)
        {
            // The defaults place the four references: AX/AY, CX/CY, RX/RY and EX/EY become
            // CountryId 1 to 4. The save test therefore expects 1:1,2, 2:3,4, 3:5,6 and 4:7,8.
            // MIId 0 is what NewGame passes when a test names no map.
            return Fields(new[] { "AGName", name, "AttackedCount", "3", "MIId", map.ToString(), "AX", "1", "AY", "2", "CX", "3", "CY", "4", "RX", "5", "RY", "6", "EX", "7", "EY", "8" }, extra);
        }

        private int NewGame(string name, int map = 0)
        {
            // Posts the add form and takes the new id from the Edit link in the response. The id
            // is recorded so Dispose cleans up the type and the rows made against it.
            int id = IdIn(Site.Post("AppendGame/Save", GameFields(name, map)), "/AppendGame/Edit/");
            games.Add(id);
            return id;
        }

        private static string[] PassFields(int game, int hard, int map, string name, string[] extra)
        {
            // The pass form's fields with one game, difficulty and map, single-user settings, and
            // RewardDefaults appended. The "@PassPic" pair defaults to an empty value. Tests that
            // give a file name for it then look for the stored picture under images/PassPic.
            return Fields(new[] { "AGId", game.ToString(), "PassName", name, "PassDes", "d", "MapX", "1", "MapY", "2", "@PassPic", "",
                "PHId", hard.ToString(), "MIId", map.ToString(), "IsMany", "0", "MinUserNum", "1", "MaxUserNum", "1",
                "IsWithPart", "0", "IsHide", "0", "IsOpen", "1", "Time", "0", "AttackNum", "0" }.Concat(RewardDefaults).ToArray(), extra);
        }

        private static int NewPass(int game, int hard, int map, string name, params string[] extra)
        {
            // RelationID 0 goes in as a default, so an extra RelationID from a test would replace
            // it. The new pass id comes from the Pass Edit link in the response.
            return IdIn(Site.PostMultipart("Pass/AddPass", Fields(new[] { "RelationID", "0" }, PassFields(game, hard, map, name, extra))), "/Pass/Edit/");
        }

        private static string EditPass(TB_Pass pass, string btnType, string name, params string[] extra)
        {
            // RelationID, PassId, game, difficulty and map are taken from the stored pass, so the
            // post targets that row. AGId, PHId and MIId are nullable, and .Value throws if the
            // pass lacks one. DelThingsType defaults to empty; tests pass "," plus a reward id to
            // delete that reward.
            return Site.PostMultipart("Pass/Edit/" + pass.PassId, Fields(new[] { "RelationID", pass.RelationID.ToString(), "PassId", pass.PassId.ToString(),
                "BtnType", btnType, "DelThingsType", "" }, PassFields(pass.AGId.Value, pass.PHId.Value, pass.MIId.Value, name, extra)));
        }

        private static List<TB_Pass_Reward> RewardsOf(int passId)
        {
            // Rows are ordered by ID, so indexes follow insert order.
            // EditPostSavesThePassAndOnlyItsRewards relies on rows[2] and rows[3] being the two
            // jcjl rows.
            return Rewards.GetList("", "TypeID=" + passId).OrderBy(t => t.ID).ToList();
        }

        [Fact]
        public void AppendGameIndexFormPostsTheFieldsAddAppendReads()
        {
            string page = Site.Get("AppendGame/Index");
            Assert.Contains("action=\"/AppendGame/Save\"", page);
            // Checks every field name GameFields posts, so the form and the helper stay in step.
            foreach (string name in new[] { "AGName", "AttackedCount", "MIId", "AX", "AY", "CX", "CY", "RX", "RY", "EX", "EY" })
                Assert.Contains("name=\"" + name + "\"", page);
        }

        [Fact]
        public void SaveAddsTheTypeWithItsFourReferencesAndOpensItsEditPage()
        {
            string name = NewName("ag");
            string body = Site.Post("AppendGame/Save", GameFields(name, 0));
            int id = IdIn(body, "/AppendGame/Edit/");
            games.Add(id);
            // The whole redirect script with the new id is compared, message text included.
            Assert.Contains("top.leftFrame.location.reload();parent.MsgBox('副本类型添加成功！','/AppendGame/Edit/" + id + "')", body);
            Assert.Equal(name, Games.GetModel(id).AGName);
            IList<TB_Append_Game_References> refs = References.GetList("", "AGId=" + id);
            // References sorted by CountryId and shown as country:x,y, matching the coordinate
            // pairs posted by GameFields.
            Assert.Equal(new[] { "1:1,2", "2:3,4", "3:5,6", "4:7,8" },
                refs.OrderBy(r => r.CountryId).Select(r => r.CountryId + ":" + r.AGRPositionX + "," + r.AGRPositionY));
        }

        [Fact]
        public void EditShowsTheTypeItsMapItsReferencesAndItsStory()
        {
            int id = NewGame(NewName("ag"), NewMap());
            // A type-1 scene with one choice, tied to the new type; Dispose removes both through
            // the type id.
            TB_Scene_Info scene = new TB_Scene_Info { Type = "1", TaskID = id, coutent = "story1" };
            Scenes.Add(scene);
            SceneSels.Add(new TB_Scene_Sel_Info { SceneId = scene.SIId, Coutent = "choice1" });
            string page = Site.Get("AppendGame/Edit/" + id);
            Assert.Contains("name=\"AppendTypeID\" value=\"" + id + "\"", page);
            Assert.Contains("name=\"RX\" value=\"5\"", page);
            Assert.Contains("id=\"MaterialID\" value=\"3\"", page);
            Assert.Contains("story1", page);
            Assert.Contains("choice1", page);
        }

        [Fact]
        public void SaveAppendUpdatesTheTypeAndItsReferences()
        {
            int id = NewGame(NewName("ag"));
            string name = NewName("ag");
            // AX 21 replaces the default 1, so country 1's X must change. BtnType 1 asks for the
            // plain save response checked below.
            string body = Site.Post("AppendGame/SaveAppend", GameFields(name, 0, "AppendTypeID", id.ToString(), "AX", "21", "BtnType", "1"));
            Assert.Equal("<script>top.leftFrame.location.reload();parent.MsgBox('副本类型修改成功！','/AppendGame/Edit/" + id + "');</script>", body);
            Assert.Equal(name, Games.GetModel(id).AGName);
            Assert.Equal(21, References.GetList("", "AGId=" + id + " and CountryId=1")[0].AGRPositionX);
        }

        [Fact]
        public void SaveAndSaveAppendWithABlankPositionChangeNothing()
        {
            string name = NewName("ag");
            // A blank EY must make the post fail, and afterwards no type with that name may exist.
            // The unique name keeps other rows out of the query.
            Assert.Throws<Exception>(() => Site.Post("AppendGame/Save", GameFields(name, 0, "EY", "")));
            Assert.Empty(Games.GetList("", "AGName='" + name + "'"));

            int id = NewGame(NewName("ag"));
            string before = Games.GetModel(id).AGName;
            // The update with a blank EY must fail too, leaving the stored name as it was.
            Assert.Throws<Exception>(() => Site.Post("AppendGame/SaveAppend", GameFields(name, 0, "AppendTypeID", id.ToString(), "EY", "", "BtnType", "1")));
            Assert.Equal(before, Games.GetModel(id).AGName);
        }

        [Fact]
        public void EditOfATypeWithoutAMapShowsNoMaterial()
        {
            // Added directly through the BLL with no MIId, so the Edit page should show material
            // 0. The id is recorded in games for cleanup.
            TB_Append_Game game = new TB_Append_Game { AGName = NewName("ag") };
            Games.Add(game);
            games.Add(game.AGId);
            Assert.Contains("id=\"MaterialID\" value=\"0\"", Site.Get("AppendGame/Edit/" + game.AGId));
        }

        [Fact]
        public void SaveAppendWithBtnType2GoesOnToAppendFlex()
        {
            int id = NewGame(NewName("ag"));
            string body = Site.Post("AppendGame/SaveAppend", GameFields(NewName("ag"), 0, "AppendTypeID", id.ToString(), "BtnType", "2"));
            // BtnType 2 adds a second script that sends the parent frame to the type's Flash page.
            Assert.EndsWith("</script><script>parent.location.href='/Flash/AppendFlex/" + id + "';</script>", body);
        }

        [Fact]
        public void PassAddFormListsTheDifficulties()
        {
            int hard = NewHard();
            // AGId and RelationID from the query string come back in the form's fields, and the
            // new difficulty must appear as an option.
            string page = Site.Get("Pass/Add?AGId=5&RelationID=0");
            Assert.Contains("action=\"/Pass/AddPass\" enctype=\"multipart/form-data\"", page);
            Assert.Contains("name=\"AGId\" value=\"5\"", page);
            Assert.Contains("<option value=\"" + hard + "\">", page);
            Assert.Contains("name=\"PassPic\"", page);
        }

        [Fact]
        public void AddPassAddsTheRelationThePassItsRewardsAndItsPicture()
        {
            int game = NewGame(NewName("ag")), hard = NewHard(), map = NewMap();
            string name = NewName("pass");
            // Traced against the expected rewards: JCZG 10 gives the row with ObjAttId 11, and the
            // first jcjl pair gives object 101 with count 2. SSSGX 3 gives ObjAttId 13 under
            // TaskOrPass 6. The second jcjl pair has count "x" and must produce no row. Every
            // other reward field stays 0 and adds none.
            int passId = NewPass(game, hard, map, name, "@PassPic", "p.png", "JCZG", "10",
                "jcjl", "101", "jcjlNum", "2", "jcjl", "102", "jcjlNum", "x", "SSSGX", "3");
            TB_Pass pass = Passes.GetModel(passId);
            TB_Append_Pass_Relation relation = Relations.GetModel(pass.RelationID.Value);
            // The picture is expected under the site root, named by the relation id plus the
            // uploaded file's extension. It is recorded before the asserts, so Dispose removes it
            // even on failure.
            string picture = Path.Combine(Site.Root, "SeldaLio.T1.MVCWEB/images/PassPic", relation.RelationID + ".png");
            files.Add(picture);
            // The relation carries the name and the game; the pass repeats the game and takes the
            // difficulty.
            Assert.Equal(new object[] { name, game, game, hard }, new object[] { relation.PassName, relation.AGId, pass.AGId, pass.PHId });
            Assert.Equal(new[] { "2/1/0/11=10", "2/2/101/=2", "6/1/0/13=3" },
                RewardsOf(passId).Select(t => t.TaskOrPass + "/" + t.SortId + "/" + t.ObjId + "/" + t.ObjAttId + "=" + t.AttVal));
            Assert.True(File.Exists(picture));
        }

        [Fact]
        public void PassEditShowsThePassAndItsRewards()
        {
            int game = NewGame(NewName("ag"));
            string name = NewName("pass");
            // A second pass of the same game with reward object 555, so the page must show only
            // the edited pass's rewards.
            NewPass(game, NewHard(), NewMap(), NewName("pass"), "jcjl", "555", "jcjlNum", "1");
            int passId = NewPass(game, NewHard(), NewMap(), name, "JCZG", "10", "jcjl", "101", "jcjlNum", "2");
            string page = Site.Get("Pass/Edit/" + passId);
            Assert.DoesNotContain("value=\"555\"", page);
            Assert.Contains("name=\"PassName\" value=\"" + name + "\"", page);
            Assert.Contains("id=\"MaterialID\" value=\"3\"", page);
            Assert.Contains("name=\"JCZG\" value=\"10\"", page);
            // The jcjl row is the second reward by ID, after the JCZG row. Its hidden jcjlID
            // carries that row's id for the edit post.
            Assert.Contains("name=\"jcjl\" value=\"101\" /> 数量 <input type=\"text\" name=\"jcjlNum\" value=\"2\" /><input type=\"hidden\" name=\"jcjlID\" value=\"" + RewardsOf(passId)[1].ID + "\"", page);
        }

        [Fact]
        public void EditPostSavesThePassAndOnlyItsRewards()
        {
            int game = NewGame(NewName("ag")), hard = NewHard(), map = NewMap();
            // A sibling pass with its own rewards, which the edit must leave untouched.
            int other = NewPass(game, hard, map, NewName("pass"), "JCZG", "10", "JCGX", "4");
            int passId = NewPass(game, hard, map, NewName("pass"), "JCZG", "20", "JCGX", "5", "jcjl", "101", "jcjlNum", "2", "jcjl", "102", "jcjlNum", "1");
            List<TB_Pass_Reward> rows = RewardsOf(passId);
            string name = NewName("pass");
            // Traced against rows: index 0 is JCZG 20, 1 is JCGX 5, 2 is jcjl 101 and 3 is jcjl
            // 102. The post sets JCZG to 25 and leaves JCGX at its default 0. It deletes rows[3]
            // through DelThingsType, changes rows[2]'s count to 7 and adds jcjl 103 with an empty
            // id. Below, exactly three rows are expected, with the JCGX row gone.
            string body = EditPass(Passes.GetModel(passId), "1", name, "JCZG", "25", "DelThingsType", "," + rows[3].ID,
                "jcjl", "101", "jcjlNum", "7", "jcjlID", rows[2].ID.ToString(), "jcjl", "103", "jcjlNum", "1", "jcjlID", "");
            Assert.Contains("parent.MsgBox('关卡信息修改成功！','/Pass/Edit/" + passId + "')", body);
            Assert.Equal(name, Relations.GetModel(Passes.GetModel(passId).RelationID.Value).PassName);
            Assert.Equal(new[] { "1/0/11=25", "2/101/=7", "2/103/=1" }, RewardsOf(passId).Select(t => t.SortId + "/" + t.ObjId + "/" + t.ObjAttId + "=" + t.AttVal));
            // The other pass keeps 11=10 and 13=4 from its own JCZG and JCGX.
            Assert.Equal(new[] { "11=10", "13=4" }, RewardsOf(other).Select(t => t.ObjAttId + "=" + t.AttVal));
        }

        [Fact]
        public void EditPostWithBtnType2CopiesThePassIntoTheMissingDifficulties()
        {
            // Two difficulties exist, but the pass is made only for hard. BtnType 2 must create
            // exactly one pass in missing for the same relation; Single fails on zero or on more.
            int game = NewGame(NewName("ag")), hard = NewHard(), missing = NewHard();
            int passId = NewPass(game, hard, NewMap(), NewName("pass"), "JCZG", "10");
            TB_Pass pass = Passes.GetModel(passId);
            EditPass(pass, "2", NewName("pass"), "JCZG", "10");
            TB_Pass copy = Passes.GetList("", "RelationID=" + pass.RelationID + " and PHId=" + missing).Single();
            // The copy must carry the JCZG 10 reward.
            Assert.Equal(new[] { "11=10" }, RewardsOf(copy.PassId).Select(t => t.ObjAttId + "=" + t.AttVal));
        }

        [Fact]
        public void EditPostWithBtnType3GoesOnToPassFlexOnly()
        {
            int passId = NewPass(NewGame(NewName("ag")), NewHard(), NewMap(), NewName("pass"));
            string body = EditPass(Passes.GetModel(passId), "3", NewName("pass"));
            // BtnType 3 answers only with the redirect; the exact comparison rules out any message
            // script.
            Assert.Equal("<script>parent.location.href='/Flash/PassFlex/" + passId + "';</script>", body);
        }

        [Fact]
        public void DelHardDeletesTheDifficultyAndItsRewards()
        {
            int passId = NewPass(NewGame(NewName("ag")), NewHard(), NewMap(), NewName("pass"), "JCZG", "10");
            Assert.Equal("<script>top.leftFrame.location.reload();parent.MsgBox('数据删除成功！');</script>", Site.Get("Pass/DelHard/" + passId));
            Assert.Null(Passes.GetModel(passId));
            // Rewards keyed by the deleted pass id must be gone too.
            Assert.Empty(RewardsOf(passId));
        }

        [Fact]
        public void DelHardOfAnUnknownDifficultyWritesNothing()
        {
            // An id with no pass behind it must give an empty response.
            Assert.Equal("", Site.Get("Pass/DelHard/2000000000"));
        }

        [Fact]
        public void CopyCopiesTheDifficultyWithItsRewardsAndConditions()
        {
            int hard = NewHard(), target = NewHard();
            int passId = NewPass(NewGame(NewName("ag")), hard, NewMap(), NewName("pass"), "JCGX", "6");
            // A level target and a type-2 scene on the source pass, both of which the copy must
            // carry.
            Targets.Add(new TB_Gloabal_Task_Target { TaskOrNpc = "6", TaskID = passId, SortId = 1, ObjId = "0", Judge_Type = "1", Att_Val = 20 });
            Scenes.Add(new TB_Scene_Info { Type = "2", TaskID = passId, coutent = "scene" });
            TB_Pass pass = Passes.GetModel(passId);
            // Posts the source pass, the relation to copy into and the target difficulty; the
            // action answers with an empty body.
            Assert.Equal("", Site.Post("Pass/Copy", "cmbHard_Import", passId.ToString(), "iToPassID", pass.RelationID.ToString(), "CoptHard", target.ToString()));
            TB_Pass copy = Passes.GetList("", "RelationID=" + pass.RelationID + " and PHId=" + target).Single();
            Assert.Equal(new[] { "13=6" }, RewardsOf(copy.PassId).Select(t => t.ObjAttId + "=" + t.AttVal));
            // Targets with TaskOrNpc 5 are left out, and the copy must hold just the level target
            // 6/1=20.
            Assert.Equal("6/1=20", Targets.GetList("", "TaskID=" + copy.PassId + " and TaskOrNpc<>'5'").Select(t => t.TaskOrNpc + "/" + t.SortId + "=" + t.Att_Val).Single());
            Assert.Equal("scene", Scenes.GetList("", "Type='2' and TaskID=" + copy.PassId).Single().coutent);
        }

        [Fact]
        public void EditConditionShowsThePassTargetsAndTheSteps()
        {
            int passId = NewPass(NewGame(NewName("ag")), NewHard(), NewMap(), NewName("pass"));
            // A pass target plus a step whose type-5 target is keyed by the step id; the page must
            // show both and the step's data.
            TB_Gloabal_Task_Target target = new TB_Gloabal_Task_Target { TaskOrNpc = "4", TaskID = passId, SortId = 2, ObjId = "201", Judge_Type = "2", Att_Val = 3 };
            Targets.Add(target);
            TB_Pass_Part part = new TB_Pass_Part { PPName = "step0", PassId = passId, PPSort = 0 };
            Parts.Add(part);
            Targets.Add(new TB_Gloabal_Task_Target { TaskOrNpc = "5", TaskID = part.PPId, SortId = 2, ObjId = "401", Judge_Type = "1", Att_Val = 2 });
            string page = Site.Get("Pass/EditCondition?PassID=" + passId);
            Assert.Contains("name=\"HTJName\" value=\"201\" /> 数量 <input type=\"text\" name=\"HTJNum\" value=\"3\" /><input type=\"hidden\" name=\"HTJID\" value=\"" + target.ID + "\"", page);
            Assert.Contains("name=\"iTJZNum\" value=\"2\"", page);
            Assert.Contains("name=\"TJZID\" value=\"" + part.PPId + "\"", page);
            Assert.Contains("name=\"TJZTJ03\" value=\"401\"", page);
        }

        [Fact]
        public void EditConditionSavesTheTargetsTheLevelAndANewStep()
        {
            int passId = NewPass(NewGame(NewName("ag")), NewHard(), NewMap(), NewName("pass"));
            // A target keyed by the negated pass id, which the save must not treat as this pass's
            // own.
            TB_Gloabal_Task_Target otherLevel = new TB_Gloabal_Task_Target { TaskOrNpc = "6", TaskID = -passId, SortId = 1, ObjId = "0", Judge_Type = "1", Att_Val = 9 };
            Targets.Add(otherLevel);
            // Posts one HTJ pair, one blank HTJ pair that must be skipped, one XSTJ pair,
            // UserLevel 5 and one new step with one target. Expected rows: HTJ 201 as 4/2 with
            // count 3, the level as 6/1 object 0 value 5, and XSTJ 301 as 6/2 with count 1.
            string body = Site.Post("Pass/EditCondition", "PassID", passId.ToString(), "iTotalNum", "0", "DelTargetID", "", "DelGroupID", "", "UserLevel", "5",
                "HTJName", "201", "HTJNum", "3", "HTJID", "", "HTJName", "", "HTJNum", "", "HTJID", "", "XSTJName", "301", "XSTJNum", "1", "XSTJID", "",
                "iTJZNum", "1", "TJZID", "", "TJZTJ01", "1", "TJZTJ02", "2", "TJZTJ03", "401", "TJZTJ0Num", "2", "TJZTJ0ID", "");
            // Read and deleted before any assert, so the row is removed even when an assertion
            // below fails.
            TB_Gloabal_Task_Target other = Targets.GetModel(otherLevel.ID);
            Targets.DeleteById(otherLevel.ID);
            Assert.Equal(-passId, other.TaskID);
            Assert.Contains("parent.MsgBox('数据编辑成功！','/Pass/EditCondition?PassID=" + passId + "')", body);
            // Sorted on the concatenated TaskOrNpc and SortId text, which puts 4/2 before 6/1
            // before 6/2.
            Assert.Equal(new[] { "4/2/201/2=3", "6/1/0/1=5", "6/2/301/2=1" }, Targets.GetList("", "TaskID=" + passId + " and TaskOrNpc<>'5'")
                .OrderBy(t => t.TaskOrNpc + t.SortId).Select(t => t.TaskOrNpc + "/" + t.SortId + "/" + t.ObjId + "/" + t.Judge_Type + "=" + t.Att_Val));
            // The step posted with an empty TJZID must now exist as the pass's only part, with its
            // target keyed by the part id.
            TB_Pass_Part part = Parts.GetList("", "PassId=" + passId).Single();
            Assert.Equal("2/401/1=2", Targets.GetList("", "TaskOrNpc='5' and TaskID=" + part.PPId).Select(t => t.SortId + "/" + t.ObjId + "/" + t.Judge_Type + "=" + t.Att_Val).Single());
        }

        [Fact]
        public void EditConditionDeletesARemovedStepWithItsTargets()
        {
            int passId = NewPass(NewGame(NewName("ag")), NewHard(), NewMap(), NewName("pass"));
            TB_Pass_Part part = new TB_Pass_Part { PPName = "step0", PassId = passId, PPSort = 0 };
            Parts.Add(part);
            Targets.Add(new TB_Gloabal_Task_Target { TaskOrNpc = "5", TaskID = part.PPId, SortId = 2, ObjId = "401", Judge_Type = "1", Att_Val = 2 });
            // DelGroupID lists the step id after a comma; the step and its targets must both go.
            Site.Post("Pass/EditCondition", "PassID", passId.ToString(), "DelGroupID", "," + part.PPId, "iTJZNum", "1", "TJZID", "");
            Assert.Empty(Parts.GetList("", "PassId=" + passId));
            Assert.Empty(Targets.GetList("", "TaskOrNpc='5' and TaskID=" + part.PPId));
        }

        [Fact]
        public void EditSceneShowsTheScenesAndTheirChoices()
        {
            int passId = NewPass(NewGame(NewName("ag")), NewHard(), NewMap(), NewName("pass"));
            TB_Scene_Info scene = new TB_Scene_Info { Type = "2", TaskID = passId, coutent = "scene1" };
            Scenes.Add(scene);
            TB_Scene_Sel_Info sel = new TB_Scene_Sel_Info { SceneId = scene.SIId, Coutent = "choice1" };
            SceneSels.Add(sel);
            string page = Site.Get("Pass/EditScene?PassID=" + passId + "&Type=2");
            Assert.Contains("name=\"JQNum\" value=\"2\"", page);
            Assert.Contains("name=\"SceneID\" value=\"" + scene.SIId + "\"", page);
            Assert.Contains("name=\"JQName0\" value=\"scene1\"", page);
            // Content, type and id of the first choice appear as consecutive inputs suffixed with
            // index 0.
            Assert.Contains("name=\"JQSelContent0\" value=\"choice1\" /><input type=\"hidden\" name=\"JQSelType0\" value=\"1\" /><input type=\"hidden\" name=\"JQID0\" value=\"" + sel.ID + "\"", page);
            // Type 2 from the query string must come back selected.
            Assert.Contains("<option value=\"2\" selected=\"selected\">", page);
        }

        private static string PostScene(int passId, string jqType, string npc, string picture)
        {
            // Posts one new scene at index 0 with one new choice, since SceneID and JQID0 are
            // empty. Tests pair JQType 2 with a picture name in "@PicJQURL0", and JQType 1 with
            // NPC 5 and no picture.
            return Site.PostMultipart("Pass/EditScene", "id", passId.ToString(), "PassID", passId.ToString(), "Type", "2", "JQNum", "1", "DelSelID", "", "DelJQID", "",
                "JQType", jqType, "SceneID", "", "NpcID0", npc, "@PicJQURL0", picture, "JQName0", "new scene", "JQSelContent0", "choice1", "JQSelType0", "1", "JQID0", "");
        }

        [Fact]
        public void EditScenePostAddsAPictureSceneWithItsChoice()
        {
            int passId = NewPass(NewGame(NewName("ag")), NewHard(), NewMap(), NewName("pass"));
            string body = PostScene(passId, "2", "", "p.png");
            TB_Scene_Info scene = Scenes.GetList("", "Type='2' and TaskID=" + passId).Single();
            // The stored picture is named by the new scene id plus the extension, and PicUrl must
            // hold the same name.
            string picture = Path.Combine(Site.Root, "SeldaLio.T1.MVCWEB/images/Scene", scene.SIId + ".png");
            files.Add(picture);
            Assert.Contains("parent.MsgBox('剧情编辑成功！','/Pass/EditScene?PassID=" + passId + "&Type=2')", body);
            Assert.Equal(new[] { "new scene", scene.SIId + ".png" }, new[] { scene.coutent, scene.PicUrl });
            Assert.Equal("choice1", SceneSels.GetList("", "SceneId=" + scene.SIId).Single().Coutent);
            Assert.True(File.Exists(picture));
        }

        [Fact]
        public void EditScenePostSkipsANewPictureSceneWithoutAPicture()
        {
            int passId = NewPass(NewGame(NewName("ag")), NewHard(), NewMap(), NewName("pass"));
            PostScene(passId, "2", "", "");
            // A picture scene posted without a picture must add no scene.
            Assert.Empty(Scenes.GetList("", "Type='2' and TaskID=" + passId));
        }

        [Fact]
        public void EditScenePostAddsAnNpcScene()
        {
            int passId = NewPass(NewGame(NewName("ag")), NewHard(), NewMap(), NewName("pass"));
            PostScene(passId, "1", "5", "");
            // The NPC id 5 must be stored on the new scene.
            Assert.Equal(5, Scenes.GetList("", "Type='2' and TaskID=" + passId).Single().NpcdId);
        }

        [Fact]
        public void GetTBPassHardListsEveryDifficulty()
        {
            int hard = NewHard();
            // Other difficulties may surround this one in the array, hence Contains.
            Assert.Contains("{\"PHId\":" + hard + ",\"PHName\":\"" + Hards.GetModel(hard).PHName + "\"}", Site.Get("Pass/Get_TB_Pass_Hard?action=bypass"));
        }

        [Fact]
        public void GetHavePassHardListsTheDifficultiesOfTheRelation()
        {
            int hard = NewHard();
            // A second difficulty the relation does not use, which must not appear; the whole
            // array is compared.
            NewHard();
            TB_Pass pass = Passes.GetModel(NewPass(NewGame(NewName("ag")), hard, NewMap(), NewName("pass")));
            Assert.Equal("[{\"PHId\":" + hard + ",\"PHName\":\"" + Hards.GetModel(hard).PHName + "\"}]",
                Site.Get("Pass/Get_Have_Pass_Hard?action=bypass&RelationID=" + pass.RelationID));
        }

        [Fact]
        public void GetTBPassListJsonListsTheRelationsOfTheGame()
        {
            int game = NewGame(NewName("ag"));
            string name = NewName("pass");
            TB_Pass pass = Passes.GetModel(NewPass(game, NewHard(), NewMap(), name));
            // The game's only relation must be listed, with the pass name it was created with.
            Assert.Equal("[{\"RelationID\":" + pass.RelationID + ",\"PassName\":\"" + name + "\"}]", Site.Get("Pass/Get_TB_Pass_list_json?action=byappendgame&gameId=" + game));
        }

        [Fact]
        public void GetTBAppendGameListJsonListsTheGames()
        {
            string name = NewName("ag");
            int game = NewGame(name);
            Assert.Contains("{\"AGName\":\"" + name + "\",\"AGId\":" + game + "}", Site.Get("Pass/Get_TB_Append_Game_list_json?action=Name"));
        }

        [Theory]
        [InlineData("Pass/Get_TB_Pass_Hard")]
        [InlineData("Pass/Get_Have_Pass_Hard?action=x")]
        [InlineData("Pass/Get_TB_Pass_list_json?action=bypass&gameId=1")]
        [InlineData("Pass/Get_TB_Append_Game_list_json?action=bypass")]
        public void JsonListsWriteNothingForAnotherAction(string path)
        {
            // Each path gives an action other than the one its list answers to, or none; the body
            // must then be empty.
            Assert.Equal("", Site.Get(path));
        }

        [Theory]
        [InlineData("AppendFlex")]
        [InlineData("PassFlex")]
        public void FlashPagesEmbedTheirMovieWithTheId(string page)
        {
            string body = Site.Get("Flash/" + page + "/5");
            Assert.Contains("<param name=\"movie\" value=\"/Flex/" + page + ".swf\" />", body);
            Assert.Contains("<param name=\"FlashVars\" value=\"id=5\" />", body);
            // The movie file itself is requested and expected to come back empty.
            Assert.Equal("", Site.Get("Flex/" + page + ".swf"));
        }

        [Fact]
        public void GetUserListWritesTheUsersAsJson()
        {
            // User rows are not tracked in the instance lists, so this test removes its own in
            // finally.
            TB_User_Inst user = new TB_User_Inst { UName = NewName("user") };
            Users.Add(user);
            try
            {
                // UID, then null NGUserId and USex, then the name, must appear in that order in
                // the JSON.
                Assert.Contains("\"UID\":" + user.UID + ",\"NGUserId\":null,\"USex\":null,\"UName\":\"" + user.UName + "\"", Site.Get("User/Get_User_List"));
            }
            finally
            {
                Users.DeleteById(user.UID);
            }
        }
    }
}
