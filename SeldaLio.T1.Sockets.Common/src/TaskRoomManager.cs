/*
 * Registers TaskRoom objects in a static dictionary, numbering them with the same FightTeamStart
 * setting and lowest-free-id search as TaskFireRoomManager; the two registries are separate, so a
 * task room and a fire room can share an id. A task room lists fight team ids, resolved through
 * FightTeamManager, and fire room ids in TaskFireRoomsID, resolved through
 * TaskFireRoomManager.Get. Deleting a room first removes its fight teams from FightTeamManager.
 * Lookups scan the dictionary values with LINQ and return the first match or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldaLio.T1.Sockets.Model;
using System.Configuration;
namespace SeldaLio.T1.Sockets.Common
{
    public class TaskRoomManager
    {        
        /// <summary>
        /// Keys are the ids assigned in Add; adding under an existing key throws ArgumentException.
        /// </summary>
        public static Dictionary<long, TaskRoom> rooms = new Dictionary<long, TaskRoom>();
        public static void Add(TaskRoom room)
        {
            // The id from GetIncrementID replaces any caller-set id and becomes the dictionary
            // key.
            room.id = GetIncrementID();
            rooms.Add(room.id, room);
        }

        public static void Del(TaskRoom room)
        {
            for (int i = 0; i < room.fightTeamIDList.Count; i++)
            {
                // Fight teams are deleted from FightTeamManager first, then the list is cleared
                // and the room unregistered.
                FightTeamManager.Del(room.fightTeamIDList[i]);
            }
            room.fightTeamIDList.Clear();
            rooms.Remove(room.id);
        }
        /// <summary>
        /// 删除房间
        /// </summary>
        /// <param name="roomID"></param>
        public static void Del(long roomID)
        {
            // roomID must name a registered room: Get returns null for an unknown id, and the loop
            // below reads its fight team list.
            TaskRoom room = Get(roomID);
            for (int i = 0; i < room.fightTeamIDList.Count; i++)
            {
              FightTeamManager.Del(room.fightTeamIDList[i]);
            }
            room.fightTeamIDList.Clear();
            rooms.Remove(room.id);
        }
        public static long GetIncrementID()
        {
            // A missing setting becomes 0 through Convert.ToInt32(null); a non-numeric value
            // throws FormatException.
            int FightTeamStart = Convert.ToInt32(ConfigurationSettings.AppSettings["FightTeamStart"]);
            if (rooms.Count > 0)
            {
                // Returns the lowest unused id in [start, start+count): start 100 with keys {101}
                // checks only 100 and returns it.
                for (int i = FightTeamStart; i < rooms.Count + FightTeamStart; i++)
                {
                    if (!rooms.ContainsKey(i)) return i;
                }
                // Reached only when every id in that range is taken; start 100 with keys 100 and
                // 101 returns 102.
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
            // Uses exact, case-sensitive string equality; true if any task room already has that
            // name.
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
        public static TaskRoom Get(long id)
        {
            // Scans values comparing each room's id field rather than the key, returning the first
            // match or null.
            var matches = from roominfo in rooms
                          where roominfo.Value.id == id
                          select roominfo.Value;

            List<TaskRoom> roomList = matches.ToList<TaskRoom>();

            if (roomList.Count > 0)
            {
                return roomList[0];
            }
            else
            {
                return null;
            }
        }
        public static TaskRoom GetByTaskIDAndCountryId(int AGId, int CountryId)
        {
            // First task room whose ReclamationID equals AGId and whose CountryId matches, in
            // enumeration order, or null.
            var matches = from roominfo in rooms
                          where roominfo.Value.ReclamationID==AGId && roominfo.Value.CountryId == CountryId
                          select roominfo.Value;

            List<TaskRoom> roomList = matches.ToList<TaskRoom>();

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
        /// 根据房间号，拿火力值房间
        /// </summary>
        /// <param name="roomID"></param>
        /// <returns></returns>
        public static IList<TaskFireRoom> GetFireRoom(long roomID)
        {
            // The room must exist, since its TaskFireRoomsID list is read; fire room ids no longer
            // registered in TaskFireRoomManager are skipped.
            TaskRoom room = Get(roomID);
            IList<TaskFireRoom> firerooms = new List<TaskFireRoom>();

            for (int i = 0; i < room.TaskFireRoomsID.Count; i++)
            {
                TaskFireRoom firestuff = TaskFireRoomManager.Get(room.TaskFireRoomsID[i]);
                if (firestuff != null) firerooms.Add(firestuff);
            }
            return firerooms;
        }

        /// <summary>
        /// 根据关卡号查询
        /// </summary>
        /// <returns></returns>
        public static IList<TaskFireRoom> GetFireRoom(long roomID, long RelationID)
        {
            TaskRoom room = Get(roomID);
            IList<TaskFireRoom> firerooms = new List<TaskFireRoom>();

            for (int i = 0; i < room.TaskFireRoomsID.Count; i++)
            {
                TaskFireRoom TargetRoom = TaskFireRoomManager.Get(room.TaskFireRoomsID[i]);
                // Keeps only fire rooms that are still registered and whose PassId equals
                // RelationID.
                if (TargetRoom != null)
                    if (TargetRoom.PassId == RelationID)
                    {
                        firerooms.Add(TargetRoom);
                    }
            }
            return firerooms;
        }
        /// <summary>
        /// 检查一个房间是否已经被关闭
        /// </summary>
        /// <param name="room"></param>
        public static bool CheckIsOver(Room room)
        {

            // True once the player count reaches playerMaxAmount: with a maximum of 2, two players
            // give true.
            return (room.playerMaxAmount <= room.playerIdList.Count);
        }

        /// <summary>
        /// 根据房间号，获得当前房间的火力组队列
        /// </summary>
        /// <param name="RoomID"></param>
        /// <returns></returns>
        public static IList<FightTeam> GetFightTeam(Int64 RoomID)
        {
            TaskRoom room;
            // Unlike TaskFireRoomManager.GetFightTeam there is no null check, so RoomID must name
            // a registered task room; team ids whose team FightTeamManager.Get does not return are
            // skipped.
            room = Get(RoomID);
            IList<FightTeam> fightTeamList = new List<FightTeam>();
            for (int i = 0; i < room.fightTeamIDList.Count; i++)
            {
                FightTeam fightTeam = FightTeamManager.Get(room.fightTeamIDList[i]);
                if (fightTeam != null) fightTeamList.Add(fightTeam);
            }
            return fightTeamList;
        }
    }
}
