/*
 * Registers TaskFireRoom objects in a static dictionary keyed by an id that Add assigns through
 * GetIncrementID, which starts numbering at the FightTeamStart app setting and reuses the lowest
 * free id. Del first deletes the room's fight teams from FightTeamManager, then unregisters the
 * room. Lookups scan the dictionary's values with LINQ and return the first match or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using SeldaLio.T1.Sockets.Model;
namespace SeldaLio.T1.Sockets.Common
{
    public class TaskFireRoomManager
    {
        /// <summary>
        /// Keys are the ids assigned in Add; rooms.Add throws ArgumentException if that key is
        /// already present.
        /// </summary>
        public static Dictionary<long, TaskFireRoom> rooms = new Dictionary<long, TaskFireRoom>();
        public static void Add(TaskFireRoom room)
        {
            // Any id the caller set is overwritten here, and it must be set before rooms.Add uses
            // it as the key.
            room.id = GetIncrementID();
            rooms.Add(room.id, room);
        }

        
        public static void Del(TaskFireRoom room)
        {
            
            for (int i = 0; i < room.fightTeamIDList.Count; i++)
            {
                // Each listed team is removed from FightTeamManager before the list is cleared, so
                // the room holds no ids of deleted teams.
                FightTeamManager.Del(room.fightTeamIDList[i]);
            }
            room.fightTeamIDList.Clear();
            rooms.Remove(room.id);
        }

        public static long GetIncrementID()
        {
            // AppSettings yields null for a missing key and Convert.ToInt32 turns null into 0, so
            // numbering then starts at 0; a non-numeric value throws FormatException.
            int FightTeamStart = Convert.ToInt32(ConfigurationSettings.AppSettings["FightTeamStart"]);
            if (rooms.Count > 0)
            {
                // Finds the lowest free id in [start, start+count): start 100 with keys {100,102}
                // checks 100..101 and returns 101.
                for (int i = FightTeamStart; i < rooms.Count + FightTeamStart; i++)
                {
                    if (!rooms.ContainsKey(i)) return i;
                }
                // Every id in the range is taken; start 100 with keys 100 and 101 returns 102.
                return FightTeamStart + rooms.Count;
            }
            else return FightTeamStart;
        }
        /// <summary>
        /// 检查房间名字
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool CheckRoomName(String name)
        {
            // Matches on exact, case-sensitive string equality; true if any registered room
            // already uses the name.
            var matches = from room in rooms
                          where room.Value.name == name
                          select room.Value;

            List<Room> roomList = matches.ToList<Room>();

            if (roomList.Count > 0)
            {
                return true;
            }
            else return false;
        }
        /// <summary>
        /// 查询房间
        /// </summary>
        /// <param name="id"></param>
        public static TaskFireRoom Get(long id)
        {
            // Compares each room's id field instead of looking up the key, taking the first match
            // in enumeration order, or null.
            var matches = from roominfo in rooms
                          where roominfo.Value.id == id
                          select roominfo.Value;

            List<TaskFireRoom> roomList = matches.ToList<TaskFireRoom>();

            if (roomList.Count > 0)
            {
                return roomList[0];
            }
            else
            {
                return null;
            }
        }
        public static TaskFireRoom GetByPassIDAndRoomID(int id,long roomID)
        {
            // Returns the first room whose PassId equals id and whose TaskRoomID equals roomID, or
            // null.
            var matches = from roominfo in rooms
                          where roominfo.Value.PassId == id && roominfo.Value.TaskRoomID==roomID
                          select roominfo.Value;

            List<TaskFireRoom> roomList = matches.ToList<TaskFireRoom>();

            if (roomList.Count > 0)
            {
                return roomList[0];
            }
            else
            {
                return null;
            }
        }
       
        /// <summary>
        /// 根据房间号，获得当前房间的火力组队列
        /// </summary>
        /// <param name="RoomID"></param>
        /// <returns></returns>
        public static IList<FightTeam> GetFightTeam(Int64 RoomID)
        {
            TaskFireRoom room;
            room = Get(RoomID);
            IList<FightTeam> fightTeamList = new List<FightTeam>();
            // An unknown room id yields an empty list instead of an exception.
            if (room == null) return fightTeamList;
            for (int i = 0; i < room.fightTeamIDList.Count; i++)
            {
                
                FightTeam fightTeam = FightTeamManager.Get(room.fightTeamIDList[i]);
                if (fightTeam != null) fightTeamList.Add(fightTeam);
             }
            return fightTeamList;
        }
        /// <summary>
        /// 检查一个房间是否已经被关闭
        /// </summary>
        /// <param name="room"></param>
        public static bool CheckIsOver(Room room)
        {

            // True once the player count reaches playerMaxAmount: with a maximum of 4, four
            // players gives true and three gives false.
            return (room.playerMaxAmount <= room.playerIdList.Count);
        }
    }
}
