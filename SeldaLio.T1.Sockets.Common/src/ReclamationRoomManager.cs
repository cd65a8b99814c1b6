/*
 * Keeps reclamation rooms in one static dictionary keyed by room id and offers lookups over it.
 * Add gives a room the lowest free id counted from a configured start before storing it. The Del
 * overloads delete the room's fight teams through FightTeamManager, clear its list, then drop the
 * room. The fire-room and fight-team queries load a room by id and resolve its stored id lists
 * through ReclamationFireRoomManager and FightTeamManager, skipping ids that resolve to null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldaLio.T1.Sockets.Model;

namespace SeldaLio.T1.Sockets.Common
{
    public class ReclamationRoomManager
    {
        /// <summary>
        /// The key is the id Add assigns, while Get matches on room.id, so the two must stay equal
        /// for a room to be found.
        /// </summary>
        public static Dictionary<long, ReclamationRoom> rooms = new Dictionary<long, ReclamationRoom>();

        /// <summary>
        /// 添加房间,将分配一个新ID
        /// </summary>
        /// <param name="room"></param>
        public static void Add(ReclamationRoom room)
        {
            //房间ID ,赋ID
            room.id = GetIncrementID();

            // Dictionary.Add throws ArgumentException if the id is already a key.
            rooms.Add(room.id, room);
        }

        /// <summary>
        /// 根据房间删除
        /// </summary>
        /// <param name="room"></param>
        public static void Del(ReclamationRoom room)
        {

            for (int i = 0; i < room.fightTeamIDList.Count; i++)
            {
                // Each fight team is removed from FightTeamManager before the room goes, so no
                // team stays registered for a deleted room.
                FightTeamManager.Del(room.fightTeamIDList[i]);
            }
            //清空集合
            room.fightTeamIDList.Clear();

            rooms.Remove(room.id);
        }
        /// <summary>
        /// 根据房间id来删除一个房间
        /// </summary>
        /// <param name="roomID"></param>
        public static void Del(long roomID)
        {
            // The room must exist, because Get returns null for an unknown id and the loop reads
            // room.fightTeamIDList directly.
            ReclamationRoom room = Get(roomID);

            for (int i = 0; i < room.fightTeamIDList.Count; i++)
            {
                FightTeamManager.Del(room.fightTeamIDList[i]);
            }
            //清空集合
            room.fightTeamIDList.Clear();

            rooms.Remove(room.id);
        }
        /// <summary>
        /// 获取自增ID
        /// </summary>
        /// <returns></returns>
        public static long GetIncrementID()
        {
            // The start comes from the FightTeamStart app setting; Convert.ToInt32 turns a missing
            // (null) setting into 0.
            int start = Convert.ToInt32(System.Configuration.ConfigurationSettings.AppSettings["FightTeamStart"]);
            if (rooms.Count <= 0)
                return start;

            // Scans start through start+Count-1 for the first unused id, so a gap left by a
            // deletion is reused: start 100 with keys 100 and 102 gives 101.
            for (int i = start; i < rooms.Count + start; i++)
            {
                if (!rooms.ContainsKey(i))
                    return i;
            }

            // This is reached only when the range is full. It gives the next value, so start 100
            // with keys 100 and 101 gives 102.
            return start + rooms.Count;
        }

        /// <summary>
        /// 根据Name检查房间是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool CheckRoomName(string name)
        {
            // Names are compared with ==, an exact, case-sensitive match; any one matching room
            // makes the result true.
            IEnumerable<ReclamationRoom> backRooms = from room in rooms
                                      where room.Value.name == name
                                      select room.Value;
            List<Room> roomList = backRooms.ToList<Room>();

            if (roomList.Count > 0)
                return true;

            return false;
        }
        /// <summary>
        /// 根据房间ID获取房间
        /// </summary>
        /// <returns></returns>
        public static ReclamationRoom Get(long id)
        {
             
             // Scans every room by its id field rather than looking up the key, and returns the
             // first match or null.
             IEnumerable<ReclamationRoom> backRooms = from roominfo in rooms
                                       where roominfo.Value.id == id
                                       select roominfo.Value;

             List<ReclamationRoom> roomList = backRooms.ToList();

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
        /// 根据房间里的任务
        /// </summary>
        /// <param name="AGId"></param>
        /// <param name="CountryId"></param>
        /// <returns></returns>
        public static ReclamationRoom GetByTaskIDAndCountryId(int AGId,int CountryId)
        {
            // If several rooms match both ReclamationID and CountryId, the one the dictionary
            // enumerates first is returned.
            IEnumerable<ReclamationRoom> backRooms = from roominfo in rooms
                                                     where roominfo.Value.ReclamationID == AGId && roominfo.Value.CountryId == CountryId
                                                     select roominfo.Value;

            List<ReclamationRoom> roomList = backRooms.ToList();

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
        /// 获取等待中的战队列表火烧连营房间集合
        /// </summary>
        /// <param name="roomID"></param>
        /// <returns></returns>
        public static IList<ReclamationFireRoom> GetFireRoom(long roomID)
        {

            ReclamationRoom room = ReclamationRoomManager.Get(roomID);
            IList<ReclamationFireRoom> backList = new List<ReclamationFireRoom>();
            // The room must exist; ids that no longer resolve are skipped, and the result keeps
            // the order of ReclamationFireRoomsID.
            for (int i = 0; i < room.ReclamationFireRoomsID.Count; i++)
            {
                ReclamationFireRoom team = ReclamationFireRoomManager.Get(room.ReclamationFireRoomsID[i]);
                if (team != null) backList.Add(team);
            }

            return backList;
        }

        /// <summary>
        /// 获取等待中的战队列表火烧连营房间集合
        /// </summary>
        /// <param name="roomID"></param>
        /// <param name="PassID"></param>
        /// <returns></returns>
        public static IList<ReclamationFireRoom> GetFireRoom(long roomID,long PassID)
        {

            ReclamationRoom room = ReclamationRoomManager.Get(roomID);
            IList<ReclamationFireRoom> backList = new List<ReclamationFireRoom>();
            for (int i = 0; i < room.ReclamationFireRoomsID.Count; i++)
            {
                ReclamationFireRoom team = ReclamationFireRoomManager.Get(room.ReclamationFireRoomsID[i]);
                // Works like the overload above, but keeps only fire rooms whose PassId equals
                // PassID.
                if (team != null )
                    if(team.PassId==PassID)
                        backList.Add(team);
            }

            return backList;
        }

        /// <summary>
        /// 根据大小检测房间是否开始
        /// </summary>
        /// <param name="room"></param>
        /// <returns></returns>
        public static bool CheckIsOver(Room room)
        {

            // True once the player count reaches the maximum: with playerMaxAmount 4, four players
            // give true and three give false.
            return room.playerMaxAmount <= room.playerIdList.Count;
        }

        /// <summary>
        /// 获取战队集合
        /// </summary>
        /// <param name="RoomID"></param>
        /// <returns></returns>
        public static IList<FightTeam> GetFightTeam(long RoomID)
        {
            // Same lookup as GetFireRoom: the room must exist, and fight team ids that
            // FightTeamManager.Get cannot resolve are left out.
            ReclamationRoom room = ReclamationRoomManager.Get(RoomID);
            IList<FightTeam> backList = new List<FightTeam>();
            for (int i = 0; i < room.fightTeamIDList.Count; i++)
            {
                FightTeam team = FightTeamManager.Get(room.fightTeamIDList[i]);
                if (team != null) backList.Add(team);
            }
            return backList;
        }

    }
}
