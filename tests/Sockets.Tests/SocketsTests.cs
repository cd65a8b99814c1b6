/*
 * Tests the socket layer in process, with no server running. RequestHandler turns raw bytes into
 * messages and keeps incomplete frames in the token; Message encodes and decodes AMF3 bodies; the
 * room, fight-team and player managers keep static registries; and MessageUtil writes answers to
 * real loopback TCP connections. Because the managers and MessageUtil hold static collections, the
 * constructor clears them for every test, and parallelization is off so that no two tests share
 * them at once. Frames a client sends carry a big-endian header and length, while frames read back
 * from the server are decoded in the machine's native order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using FluorineFx;
using SeldaLio.T1.Model;
using SeldaLio.T1.Sockets.Common;
using SeldaLio.T1.Sockets.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sockets.Tests
{
    /// <summary>
    /// xUnit makes a new instance for every test and calls Dispose after it, which closes whatever
    /// Connect opened.
    /// </summary>
    public class SocketsTests : IDisposable
    {
        /// <summary>
        /// Clients and accepted sockets opened by Connect, closed together in Dispose.
        /// </summary>
        private readonly List<IDisposable> _open = new List<IDisposable>();

        public SocketsTests()
        {
            // Every static room, team, player and session collection is emptied, so ids, lookups
            // and sends see only what the current test adds.
            ArenaRoomManager.rooms.Clear(); TownRoomManager.rooms.Clear(); TaskRoomManager.rooms.Clear();
            TaskFireRoomManager.rooms.Clear(); ReclamationRoomManager.rooms.Clear(); ReclamationFireRoomManager.rooms.Clear();
            FightTeamManager.FightTeams.Clear(); PlayerUtil.clients.Clear();
            MessageUtil.UserTokenList.Clear(); MessageUtil.ConnSocketAsyncEventArgs.Clear();
        }

        public void Dispose() { _open.ForEach(d => d.Dispose()); }

        /// <summary>A frame as a client sends it: big-endian header and length, then the AMF3 body SeldaLio.T1.Sockets.Common's Message writes.</summary>
        private static byte[] Frame(int header, object body)
        {
            byte[] amf = new Message(header, body).bodyBytes;
            // BitConverter gives the machine's byte order, which is little-endian on common
            // hardware; reversing gives big-endian, so header 9 goes out as 00 00 00 09.
            byte[] h = BitConverter.GetBytes(header), l = BitConverter.GetBytes(amf.Length);
            Array.Reverse(h); Array.Reverse(l);
            return h.Concat(l).Concat(amf).ToArray();
        }

        [Fact]
        public void RequestHandler_reads_a_frame_and_its_amf3_body()
        {
            var token = new AsyncUserToken();
            // One complete frame gives one message and leaves no bytes in token.temp.
            var msgs = new RequestHandler().GetActualString(token, Frame(9, new Hashtable { { "name", "Arena" }, { "uid", 3 } }));
            Assert.Equal(9, Assert.Single(msgs).header);
            var body = (Hashtable)msgs[0].body;
            Assert.Equal("Arena", body["name"]);
            // The int 3 comes back as an int, while numeric fields of a typed object, like
            // Player.id below, come back as doubles.
            Assert.Equal(3, body["uid"]);
            Assert.Empty(token.temp);
        }

        [Fact]
        public void Two_frames_in_one_buffer_give_two_messages()
        {
            var msgs = new RequestHandler().GetActualString(new AsyncUserToken(), Frame(1, new Player { id = 7 }).Concat(Frame(2, "two")).ToArray());
            Assert.Equal(new[] { 1, 2 }, msgs.Select(m => m.header));
            // A typed object is decoded as an ASObject whose TypeName is the class's full name,
            // not as a Player, and its id 7 reads as 7.0.
            Assert.Equal(typeof(Player).FullName, ((ASObject)msgs[0].body).TypeName);
            Assert.Equal(7.0, ((ASObject)msgs[0].body)["id"]);
            Assert.Equal("two", msgs[1].body);
        }

        [Fact]
        public void A_frame_split_across_reads_is_kept_until_complete()
        {
            var token = new AsyncUserToken();
            var handler = new RequestHandler();
            byte[] frame = Frame(3, new List<int> { 1, 2 });
            // The first 5 bytes hold the header and one length byte, the next 6 the rest of the
            // length and two body bytes, so neither read completes a frame. Bytes from 11 on
            // finish it, and only then does a message come out.
            Assert.Empty(handler.GetActualString(token, frame.Take(5).ToArray()));
            Assert.Empty(handler.GetActualString(token, frame.Skip(5).Take(6).ToArray()));
            var msg = Assert.Single(handler.GetActualString(token, frame.Skip(11).ToArray()));
            // The List<int> is decoded as an object[].
            Assert.Equal(new object[] { 1, 2 }, (object[])msg.body);
        }

        [Fact]
        public void A_length_past_the_limit_drops_the_buffer()
        {
            var token = new AsyncUserToken();
            var handler = new RequestHandler();
            // A frame with header 1 and length bytes FF FF FF F0, followed by two more bytes: no
            // message comes out, and the whole buffer is dropped rather than kept in temp.
            Assert.Empty(handler.GetActualString(token, new byte[] { 0, 0, 0, 1, 0xFF, 0xFF, 0xFF, 0xF0, 1, 2 }));
            Assert.Empty(token.temp);
            // Because nothing was kept, the next well-formed frame parses on its own.
            Assert.Equal(4, Assert.Single(handler.GetActualString(token, Frame(4, true))).header);
        }

        [Fact]
        public void Message_Add_values_read_back_with_Get()
        {
            var msg = new Message(5);
            msg.AddString("héllo");
            msg.AddObject(new Hashtable { { "x", 1 }, { "when", new DateTime(2020, 1, 2, 3, 4, 5) } });
            // GetBytes gives the 8-byte header and length prefix followed by length body bytes.
            byte[] frame = msg.GetBytes();
            Assert.Equal(8 + msg.length, frame.Length);
            // The whole frame, prefix included, is set as bodyBytes, and offset 0 then reaches the
            // first body byte. The Get methods count offsets from the end of the prefix.
            var read = new Message { bodyBytes = frame };
            // "héllo" is 6 bytes in UTF-8 because é takes two. AddString wrote those bytes with no
            // length before them, so the object starts at offset 6.
            Assert.Equal("héllo", read.GetString(0, 6));
            var obj = (Hashtable)read.GetObject(6, msg.length - 6);
            Assert.Equal(1, obj["x"]);
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), obj["when"]);
        }

        [Fact]
        public void ArenaRoomManager_seats_teams_until_the_room_is_over()
        {
            // One free position in each of groups 0 and 1, room capacity 2.
            var room = new ArenaRoom { name = "A", state = 1, playerMaxAmount = 2 };
            room.dtPosition.Add(new Hashtable { { "state", "1" }, { "isHaveUser", "N" }, { "group", 0 }, { "fightteamID", 0 } });
            room.dtPosition.Add(new Hashtable { { "state", "1" }, { "isHaveUser", "N" }, { "group", 1 }, { "fightteamID", 0 } });
            ArenaRoomManager.Add(room);
            Assert.True(ArenaRoomManager.CheckRoomName("A"));
            // With one user added, the room is what GetLossRoom returns.
            RoomManager.AddUID(room, 1);
            Assert.Same(room, ArenaRoomManager.GetLossRoom().Single());
            // Team 11 is seated on a free side, and that side's number is returned; with one
            // position per side, that side is then full.
            int side = ArenaRoomManager.getNotFullAlignment(room, 11);
            Assert.True(ArenaRoomManager.CheckAlignmentIsOFull(room, side));
            Assert.False(ArenaRoomManager.CheckIsOver(room));
            // The second team gets the other side (1 - side), after which the room is over. A
            // third team gets -1 because no side is free, and DelPoint on team 12 opens the room
            // again.
            Assert.Equal(1 - side, ArenaRoomManager.getNotFullAlignment(room, 12));
            Assert.True(ArenaRoomManager.CheckIsOver(room));
            Assert.Equal(-1, ArenaRoomManager.getNotFullAlignment(room, 13));
            ArenaRoomManager.DelPoint(room, 12);
            Assert.False(ArenaRoomManager.CheckIsOver(room));
        }

        [Fact]
        public void TaskRoomManager_finds_rooms_and_fire_rooms_by_task_and_pass()
        {
            var task = new TaskRoom { ReclamationID = 4, CountryId = 2 };
            TaskRoomManager.Add(task);
            // A fire room is linked both ways: by its TaskRoomID and by its id in the task room's
            // TaskFireRoomsID list. The test sets both links itself.
            var fire = new TaskFireRoom { PassId = 30, TaskRoomID = task.id };
            TaskFireRoomManager.Add(fire);
            task.TaskFireRoomsID.Add(fire.id);
            Assert.Same(task, TaskRoomManager.GetByTaskIDAndCountryId(4, 2));
            Assert.Same(fire, TaskRoomManager.GetFireRoom(task.id, 30).Single());
            // GetFireRoom filters by pass id, so pass 31 finds nothing.
            Assert.Empty(TaskRoomManager.GetFireRoom(task.id, 31));
            Assert.Same(fire, TaskFireRoomManager.GetByPassIDAndRoomID(30, task.id));
        }

        [Fact]
        public void A_room_id_freed_is_reused()
        {
            var rooms = Enumerable.Range(0, 3).Select(i => new TownRoom { SysCityId = 50 + i }).ToList();
            rooms.ForEach(TownRoomManager.Add);
            // Add gives consecutive ids to rooms added one after another.
            Assert.Equal(new[] { rooms[0].id + 1, rooms[0].id + 2 }, new[] { rooms[1].id, rooms[2].id });
            TownRoomManager.Del(rooms[1].id);
            var again = new TownRoom { SysCityId = 60 };
            TownRoomManager.Add(again);
            // The id that Del freed is handed to the next room added, and GetRoom finds the room
            // by SysCityId.
            Assert.Equal(rooms[1].id, again.id);
            Assert.Same(again, TownRoomManager.GetRoom(60));
        }

        [Fact]
        public void A_fight_team_is_removed_with_its_room()
        {
            var room = new ReclamationRoom();
            ReclamationRoomManager.Add(room);
            var team = new FightTeam { player = new Player { id = 1 } };
            FightTeamManager.Add(team);
            room.fightTeamIDList.Add(team.FightTeamID);
            Assert.Same(team, ReclamationRoomManager.GetFightTeam(room.id).Single());
            // Deleting the room also removes its fight teams from FightTeamManager.
            ReclamationRoomManager.Del(room.id);
            Assert.Null(FightTeamManager.Get(team.FightTeamID));
            Assert.Null(ReclamationRoomManager.Get(room.id));
        }

        [Fact]
        public void FightTeamManager_hands_main_server_to_the_first_player()
        {
            var room = new TaskRoom();
            var left = new FightTeam { player = new Player { id = 1 }, mainServe = true };
            var first = new FightTeam { player = new Player { id = 2 } };
            FightTeamManager.Add(left);
            FightTeamManager.Add(first);
            room.fightTeamIDList.AddRange(new[] { left.FightTeamID, first.FightTeamID });
            room.playerIdList.Add(2);
            // Team left is marked main server, but its player 1 is not in playerIdList; player 2
            // is.
            var maps = FightTeamManager.SendMainServer(room);
            // One map per team in fightTeamIDList order: left goes to mainServer false and first
            // to true.
            Assert.Equal(new object[] { left.FightTeamID, false, first.FightTeamID, true }, maps.SelectMany(m => new[] { m["id"], m["mainServer"] }));
            Assert.Same(first, new FightTeamManager().getTeam(room, 2));
        }

        [Fact]
        public void FightTeamManager_counts_skills_and_dead_commanders()
        {
            var team = new FightTeam();
            team.Commanders.AddRange(new[] { new Commander { HIId = 1, skillReleaseAmount = 2 }, new Commander { HIId = 2, skillReleaseAmount = 3 }, new Commander { HIId = 3 } });
            team.AttackPropList.Add(new TB_Hero_Attack_Prop_Inst { Type = "1", InstID = 1, CurrentHp = 0 });
            team.AttackPropList.Add(new TB_Hero_Attack_Prop_Inst { Type = "1", InstID = 2, CurrentHp = 9 });
            team.AttackPropList.Add(new TB_Hero_Attack_Prop_Inst { Type = "2", InstID = 3, CurrentHp = 0 });
            // The skill count is 2 + 3 from skillReleaseAmount; the third commander adds nothing.
            Assert.Equal(5, FightTeamManager.GetSkillNum(team));
            var row = FightTeamManager.getCommanderNum(team).Rows[0];
            // The counts come back as strings in the first row of a table.
            Assert.Equal(new object[] { "3", "1" }, new[] { row["TotalNum"], row["DeadNum"] });
        }

        [Fact]
        public void CommanderManager_converts_heroes_to_commanders()
        {
            var commanders = CommanderManager.Convert(new List<TB_Hero_Inst> { new TB_Hero_Inst { HIId = 4 }, new TB_Hero_Inst { HIId = 9 } });
            // Converted commanders keep the heroes' HIIds in list order.
            Assert.Equal(new[] { 4, 9 }, commanders.Select(c => c.HIId));
        }

        [Fact]
        public void PlayerUtil_lists_and_excludes_players()
        {
            PlayerUtil.clients[1] = new Player { id = 1, isOpenRoomList = true, CountryId = 2 };
            PlayerUtil.clients[2] = new Player { id = 2, CountryId = 2 };
            PlayerUtil.clients[3] = new Player { id = 3, isOpenRoomList = true, CountryId = 1 };
            // clients is keyed by player id. Only players 1 and 3 have the room list open, and
            // only 1 and 2 are in country 2.
            Assert.Equal(new[] { 1, 3 }, PlayerUtil.GetOpenRoomListUID());
            Assert.Equal(new[] { 1, 2 }, PlayerUtil.getUserByCountryID(2));
            Assert.Equal(new[] { 1, 3 }, PlayerUtil.ExcludeUser(new List<int> { 1, 2, 3 }, new List<int> { 2 }));
            var room = new Room();
            var team = new FightTeam { player = PlayerUtil.clients[3] };
            FightTeamManager.Add(team);
            room.fightTeamIDList.Add(team.FightTeamID);
            Assert.Same(team, PlayerUtil.GetFightTeam(room, 3).Single());
            // DelUser takes the player out of clients, so GetByID no longer finds it.
            PlayerUtil.DelUser(PlayerUtil.clients[3]);
            Assert.Null(PlayerUtil.GetByID(3));
        }

        /// <summary>A connected pair on 127.0.0.1: the server side's token (registered for the player) and the client's stream.</summary>
        private NetworkStream Connect(long playerId, out AsyncUserToken token)
        {
            // Port 0 lets the system pick a free port. The listener is stopped once the single
            // connection is accepted; the accepted socket stays open.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var client = new TcpClient();
            client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
            token = new AsyncUserToken { id = playerId, Socket = listener.AcceptSocket() };
            listener.Stop();
            // Registering the token under the player id is how MessageUtil finds where to write
            // for that player.
            MessageUtil.UserTokenList[playerId] = token;
            _open.Add(client); _open.Add(token.Socket);
            // A 5000 ms timeout makes a frame that never arrives fail the read rather than hang
            // the test.
            client.ReceiveTimeout = 5000;
            return client.GetStream();
        }

        /// <summary>Reads one frame as the server sends it (header and length in its native order) and decodes the body.</summary>
        private static Hashtable ReadItem(NetworkStream stream, out int header)
        {
            byte[] prefix = ReadExactly(stream, 8);
            // The server writes header and length in native order, so no reversal is done here,
            // unlike in Frame.
            header = BitConverter.ToInt32(prefix, 0);
            int length = BitConverter.ToInt32(prefix, 4);
            var msg = new Message { bodyBytes = prefix.Concat(ReadExactly(stream, length)).ToArray() };
            // The body is an ASObject whose "returnObj" entry is an array, and the test reads its
            // first element as a Hashtable.
            return (Hashtable)((object[])((ASObject)msg.GetObject(0, length))["returnObj"])[0];
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] bytes = new byte[count];
            // Read may return fewer bytes than asked, so it loops until count bytes have arrived.
            // A return of 0 means the connection closed and becomes EndOfStreamException.
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(bytes, read, count - read)) == 0) throw new EndOfStreamException();
            return bytes;
        }

        [Fact]
        public void MessageUtil_sends_a_room_list_to_a_connected_player()
        {
            AsyncUserToken token;
            var stream = Connect(5, out token);
            var room = new ArenaRoom { name = "Arena" };
            ArenaRoomManager.Add(room);
            // Player 5's token is registered by Connect, so the room list goes out on that
            // connection under header 12.
            MessageUtil.SendMessage(new Player { id = 5 }, 12, ArenaRoomManager.getAllRoom().ToList<Room>(), "1", false);
            int header;
            var item = ReadItem(stream, out header);
            Assert.Equal(12, header);
            // The item is the player: its id as 5.0, ClassName "Player", and myRoomId equal to the
            // room's id.
            Assert.Equal(new object[] { 5.0, "Player", (double)room.id }, new[] { item["id"], item["ClassName"], item["myRoomId"] });
            var sent = (ASObject)((object[])item["roomList"])[0];
            Assert.Equal(typeof(ArenaRoom).FullName, sent.TypeName);
            Assert.Equal("Arena", sent["name"]);
        }

        [Fact]
        public void MessageUtil_update_puts_the_object_under_the_given_key()
        {
            AsyncUserToken token;
            var stream = Connect(6, out token);
            // With 1 as the third argument, the item's serverOperate is "delete", and the last
            // argument is placed under the key named by the sixth.
            MessageUtil.SendMessage(token, 13, 1, 99, "Player", "heroList", (dynamic)"hero");
            int header;
            var item = ReadItem(stream, out header);
            Assert.Equal(new object[] { 6.0, "delete", "hero" }, new[] { item["id"], item["serverOperate"], item["heroList"] });
        }

        [Fact]
        public void MessageUtil_sends_several_answers_in_a_row_to_one_player_intact()
        {
            AsyncUserToken token;
            var stream = Connect(8, out token);
            for (int i = 0; i < 5; i++)
                MessageUtil.SendMessage(token, 13, 0, 99, "Player", "heroList", (dynamic)("hero" + i));
            int header;
            for (int i = 0; i < 5; i++)
                Assert.Equal("hero" + i, ReadItem(stream, out header)["heroList"]);
        }

        [Fact]
        public void MessageUtil_multicasts_skip_players_without_a_session()
        {
            AsyncUserToken token;
            var stream = Connect(9, out token);
            // Only player 9 has a registered token; player 4 has none and is skipped by each
            // multicast below.
            var players = new List<Player> { new Player { id = 4 }, new Player { id = 9 } };
            int header;
            MessageUtil.SendMessage(players, 12, new List<Room> { new Room() }, "2", false);
            Assert.Equal(9.0, ReadItem(stream, out header)["id"]);
            var answer = new ReturnObject();
            answer.returnObj.Add(new Hashtable { { "ClassName", "Player" }, { "id", 0 } });
            MessageUtil.SendMessage(players, 13, answer);
            Assert.Equal(9.0, ReadItem(stream, out header)["id"]);
            MessageUtil.SendMessage(players, 14, 0, 99, "Player", "heroList", (dynamic)"hero");
            Assert.Equal("hero", ReadItem(stream, out header)["heroList"]);
            // A send to player 4, who has no session, is expected to return without throwing.
            MessageUtil.SendMessage(new Message(15, answer), 4);
        }

        [Fact]
        public void MessageUtil_getByUID_skips_sessions_without_a_token()
        {
            var args = new SocketAsyncEventArgs { UserToken = new AsyncUserToken { id = 7 } };
            // The first entry has no UserToken, and getByUID passes over it to find player 7.
            MessageUtil.ConnSocketAsyncEventArgs.AddRange(new[] { new SocketAsyncEventArgs(), args });
            Assert.Same(args, MessageUtil.getByUID(7));
        }
    }
}
