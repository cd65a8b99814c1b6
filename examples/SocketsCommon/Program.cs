// Example of SeldaLio.T1.Sockets.Common: a client socket on 127.0.0.1 sends framed messages (two in one write, one split
// across two writes); the server side reads them with RequestHandler, puts the players into an arena room and fight
// teams through the managers, and answers through MessageUtil. Run: mono bin/Debug/net48/SocketsCommon.exe
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using FluorineFx;
using SeldaLio.T1.Sockets.Common;
using SeldaLio.T1.Sockets.Model;

namespace SocketsCommon
{
    class Program
    {
        static void Main()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var client = new TcpClient();
            client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
            NetworkStream clientStream = client.GetStream();
            var token = new AsyncUserToken { id = 1, Socket = listener.AcceptSocket() };
            MessageUtil.UserTokenList[token.id] = token;
            Console.WriteLine("server on " + listener.LocalEndpoint + ", client connected as player 1");

            // 1: player 1 opens room "Arena 1"; 2: player 2 (no connection of its own) joins it; one write.
            byte[] both = Frame(1, new Hashtable { { "player", 1 }, { "room", "Arena 1" } })
                .Concat(Frame(2, new Hashtable { { "player", 2 }, { "room", "Arena 1" } })).ToArray();
            clientStream.Write(both, 0, both.Length);
            Serve(token);
            ReadAnswer(clientStream);

            // 3: player 1 closes the room, sent in two writes.
            byte[] close = Frame(3, new Hashtable { { "player", 1 }, { "room", "Arena 1" } });
            clientStream.Write(close, 0, 6);
            Serve(token);
            clientStream.Write(close, 6, close.Length - 6);
            Serve(token);
            ReadAnswer(clientStream);

            client.Close();
            token.Socket.Close();
            listener.Stop();
        }

        /// <summary>A frame as the client sends it: header and length big-endian, then the AMF3 body.</summary>
        static byte[] Frame(int header, object body)
        {
            byte[] amf = new Message(header, body).bodyBytes;
            byte[] h = BitConverter.GetBytes(header), l = BitConverter.GetBytes(amf.Length);
            Array.Reverse(h);
            Array.Reverse(l);
            return h.Concat(l).Concat(amf).ToArray();
        }

        /// <summary>One read on the server side: the complete messages in it are handled, then one answer is sent.</summary>
        static void Serve(AsyncUserToken token)
        {
            byte[] buffer = new byte[4096];
            int n = token.Socket.Receive(buffer);
            List<Message> messages = new RequestHandler().GetActualString(token, buffer.Take(n).ToArray());
            Console.WriteLine("server read " + n + " bytes: " + messages.Count + " message(s), " + token.temp.Count + " byte(s) kept");
            if (messages.Count == 0) return;
            ReturnObject answer = new ReturnObject();
            foreach (Message msg in messages)
            {
                Console.WriteLine("server got " + msg);
                Hashtable body = (Hashtable)msg.body;
                int uid = Convert.ToInt32(body["player"]);
                Player player = PlayerUtil.GetByID(uid);
                if (player == null) PlayerUtil.clients[uid] = player = new Player { id = uid };
                ArenaRoom room = ArenaRoomManager.getAllRoom().FirstOrDefault(r => r.name == (string)body["room"]);
                if (msg.header == 1 && !ArenaRoomManager.CheckRoomName((string)body["room"]))
                {
                    room = new ArenaRoom { name = (string)body["room"], state = 1, playerMaxAmount = 2 };
                    for (int group = 0; group < 2; group++)
                        room.dtPosition.Add(new Hashtable { { "state", "1" }, { "isHaveUser", "N" }, { "group", group }, { "fightteamID", 0 } });
                    ArenaRoomManager.Add(room);
                }
                if (msg.header == 1 || msg.header == 2)
                {
                    RoomManager.AddUID(room, uid);
                    FightTeam team = new FightTeam { player = player, mainServe = room.fightTeamIDList.Count == 0 };
                    FightTeamManager.Add(team);
                    room.fightTeamIDList.Add(team.FightTeamID);
                    team.iAlignment = ArenaRoomManager.getNotFullAlignment(room, team.FightTeamID);
                    Console.WriteLine("  player " + uid + " in room " + room.id + " with fight team " + team.FightTeamID + " on side " + team.iAlignment);
                }
                else if (msg.header == 3)
                {
                    answer.returnObj.AddRange(FightTeamManager.GeDelFightTeams(room));
                    ArenaRoomManager.Del(room);
                    Console.WriteLine("  room " + room.id + " closed; fight teams left: " + FightTeamManager.FightTeams.Count);
                }
            }
            if (answer.returnObj.Count > 0)
                MessageUtil.SendMessage(token, 3, answer);
            else
                MessageUtil.SendMessage(PlayerUtil.GetByID((int)token.id), 1, ArenaRoomManager.getAllRoom().ToList<Room>(), "1", false);
        }

        /// <summary>The client reads one answer: header and length in the server's (native) order, then the AMF3 body.</summary>
        static void ReadAnswer(NetworkStream stream)
        {
            byte[] prefix = ReadExactly(stream, 8);
            int length = BitConverter.ToInt32(prefix, 4);
            var frame = new Message { bodyBytes = prefix.Concat(ReadExactly(stream, length)).ToArray() };
            object body = frame.GetObject(0, length);
            Console.WriteLine("client got header:" + BitConverter.ToInt32(prefix, 0) + " length:" + length + " body:"
                + Newtonsoft.Json.JavaScriptConvert.SerializeObject(body));
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] bytes = new byte[count];
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(bytes, read, count - read)) == 0) throw new EndOfStreamException();
            return bytes;
        }
    }
}
