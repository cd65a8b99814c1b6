/*
 * Each test drives one admin page or action through the Site helper, reads back its effect with
 * the BLL properties below, and removes what it created in a finally block. Removal goes children
 * before parents and includes any picture file stored under the web project's images folder.
 * NewName gives every created row a unique name, so that a lookup by name with Single can find
 * only that row. The assembly attribute turns off parallel runs, so tests in this assembly run one
 * at a time against the one site and database.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;
using Spring.Context.Support;
using TestSupport;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Admin1.Tests
{
    /// <summary>
    /// Admin screens part 1 (frame, menus, lists, language, materials, material types, NPCs) over
    /// HTTP against the started site; rows are checked through the container's BLL objects.
    /// </summary>
    public class Admin1Tests
    {
        /// <summary>
        /// Each property asks the Spring context for its object on every access instead of holding
        /// it in a field.
        /// </summary>
        private static ITB_MaterialBLL Materials { get { return (ITB_MaterialBLL)ContextRegistry.GetContext().GetObject("tb_materialBLL"); } }
        private static ITB_Material_TypeBLL MaterialTypes { get { return (ITB_Material_TypeBLL)ContextRegistry.GetContext().GetObject("tb_material_typeBLL"); } }
        private static ITB_NpcBLL Npcs { get { return (ITB_NpcBLL)ContextRegistry.GetContext().GetObject("tb_npcBLL"); } }

        /// <summary>
        /// Appends the first 8 of the 32 hex digits of a new GUID (the "N" format has no hyphens),
        /// so NewName("木材") gives that prefix followed by eight hex digits. The name lookups in the
        /// tests rely on this to match a single row.
        /// </summary>
        private static string NewName(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// Builds the path where the site is expected to store an uploaded picture, named by row id
        /// rather than by the uploaded file name: Picture("Npc", 42) ends in
        /// SeldaLio.T1.MVCWEB/images/Npc/42.png under Site.Root.
        /// </summary>
        private static string Picture(string folder, int id)
        {
            return Path.Combine(Site.Root, "SeldaLio.T1.MVCWEB/images", folder, id + ".png");
        }

        [Fact]
        public void FramePageHoldsTheFramesAndTheMessageFunctions()
        {
            // The frame page must name its three frames and define the MsgBox and CloseSysServer
            // script functions that the save pages call through parent.
            string page = Site.Get("Index/Index");
            Assert.Contains("name=\"leftFrame\"", page);
            Assert.Contains("name=\"mainFrame\"", page);
            Assert.Contains("name=\"hideFrame\"", page);
            Assert.Contains("function MsgBox(msg, url)", page);
            Assert.Contains("function CloseSysServer()", page);
        }

        /// <summary>
        /// Each InlineData row is one case: the page at path must contain the given text somewhere
        /// in its body.
        /// </summary>
        [Theory]
        [InlineData("Index/Top", "name=\"ServerID\" value=\"local\"")]
        [InlineData("Index/ServerList", "name=\"ServerID\" value=\"local\"")]
        [InlineData("Index/LeftButton", "/Index/Left_Sucai")]
        [InlineData("Index/BlankRight", "欢迎")]
        public void MenuPagesAnswer(string path, string content)
        {
            Assert.Contains(content, Site.Get(path));
        }

        [Fact]
        public void LeftMenuShowsAppendGamesWithTheirPasses()
        {
            var games = (ITB_Append_GameBLL)ContextRegistry.GetContext().GetObject("tb_append_gameBLL");
            var relations = (ITB_Append_Pass_RelationBLL)ContextRegistry.GetContext().GetObject("tb_append_pass_relationBLL");
            var passes = (ITB_PassBLL)ContextRegistry.GetContext().GetObject("tb_passBLL");
            // Each Add is expected to return the row with its generated key filled in. The next
            // Add uses that key to link the relation to the game and the pass to both.
            TB_Append_Game game = games.Add(new TB_Append_Game { AGName = NewName("副本") });
            TB_Append_Pass_Relation relation = relations.Add(new TB_Append_Pass_Relation { AGId = game.AGId, PassName = NewName("关卡") });
            TB_Pass pass = passes.Add(new TB_Pass { AGId = game.AGId, RelationID = relation.RelationID });
            try
            {
                // The left menu must list the game, the relation's pass name, and a link to the
                // pass's edit page built from the pass id.
                string page = Site.Get("Index/Left");
                Assert.Contains(game.AGName, page);
                Assert.Contains(relation.PassName, page);
                Assert.Contains("/Pass/Edit/" + pass.PassId, page);
            }
            finally
            {
                // Deletes the pass first, then the relation, then the game, the reverse of
                // creation, so no row is removed while another still refers to it.
                passes.DeleteById(pass.PassId);
                relations.DeleteById(relation.RelationID);
                games.DeleteById(game.AGId);
            }
        }

        /// <summary>
        /// Compared with Assert.Equal, so the exact JSON text matters: key order, ids quoted as
        /// strings, and no spaces. The GetTypeByTID case ties to the GetThingsInfo case: item 3 is
        /// listed under TypeID 2, and its type comes back as the JSON string "2".
        /// </summary>
        [Theory]
        [InlineData("Index/GetThingsType", "[{\"id\":\"1\",\"Name\":\"装备\"},{\"id\":\"2\",\"Name\":\"任务物品\"}]")]
        [InlineData("Index/GetThingsInfo?TypeID=2", "[{\"id\":\"3\",\"Name\":\"任务物品1\"},{\"id\":\"4\",\"Name\":\"任务物品2\"}]")]
        [InlineData("Index/GetTypeByTID?TID=3", "\"2\"")]
        [InlineData("Index/GetBuildType", "[{\"id\":\"1\",\"Name\":\"兵营\"},{\"id\":\"2\",\"Name\":\"重工\"},{\"id\":\"3\",\"Name\":\"训练场\"},{\"id\":\"4\",\"Name\":\"监狱\"},{\"id\":\"5\",\"Name\":\"提炼场\"}]")]
        [InlineData("Index/GetArmsType", "[{\"id\":\"1\",\"Name\":\"陆战队\"},{\"id\":\"2\",\"Name\":\"工程兵\"},{\"id\":\"3\",\"Name\":\"军犬\"},{\"id\":\"4\",\"Name\":\"特工\"},{\"id\":\"5\",\"Name\":\"特种兵\"},{\"id\":\"6\",\"Name\":\"狙击手\"},{\"id\":\"7\",\"Name\":\"飞行兵\"},{\"id\":\"8\",\"Name\":\"时空兵\"},{\"id\":\"9\",\"Name\":\"反坦部队\"}]")]
        public void FixedJsonListsAnswer(string path, string json)
        {
            Assert.Equal(json, Site.Get(path));
        }

        [Fact]
        public void GetTypeByTIDOfAnUnknownIdGivesAnEmptyString()
        {
            // An unknown TID such as 99 is expected to yield a JSON empty string rather than null
            // or an error status.
            Assert.Equal("\"\"", Site.Get("Index/GetTypeByTID?TID=99"));
        }

        [Fact]
        public void GetThingsInfoOfAnotherTypeGivesAnEmptyList()
        {
            // A type id with no items yields an empty JSON array, not an empty body.
            Assert.Equal("[]", Site.Get("Index/GetThingsInfo?TypeID=7"));
        }

        [Fact]
        public void SetLanguageWritesTheLanguageCookie()
        {
            HttpResponseMessage response = Site.Send("Language/SetLanguage?Culture=en-US");
            // GetValues throws if the response has no Set-Cookie header. The trailing semicolon in
            // the match makes sure the cookie value is exactly en-US and not a longer one.
            Assert.Contains(response.Headers.GetValues("Set-Cookie"), c => c.StartsWith("Language=en-US;"));
        }

        [Fact]
        public void LanguagePackageOfTheHeaderLanguageIsServed()
        {
            HttpResponseMessage response = Site.Send("Language/GetLanguagePackage?PackageName=Main");
            // The status is checked as Found itself, so the redirect is not followed. With no
            // Language cookie the target names zh-CN, and the XML it points to is then fetched to
            // confirm that it declares that culture.
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.Equal("/FlexLanguagePackage/Main/zh-CN.xml", response.Headers.Location.OriginalString);
            Assert.Contains("culture=\"zh-CN\"", Site.Get("FlexLanguagePackage/Main/zh-CN.xml"));
        }

        [Fact]
        public void PagesAnswerARequestWithoutAcceptLanguage()
        {
            // A bare HttpClient is used instead of Site, so the request goes out with no
            // Accept-Language header and no cookies, and the page must still answer OK. .Result
            // blocks until the response arrives.
            using (HttpClient plain = new HttpClient())
                Assert.Equal(HttpStatusCode.OK, plain.GetAsync(Site.Url + "/Index/Index").Result.StatusCode);
        }

        [Fact]
        public void LanguageCookieWinsOverTheAcceptLanguageHeader()
        {
            // The third argument carries a Language=en-US cookie. With it, the redirect must name
            // en-US instead of the zh-CN the previous test gets without the cookie.
            HttpResponseMessage response = Site.Send("Language/GetLanguagePackage?PackageName=Main", null, "Language=en-US");
            Assert.Equal("/FlexLanguagePackage/Main/en-US.xml", response.Headers.Location.OriginalString);
            Assert.Contains("culture=\"en-US\"", Site.Get("FlexLanguagePackage/Main/en-US.xml"));
        }

        [Fact]
        public void MaterialIsAddedEditedAndDeleted()
        {
            string name = NewName("木材");
            // The add form must carry the ParentId from the query string as a field. The post's
            // reply is a script calling MsgBox in the parent frame, and that script is what is
            // matched.
            Assert.Contains("name=\"ParentId\" value=\"0\"", Site.Get("Material/Add?ParentId=0"));
            Assert.Contains("parent.MsgBox('数据添加成功！')", Site.Post("Material/Add", "ParentId", "0", "MaterialName", name, "MaterialDes", "d", "IsCommon", "0", "IsMap", "1"));
            // Single fails unless exactly one row has the new name, which the GUID suffix from
            // NewName makes the expected case.
            TB_Material row = Materials.GetList("with(nolock)", "MaterialName='" + name + "'").Single();
            Assert.Contains(name, Site.Get("Index/Left_Sucai"));

            Assert.Contains("value=\"" + name + "\"", Site.Get("Material/Edit?ID=" + row.MaterialId));
            // IsCommon changes from "0" to "1" and is read back as the string "1", since the model
            // keeps it as a string.
            Assert.Contains("parent.MsgBox('数据修改成功！')", Site.Post("Material/Edit", "MaterialId", row.MaterialId.ToString(), "MaterialName", name + "2", "MaterialDes", "d2", "IsCommon", "1", "IsMap", "1"));
            TB_Material edited = Materials.GetModel(row.MaterialId);
            Assert.Equal(name + "2", edited.MaterialName);
            Assert.Equal("1", edited.IsCommon);

            // Deletion goes through a plain GET to Material/Del. The response is not checked, only
            // that no row with that id remains.
            Site.Get("Material/Del?MaterialId=" + row.MaterialId);
            Assert.Empty(Materials.GetList("with(nolock)", "MaterialId=" + row.MaterialId));
        }

        [Fact]
        public void MaterialListsGiveTheChildrenOfAParent()
        {
            // Builds a four-level chain parent, child, grandchild, deepest, so that GetAllType can
            // be checked over three levels below the parent.
            TB_Material parent = Materials.Add(new TB_Material { MaterialName = NewName("p"), ParentId = 0, IsCommon = "0", IsMap = "0" });
            TB_Material child = Materials.Add(new TB_Material { MaterialName = NewName("c"), ParentId = parent.MaterialId, IsCommon = "0", IsMap = "1" });
            TB_Material grandchild = Materials.Add(new TB_Material { MaterialName = NewName("g"), ParentId = child.MaterialId, IsCommon = "0", IsMap = "1" });
            TB_Material deepest = Materials.Add(new TB_Material { MaterialName = NewName("d"), ParentId = grandchild.MaterialId, IsCommon = "0", IsMap = "1" });
            try
            {
                // GetAllType (its query parameter is spelled ParetID) is expected to list every
                // descendant of the parent depth first. It puts "|" before the first level and two
                // more dashes per level below it: "|child", "|--grandchild", "|----deepest".
                // Get_Material_List is checked only for the direct child.
                Assert.Equal("[{\"id\":\"" + child.MaterialId + "\",\"text\":\"|" + child.MaterialName + "\"},{\"id\":\"" + grandchild.MaterialId + "\",\"text\":\"|--" + grandchild.MaterialName
                    + "\"},{\"id\":\"" + deepest.MaterialId + "\",\"text\":\"|----" + deepest.MaterialName + "\"}]", Site.Get("Material/GetAllType?ParetID=" + parent.MaterialId));
                Assert.Contains("\"MaterialName\":\"" + child.MaterialName + "\"", Site.Get("Material/Get_Material_List?MaterialId=" + parent.MaterialId));
            }
            finally
            {
                // Deletes from the deepest row up, so each row's children are gone before the row
                // itself.
                Materials.DeleteById(deepest.MaterialId);
                Materials.DeleteById(grandchild.MaterialId);
                Materials.DeleteById(child.MaterialId);
                Materials.DeleteById(parent.MaterialId);
            }
        }

        [Fact]
        public void MaterialTypeIsAddedWithItsPictureAndListed()
        {
            string name = NewName("斧头");
            // The add form must carry the parent material id 77 from the query string.
            Assert.Contains("name=\"MaterialId\" value=\"77\"", Site.Get("MaterialType/Add?MaterialId=77"));
            // The "@MIPic" pair sends a picture named a.png, and the other pairs mirror the form's
            // fields, with ObjId posted empty.
            string script = Site.PostMultipart("MaterialType/Add", "MaterialId", "77", "MIName", name, "MIDes", "x", "SortId", "2", "ObjId", "", "@MIPic", "a.png");
            // The reply script must show its message and send the frame back to the list of
            // material 77.
            Assert.Contains("parent.MsgBox('数据添加成功！','/MaterialType/List?MaterialId=77')", script);
            TB_Material_Type row = MaterialTypes.GetList("with(nolock)", "MIName='" + name + "'").Single();
            try
            {
                // The picture must be stored under the new row's id, not under the uploaded name
                // a.png.
                Assert.True(File.Exists(Picture("MaterialType", row.MIId)));
                Assert.Contains(name, Site.Get("MaterialType/List?MaterialId=77"));
                // Here the id is an unquoted number, unlike the quoted ids of the Index JSON
                // lists. The parameter is named gameId, though it carries the parent material id
                // 77.
                Assert.Contains("{\"id\":" + row.MIId + ",\"text\":\"" + name + "\"}", Site.Get("MaterialType/GetList?gameId=77"));
                // GetParentID answers with the bare parent id, with no JSON quoting.
                Assert.Equal("77", Site.Get("MaterialType/GetParentID?MaterialID=" + row.MIId));
            }
            finally
            {
                MaterialTypes.DeleteById(row.MIId);
                File.Delete(Picture("MaterialType", row.MIId));
            }
        }

        [Fact]
        public void MaterialTypeIsEditedWithAPictureAndDeleted()
        {
            string name = NewName("锤子");
            // The row is created directly through the BLL under material 78, so the edit and
            // delete pages work on a known row without going through the add form.
            TB_Material_Type row = MaterialTypes.Add(new TB_Material_Type { MaterialId = 78, MIName = name, SortId = 1 });
            try
            {
                Assert.Contains("value=\"" + name + "\"", Site.Get("MaterialType/Edit?MaterialId=" + row.MIId));
                // The edit post sends back the row's Version taken from the model returned by Add.
                // KeyV and ObjId are posted empty, and b.png is sent as the new picture.
                string script = Site.PostMultipart("MaterialType/Edit", "MIId", row.MIId.ToString(), "MaterialId", "78", "KeyV", "", "Version", row.Version.ToString(), "MIName", name + "2", "MIDes", "y", "SortId", "3", "ObjId", "", "@MIPic", "b.png");
                Assert.Contains("parent.MsgBox('数据修改成功！','/MaterialType/List?MaterialId=78')", script);
                Assert.Equal(name + "2", MaterialTypes.GetModel(row.MIId).MIName);
                Assert.True(File.Exists(Picture("MaterialType", row.MIId)));

                // Del takes the type's own MIId in a parameter named MaterialId. Its redirect must
                // lead to the list of the parent material 78.
                HttpResponseMessage response = Site.Send("MaterialType/Del?MaterialId=" + row.MIId);
                Assert.Equal("/MaterialType/List?MaterialId=78", response.Headers.Location.OriginalString);
                Assert.Empty(MaterialTypes.GetList("with(nolock)", "MIId=" + row.MIId));
            }
            finally
            {
                // Only the picture is removed here, because the row is deleted inside the try.
                File.Delete(Picture("MaterialType", row.MIId));
            }
        }

        [Fact]
        public void NpcIsSavedWithItsPictureAndListed()
        {
            string name = NewName("村长");
            // The add form must hold a field named NpcPic, but the form is then posted to
            // Npc/Save, not back to Npc/Add.
            Assert.Contains("name=\"NpcPic\"", Site.Get("Npc/Add"));
            string script = Site.PostMultipart("Npc/Save", "NpcName", name, "@NpcPic", "n.png");
            TB_Npc row = Npcs.GetList("with(nolock)", "NpcName='" + name + "'").Single();
            try
            {
                // The reply script must send the frame to the new row's edit page. That is why the
                // row is looked up by name before this check.
                Assert.Contains("parent.MsgBox('数据保存成功！','/Npc/Edit/" + row.NpcId + "')", script);
                Assert.True(File.Exists(Picture("Npc", row.NpcId)));
                // GetNpcList gives the id as an unquoted number next to the name.
                Assert.Contains("{\"id\":" + row.NpcId + ",\"text\":\"" + name + "\"}", Site.Get("Npc/GetNpcList"));
                Assert.Contains(name, Site.Get("Index/Left_Npc"));
            }
            finally
            {
                Npcs.DeleteById(row.NpcId);
                File.Delete(Picture("Npc", row.NpcId));
            }
        }

        [Fact]
        public void NpcIsEditedAndDeleted()
        {
            string name = NewName("铁匠");
            TB_Npc row = Npcs.Add(new TB_Npc { NpcName = name });
            Assert.Contains("value=\"" + name + "\"", Site.Get("Npc/Edit/" + row.NpcId));
            // The "@NpcPic" pair is posted empty, and the check below expects that no picture file
            // is then stored for the row.
            Site.PostMultipart("Npc/EditSave", "ID", row.NpcId.ToString(), "NpcName", name + "2", "@NpcPic", "");
            Assert.Equal(name + "2", Npcs.GetModel(row.NpcId).NpcName);
            Assert.False(File.Exists(Picture("Npc", row.NpcId)));

            // Send is used so that the redirect itself can be checked: after a delete, the
            // response points back to the NPC menu at /Index/Left_Npc.
            HttpResponseMessage response = Site.Send("Npc/Del/" + row.NpcId);
            Assert.Equal("/Index/Left_Npc", response.Headers.Location.OriginalString);
            Assert.Empty(Npcs.GetList("with(nolock)", "NpcId=" + row.NpcId));
        }
    }
}
