/*
 * Adds, reads, lists, updates and deletes rows of the NPC, hero and two user-queue tables through
 * objects resolved by id with Container.Get, against the shared MariaDB database. Each test makes
 * its own rows and deletes them before it ends, and test parallelization is turned off for the
 * assembly. The tests pin down three rules: Update checks the row's Version and writes the new one
 * back into the object it was given; a missing row is refused with a BusinessException whose
 * message is a code; and DeleteByWhere removes only what its text selects.
 */
using System;
using SeldaLio.T1.Exception;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;
using Xunit;
using static TestSupport.Container;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataLayer.Tests
{
    /// <summary>
    /// The rows of the game's tables through the BLL objects the container builds, on MariaDB
    /// (tests/Container.cs runs scripts/db-setup.sh, which creates the database t1, before the first object is taken).
    /// </summary>
    public class DataLayerTests
    {
        /// <summary>
        /// Each access calls Get again; nothing is cached in the test class.
        /// </summary>
        private static ITB_NpcBLL Npcs
        {
            get { return Get<ITB_NpcBLL>("tb_npcBLL"); }
        }

        private static TB_Npc NewNpc(string name)
        {
            // Add hands back the row with its generated NpcId, and the tests take the key from
            // there.
            return Npcs.Add(new TB_Npc { NpcName = name, KeyV = "k" });
        }

        [Fact]
        public void RowIsAddedReadListedUpdatedAndDeleted()
        {
            // A GUID in "N" format (32 hex digits, no hyphens) makes the name unique, so the
            // GetList filter on NpcName can match only this row.
            string name = "npc " + Guid.NewGuid().ToString("N");
            TB_Npc added = NewNpc(name);
            Assert.True(added.NpcId > 0);
            Assert.Equal("TB_Npc", added.ClassName);

            TB_Npc read = Npcs.GetModel(added.NpcId);
            Assert.Equal(name, read.NpcName);
            // The row read back carries the same Version that Add returned, which is what lets a
            // later Update go through.
            Assert.Equal(added.Version, read.Version);
            Assert.Single(Npcs.GetList("with(nolock)", "NpcName='" + name + "'"));

            read.NpcName = name + " 2";
            Npcs.Update(read);
            Assert.Equal(name + " 2", Npcs.GetModel(added.NpcId).NpcName);

            Npcs.DeleteById(added.NpcId);
            // GetModel answers a deleted key with null rather than an exception.
            Assert.Null(Npcs.GetModel(added.NpcId));
        }

        [Fact]
        public void MissingRowReadsAsNullAndCannotBeDeleted()
        {
            TB_Npc npc = NewNpc("missing");
            Npcs.DeleteById(npc.NpcId);

            Assert.Null(Npcs.GetModel(npc.NpcId));
            // Deleting an absent key fails with message x0000006, while Update of the same absent
            // row fails with x0000007; the queue DAL test below expects x0000006 from Update
            // instead.
            Assert.Equal("x0000006", Assert.Throws<BusinessException>(() => Npcs.DeleteById(npc.NpcId)).Message);
            Assert.Equal("x0000007", Assert.Throws<BusinessException>(() => Npcs.Update(npc)).Message);
        }

        [Fact]
        public void UpdateReadsBackTheNewVersionAndAStaleVersionIsRefused()
        {
            TB_Npc npc = NewNpc("version");
            int? first = npc.Version;
            // Read before the update, so this copy keeps the old Version.
            TB_Npc stale = Npcs.GetModel(npc.NpcId);

            npc.NpcName = "version 2";
            Npcs.Update(npc);
            // Version is int?, so first + 1 is a lifted addition. Update raises the Version on the
            // very object passed in, for example 1 to 2.
            Assert.Equal(first + 1, npc.Version);
            Assert.Equal(npc.Version, Npcs.GetModel(npc.NpcId).Version);

            stale.NpcName = "stale";
            // The stale copy still holds the old Version, so Update refuses it and the stored name
            // stays "version 2".
            Assert.Equal("x0000007", Assert.Throws<BusinessException>(() => Npcs.Update(stale)).Message);
            Assert.Equal("version 2", Npcs.GetModel(npc.NpcId).NpcName);
            Npcs.DeleteById(npc.NpcId);
        }

        [Fact]
        public void HeroRowReadBackByGetModelOrGetListIsUpdated()
        {
            ITB_Hero_InstBLL heroes = Get<ITB_Hero_InstBLL>("tb_hero_instBLL");
            TB_Hero_Inst added = heroes.Add(new TB_Hero_Inst { HIName = "hero", HILevel = 1 });
            TB_Hero_Inst read = heroes.GetModel(added.HIId);
            Assert.Equal(added.Version, read.Version);
            read.HILevel = 2;
            heroes.Update(read);
            // The second Update works only because the row is read again here: the copy from
            // GetModel changed its Version on the first Update, and GetList hands back rows that
            // carry a usable Version too.
            read = heroes.GetList("", "HIId=" + added.HIId)[0];
            read.HILevel = 3;
            heroes.Update(read);
            Assert.Equal(3, heroes.GetModel(added.HIId).HILevel);
            heroes.DeleteById(added.HIId);
        }

        [Fact]
        public void QueueRowsHoldingOnlyTheirKeyAreUpdatedAndAMissingOneIsRefused()
        {
            ITB_User_QueueDAL queues = Get<ITB_User_QueueDAL>("tb_user_queueDAL");
            // A row with nothing set but its generated UserId; Update returns the same instance it
            // was given, as Assert.Same checks.
            TB_User_Queue queue = queues.Add(new TB_User_Queue());
            Assert.Same(queue, queues.Update(queue));
            queues.DeleteById(queue.UserId);
            Assert.Equal("x0000006", Assert.Throws<BusinessException>(() => queues.Update(queue)).Message);

            ITB_User_Queue2DAL queues2 = Get<ITB_User_Queue2DAL>("tb_user_queue2DAL");
            TB_User_Queue2 queue2 = queues2.Add(new TB_User_Queue2());
            Assert.Same(queue2, queues2.Update(queue2));
            queues2.DeleteById(queue2.UserId);
            Assert.Equal("x0000006", Assert.Throws<BusinessException>(() => queues2.Update(queue2)).Message);
        }

        [Fact]
        public void DeleteByWhereDeletesOnlyWhatTheTextSelects()
        {
            TB_Npc kept = NewNpc("kept");
            TB_Npc gone = NewNpc("gone");

            // An empty where text deletes nothing; the kept row is still there afterwards.
            Npcs.DeleteByWhere("");
            Assert.NotNull(Npcs.GetModel(kept.NpcId));

            Npcs.DeleteByWhere("NpcId=" + gone.NpcId);
            Assert.Null(Npcs.GetModel(gone.NpcId));
            Assert.NotNull(Npcs.GetModel(kept.NpcId));
            Npcs.DeleteById(kept.NpcId);
        }
    }
}
