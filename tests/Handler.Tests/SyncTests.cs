/*
 * Tests the site's sync action, which copies t1 rows to the game database of a listed server. Each
 * test first creates rows through the BLL objects that Container.Get returns, then calls
 * Index/SysUpdate over HTTP and counts the result straight in t1_game with MySqlConnector. Every
 * test removes its rows in a finally block, so a failing assertion still leaves neither database
 * holding them. The tests cover a single table, the parent-and-child tables, an unknown server key
 * and a row that exists only on the game server.
 */
using System;
using MySqlConnector;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;
using TestSupport;
using Xunit;
using static TestSupport.Container;

namespace Handler.Tests
{
    /// <summary>
    /// Server sync from the Top frame: Index/SysUpdate on the started site (bash start.sh; tests/Site.cs)
    /// copies rows from t1 to the database of the server ServerList.config names "local" (t1_game).
    /// </summary>
    public class SyncTests
    {
        /// <summary>
        /// The game server's database, read and written directly here rather than through the site.
        /// InGame and the setup of the last test both connect with it.
        /// </summary>
        const string GameDb = "Server=127.0.0.1;Port=3306;Database=t1_game;User ID=t1;Password=t1";

        static string SysUpdate(string serverId, string type, long id)
        {
            // SysUpdate("local", "TB_Npc", 5) requests
            // "Index/SysUpdate?ServerID=local&SysServerType=TB_Npc&SysServerID=5". Site.Get
            // returns the body and throws on any non-success status, so a failed request fails the
            // test even when the body is not checked.
            return Site.Get("Index/SysUpdate?ServerID=" + serverId + "&SysServerType=" + type + "&SysServerID=" + id);
        }

        /// <summary>Rows of the game server's table whose key column equals id; with delete, removes them instead.</summary>
        static long InGame(string table, string key, long id, bool delete = false)
        {
            using (MySqlConnection connection = new MySqlConnection(GameDb))
            {
                connection.Open();
                MySqlCommand command = connection.CreateCommand();
                // Only id is bound as a parameter; table and key are placed into the SQL text as
                // given. With delete set, the method returns the number of rows removed instead of
                // a count.
                command.CommandText = (delete ? "DELETE FROM " : "SELECT COUNT(*) FROM ") + table + " WHERE " + key + "=@id";
                command.Parameters.AddWithValue("@id", id);
                return delete ? command.ExecuteNonQuery() : Convert.ToInt64(command.ExecuteScalar());
            }
        }

        /// <summary>A row a test added to t1: its table, key column and id, and its BLL's DeleteByWhere.</summary>
        class Row
        {
            /// <summary>
            /// Table and Key name the same table and column in t1 and in the game database.
            /// </summary>
            public string Table, Key;
            public long Id;
            /// <summary>
            /// Takes a WHERE fragment such as "MIId=12", the form the finally block builds.
            /// </summary>
            public Action<string> DeleteByWhere;

            public Row(string table, string key, long id, Action<string> deleteByWhere)
            {
                Table = table; Key = key; Id = id; DeleteByWhere = deleteByWhere;
            }
        }

        /// <summary>
        /// Syncs type for the parent row to the server "local" and checks that the parent and the child
        /// row under it are copied; then deletes both, the child first, from t1 and from the game server.
        /// </summary>
        static void AssertSyncCopiesParentWithChild(string type, Row parent, Row child)
        {
            try
            {
                // The parent's id is sent with the given type, and the child is expected to follow
                // it. The body is not checked; only a failing status would stop the test here.
                SysUpdate("local", type, parent.Id);

                Assert.Equal(1, InGame(parent.Table, parent.Key, parent.Id));
                Assert.Equal(1, InGame(child.Table, child.Key, child.Id));
            }
            finally
            {
                child.DeleteByWhere(child.Key + "=" + child.Id);
                parent.DeleteByWhere(parent.Key + "=" + parent.Id);
                // Cleans the game database in the same child-then-parent order as t1.
                InGame(child.Table, child.Key, child.Id, true);
                InGame(parent.Table, parent.Key, parent.Id, true);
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
                // Syncs the first NPC again without checking the reply, so the count below shows
                // that a repeat sync replaces the row rather than adding a second copy.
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
                // An unknown server key must not produce the success text.
                Assert.DoesNotContain("数据同步成功", SysUpdate("nosuch", "TB_Npc", npc.NpcId));
                // Nothing reaches the game database, so the finally block cleans only t1.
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
            // The type sent is TB_Material_Type while the id is the material's, so the parent's id
            // selects the rows to copy.
            AssertSyncCopiesParentWithChild("TB_Material_Type", new Row("TB_Material", "MaterialId", material.MaterialId, materials.DeleteByWhere),
                new Row("TB_Material_Type", "MIId", type.MIId, types.DeleteByWhere));
        }

        [Fact]
        public void SyncOfATollgateCopiesItWithItsPasses()
        {
            ITB_Append_Pass_RelationBLL relations = Get<ITB_Append_Pass_RelationBLL>("tb_append_pass_relationBLL");
            ITB_PassBLL passes = Get<ITB_PassBLL>("tb_passBLL");
            TB_Append_Pass_Relation relation = relations.Add(new TB_Append_Pass_Relation { AGId = 0, PassName = "sync" });
            TB_Pass pass = passes.Add(new TB_Pass { RelationID = relation.RelationID, PHId = 1 });
            AssertSyncCopiesParentWithChild("TB_Append_Pass_Relation", new Row("TB_Append_Pass_Relation", "RelationID", relation.RelationID, relations.DeleteByWhere),
                new Row("TB_Pass", "PassId", pass.PassId, passes.DeleteByWhere));
        }

        [Fact]
        public void SyncOfACampaignCopiesItWithItsTollgates()
        {
            ITB_Append_GameBLL games = Get<ITB_Append_GameBLL>("tb_append_gameBLL");
            ITB_Append_Pass_RelationBLL relations = Get<ITB_Append_Pass_RelationBLL>("tb_append_pass_relationBLL");
            // The apostrophe in AGDes places a quote character in a value that the sync has to
            // copy.
            TB_Append_Game game = games.Add(new TB_Append_Game { AGName = "sync", AGDes = "it's" });
            TB_Append_Pass_Relation relation = relations.Add(new TB_Append_Pass_Relation { AGId = game.AGId, PassName = "sync" });
            AssertSyncCopiesParentWithChild("TB_Append_Game", new Row("TB_Append_Game", "AGId", game.AGId, games.DeleteByWhere),
                new Row("TB_Append_Pass_Relation", "RelationID", relation.RelationID, relations.DeleteByWhere));
        }

        [Fact]
        public void SyncOfAGameMissingHereLeavesTheServerCopy()
        {
            using (MySqlConnection connection = new MySqlConnection(GameDb))
            {
                connection.Open();
                // The row is written only to the game database, and no test code adds id 999999 to
                // t1.
                MySqlCommand command = new MySqlCommand("INSERT INTO TB_Append_Game (AGId, AGName) VALUES (@id, 'kept')", connection);
                command.Parameters.AddWithValue("@id", 999999);
                command.ExecuteNonQuery();
            }
            try
            {
                SysUpdate("local", "TB_Append_Game", 999999);
                // Syncing an id that t1 lacks must leave the game server's existing copy in place.
                Assert.Equal(1, InGame("TB_Append_Game", "AGId", 999999));
            }
            finally
            {
                InGame("TB_Append_Game", "AGId", 999999, true);
            }
        }
    }
}
