using System;
using System.IO;
using System.Linq;
using System.Net;
using MySqlConnector;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;
using Xunit;

namespace Handler.Tests
{
    /// <summary>
    /// Server sync from the Top frame: Index/SysUpdate on the started site (bash start.sh; port from start.conf)
    /// copies rows from t1 to the database of the server ServerList.config names "local" (t1_game).
    /// </summary>
    public class SyncTests
    {
        const string GameDb = "Server=127.0.0.1;Port=3306;Database=t1_game;User ID=t1;Password=t1";

        static T Get<T>(string id)
        {
            return FlexServiceTests.Get<T>(id);
        }

        static string SysUpdate(string serverId, string type, long id)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "start.conf")))
                dir = dir.Parent;
            string port = File.ReadAllLines(Path.Combine(dir.FullName, "start.conf")).First(l => l.StartsWith("PORT=")).Substring(5).Trim();
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.AcceptLanguage] = "zh-cn";
                client.Encoding = System.Text.Encoding.UTF8;
                return client.DownloadString("http://127.0.0.1:" + port + "/Index/SysUpdate?ServerID=" + serverId + "&SysServerType=" + type + "&SysServerID=" + id);
            }
        }

        /// <summary>Rows of the game server's table whose key column equals id; with delete, removes them instead.</summary>
        static long InGame(string table, string key, long id, bool delete = false)
        {
            using (MySqlConnection connection = new MySqlConnection(GameDb))
            {
                connection.Open();
                MySqlCommand command = connection.CreateCommand();
                command.CommandText = (delete ? "DELETE FROM " : "SELECT COUNT(*) FROM ") + table + " WHERE " + key + "=@id";
                command.Parameters.AddWithValue("@id", id);
                return delete ? command.ExecuteNonQuery() : Convert.ToInt64(command.ExecuteScalar());
            }
        }

        [Fact]
        public void SyncOfNpcsCopiesEachToTheServerAndAgainLeavesOneCopy()
        {
            ITB_NpcBLL npcs = Get<ITB_NpcBLL>("tb_npcBLL");
            TB_Npc[] added = { npcs.Add(new TB_Npc { NpcName = "sync 1" }), npcs.Add(new TB_Npc { NpcName = "sync 2" }) };
            try
            {
                foreach (TB_Npc npc in added)
                    Assert.Contains("数据同步成功", SysUpdate("local", "TB_Npc", npc.NpcId));
                SysUpdate("local", "TB_Npc", added[0].NpcId);

                Assert.All(added, npc => Assert.Equal(1, InGame("TB_Npc", "NpcId", npc.NpcId)));
            }
            finally
            {
                foreach (TB_Npc npc in added)
                {
                    npcs.DeleteByWhere("NpcId=" + npc.NpcId);
                    InGame("TB_Npc", "NpcId", npc.NpcId, true);
                }
            }
        }

        [Fact]
        public void SyncToAServerKeyTheListLacksWritesNothing()
        {
            ITB_NpcBLL npcs = Get<ITB_NpcBLL>("tb_npcBLL");
            TB_Npc npc = npcs.Add(new TB_Npc { NpcName = "sync nowhere" });
            try
            {
                Assert.DoesNotContain("数据同步成功", SysUpdate("nosuch", "TB_Npc", npc.NpcId));
                Assert.Equal(0, InGame("TB_Npc", "NpcId", npc.NpcId));
            }
            finally
            {
                npcs.DeleteByWhere("NpcId=" + npc.NpcId);
            }
        }

        [Fact]
        public void SyncOfAMaterialCopiesItWithItsTypes()
        {
            ITB_MaterialBLL materials = Get<ITB_MaterialBLL>("tb_materialBLL");
            ITB_Material_TypeBLL types = Get<ITB_Material_TypeBLL>("tb_material_typeBLL");
            TB_Material material = materials.Add(new TB_Material { MaterialName = "sync", ParentId = 0, IsMap = "0" });
            TB_Material_Type type = types.Add(new TB_Material_Type { MaterialId = material.MaterialId, MIName = "sync" });
            try
            {
                SysUpdate("local", "TB_Material_Type", material.MaterialId);

                Assert.Equal(1, InGame("TB_Material", "MaterialId", material.MaterialId));
                Assert.Equal(1, InGame("TB_Material_Type", "MIId", type.MIId));
            }
            finally
            {
                types.DeleteByWhere("MIId=" + type.MIId);
                materials.DeleteByWhere("MaterialId=" + material.MaterialId);
                InGame("TB_Material_Type", "MIId", type.MIId, true);
                InGame("TB_Material", "MaterialId", material.MaterialId, true);
            }
        }

        [Fact]
        public void SyncOfATollgateCopiesItWithItsPasses()
        {
            ITB_Append_Pass_RelationBLL relations = Get<ITB_Append_Pass_RelationBLL>("tb_append_pass_relationBLL");
            ITB_PassBLL passes = Get<ITB_PassBLL>("tb_passBLL");
            TB_Append_Pass_Relation relation = relations.Add(new TB_Append_Pass_Relation { AGId = 0, PassName = "sync" });
            TB_Pass pass = passes.Add(new TB_Pass { RelationID = relation.RelationID, PHId = 1 });
            try
            {
                SysUpdate("local", "TB_Append_Pass_Relation", relation.RelationID);

                Assert.Equal(1, InGame("TB_Append_Pass_Relation", "RelationID", relation.RelationID));
                Assert.Equal(1, InGame("TB_Pass", "PassId", pass.PassId));
            }
            finally
            {
                passes.DeleteByWhere("PassId=" + pass.PassId);
                relations.DeleteByWhere("RelationID=" + relation.RelationID);
                InGame("TB_Pass", "PassId", pass.PassId, true);
                InGame("TB_Append_Pass_Relation", "RelationID", relation.RelationID, true);
            }
        }

        [Fact]
        public void SyncOfACampaignCopiesItWithItsTollgates()
        {
            ITB_Append_GameBLL games = Get<ITB_Append_GameBLL>("tb_append_gameBLL");
            ITB_Append_Pass_RelationBLL relations = Get<ITB_Append_Pass_RelationBLL>("tb_append_pass_relationBLL");
            TB_Append_Game game = games.Add(new TB_Append_Game { AGName = "sync", AGDes = "it's" });
            TB_Append_Pass_Relation relation = relations.Add(new TB_Append_Pass_Relation { AGId = game.AGId, PassName = "sync" });
            try
            {
                SysUpdate("local", "TB_Append_Game", game.AGId);

                Assert.Equal(1, InGame("TB_Append_Game", "AGId", game.AGId));
                Assert.Equal(1, InGame("TB_Append_Pass_Relation", "RelationID", relation.RelationID));
            }
            finally
            {
                relations.DeleteByWhere("RelationID=" + relation.RelationID);
                games.DeleteByWhere("AGId=" + game.AGId);
                InGame("TB_Append_Pass_Relation", "RelationID", relation.RelationID, true);
                InGame("TB_Append_Game", "AGId", game.AGId, true);
            }
        }
    }
}
