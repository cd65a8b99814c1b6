/*
 * Keeps every arena room in one static dictionary keyed by room id, shared by all callers. Add
 * gives a room the lowest free id at or above the "FightTeamStart" app setting, and Del first
 * removes the room's fight teams from FightTeamManager and then drops the room. Seats live in each
 * room's dtPosition list of Hashtables: a "state" of "1" marks a usable seat, "isHaveUser" is "Y"
 * or "N", and "group" is the side. getNotFullAlignment claims a seat for a fight team and DelPoint
 * frees it again, while the ready and camp checks look up each id in fightTeamIDList in
 * FightTeamManager.FightTeams.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using SeldaLio.T1.Sockets.Model;

namespace SeldaLio.T1.Sockets.Common
{
    public class ArenaRoomManager
    {
        /// <summary>
        /// 房间集合
        /// </summary>
        public static Dictionary<long, ArenaRoom> rooms = new Dictionary<long, ArenaRoom>();

        /// <summary>
        /// 添加房间
        /// </summary>
        /// <param name="room"></param>
        public static void Add(ArenaRoom room)
        {
            // The id must be set before insertion because it is the dictionary key; Dictionary.Add
            // throws if that key is already present.
            room.id = GetIncrementID();
            rooms.Add(room.id, room);
        }

        /// <summary>
        /// 删除房间
        /// </summary>
        /// <param name="room"></param>
        public static void Del(ArenaRoom room)
        {
            // Each team is deleted from FightTeamManager before the list is cleared, so the room
            // holds no ids of deleted teams.
            for (int i = 0; i < room.fightTeamIDList.Count; i++)
            {
                FightTeamManager.Del(room.fightTeamIDList[i]);
            }
            room.fightTeamIDList.Clear();
            rooms.Remove(room.id);
        }
        /// <summary>
        /// 获取自增ID
        /// </summary>
        /// <returns></returns>
        public static long GetIncrementID()
        {
            if (rooms.Count > 0)
            {
                // Convert.ToInt32 turns a missing (null) setting into 0, so ids would then start
                // at 0.
                int startID = Convert.ToInt32(ConfigurationSettings.AppSettings["FightTeamStart"]);
                // Checks startID up to startID + Count - 1 and returns the first gap. For example,
                // with start 100 and rooms 100 and 102, Count is 2, 100 is taken and 101 is
                // returned.
                for (int i = startID; i < rooms.Count + startID; i++)
                {
                    if (!rooms.ContainsKey(i))
                    {
                        return i;
                    }
                }
                // Reached only when every number in that range is taken. For example, with start
                // 100 and rooms 100 to 102, it returns 103.
                return startID + rooms.Count;
            }
            else
            {
                // With no rooms, the first id is the configured start itself.
                return Convert.ToInt32(ConfigurationSettings.AppSettings["FightTeamStart"]);
            }
        }


        /// <summary>
        /// 获取所有房间
        /// </summary>
        /// <returns></returns>
        public static IList<ArenaRoom> getAllRoom()
        {
            // Copies the values into a new list, so callers can change that list without changing
            // the dictionary, though the room objects are shared.
            IList<ArenaRoom> arenaRooms = new List<ArenaRoom>();
            foreach (var arenaRoom in rooms)
            {
                arenaRooms.Add(arenaRoom.Value);
            }
            return arenaRooms;
        }

        /// <summary>
        /// 检查房间名称是否可用
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool CheckRoomName(string name)
        {
            // Returns true when the name is already used by some room, so true means the name is
            // taken.
            var roominfo = rooms.Where(room => room.Value.name == name).Select(room => room.Value);
            var listRoom = roominfo.ToList<Room>();
            if (listRoom.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取房间
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ArenaRoom Get(long id)
        {
            // Compares each room's own id field instead of using the key, and returns null when no
            // room matches.
            var roominfo = rooms.Where(item => item.Value.id == id).Select(item => item.Value);
            var listRoom = roominfo.ToList<ArenaRoom>();
            if (listRoom.Count > 0)
            {
                return listRoom[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取人数未满的房间
        /// </summary>
        /// <returns></returns>
        public static List<ArenaRoom> GetLossRoom()
        {
            // A room qualifies only with state 1 and a free player slot. For example, 3 players
            // with a maximum of 4 qualifies, and 4 of 4 does not.
            return (from room in rooms
                    where
                        room.Value.playerMaxAmount >
                        room.Value.playerIdList.Count &&
                        room.Value.state == 1
                    select room.Value).ToList();

        }

        /// <summary>
        /// 检查房间内是否全部准备
        /// </summary>
        /// <returns></returns>
        public static bool CheckRoomIsAllReady(Room room)
        {
            IList<long> FightTeamIDList = room.fightTeamIDList;
            for (int i = 0; i < FightTeamIDList.Count; i++)
            {
                // The indexer throws KeyNotFoundException for a team id missing from FightTeams. A
                // room with no teams counts as all ready.
                bool itemisReady = FightTeamManager.FightTeams[FightTeamIDList[i]].isReady;
                if (!itemisReady)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 检查房间内是否全部准备
        /// </summary>
        /// <returns></returns>
        public static bool CheckRoomIsAllReady(Room room, int userid)
        {
            IList<long> FightTeamIDList = room.fightTeamIDList;
            for (int i = 0; i < FightTeamIDList.Count; i++)
            {
                FightTeam item = FightTeamManager.FightTeams[FightTeamIDList[i]];
                // The team of the given user counts as ready whatever its flag, so only the other
                // teams must be ready.
                if (!item.isReady && item.player.id != userid)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// 检查房间战斗是否结束
        /// </summary>
        /// <returns></returns>
        public static bool CheckIsOver(ArenaRoom room)
        {
            IList<Hashtable> ltPos = room.dtPosition;
            // Returns true only when no usable seat (state "1") is still free. A seat without
            // "state" or "isHaveUser" makes ToString throw.
            IList<Hashtable> htweitian = ltPos.Where(item => item["state"].ToString() == "1" && item["isHaveUser"].ToString() == "N").ToList<Hashtable>();
            if (htweitian.Count > 0)
                return false;
            return true;
        }

        /// <summary>
        /// 检查房间是否是全部的直接对战
        /// </summary>
        /// <returns></returns>
        public static bool IsSampleCamp(long RoomID)
        {
            ArenaRoom room = ArenaRoomManager.rooms[RoomID];

            IList<long> FightTeamIDList = room.fightTeamIDList;
            // -1 means no side is seen yet, and the first team's side becomes the one the rest
            // must match. For example, sides 0, 0, 1 give false at the third team, and an empty
            // list gives true.
            int iAlignment = -1;
            for (int i = 0; i < FightTeamIDList.Count; i++)
            {
                var fightteamItem = FightTeamManager.FightTeams[FightTeamIDList[i]];
                if (iAlignment == -1)
                    iAlignment = fightteamItem.iAlignment;

                if (iAlignment != fightteamItem.iAlignment)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 通过房间ID得到当前所有战队对象
        /// </summary>
        public static IList<FightTeam> GetFightTeam(long RoomID)
        {
            ArenaRoom room = Get(RoomID);
            IList<FightTeam> listFightTeam = new List<FightTeam>();
            for (int i = 0; i < room.fightTeamIDList.Count; i++)
            {
                // Team ids that FightTeamManager.Get returns null for are skipped and not added.
                FightTeam item = FightTeamManager.Get(room.fightTeamIDList[i]);
                if (item != null)
                    listFightTeam.Add(item);
            }
            return listFightTeam;
        }

        /// <summary>
        /// 检查阵营是否已满
        /// </summary>
        public static bool CheckAlignmentIsOFull(ArenaRoom room, int iAlignment)
        {
            // True when the given group has no free usable seat, which also holds for a group with
            // no seats at all.
            IList<Hashtable> model = room.dtPosition.Where(item => Convert.ToInt32(item["group"]) == iAlignment && item["state"].ToString() == "1" && item["isHaveUser"].ToString() == "N").ToList();
            if (model.Count > 0)
                return false;

            return true;
        }
        /// <summary>
        /// 获取没有满的阵营
        /// </summary>
        public static int getNotFullAlignment(ArenaRoom room, long fightteamID)
        {
            // Next(0, 2) yields 0 or 1, since the upper bound is excluded, so the first side tried
            // is random.
            int iNum = new Random().Next(0, 2);

            IList<Hashtable> model = room.dtPosition.Where(item => Convert.ToInt32(item["group"]) == iNum && item["state"].ToString() == "1" && item["isHaveUser"].ToString() == "N").ToList();
            if (model.Count > 0)
            {
                // Marks the first free seat as taken and records the team id, which DelPoint later
                // uses to find the seat.
                model[0]["isHaveUser"] = "Y";
                model[0]["fightteamID"] = fightteamID;
                return iNum;
            }
            else
            {
                // Switches to the other side when the random side has no free seat.
                if (iNum == 0)
                {
                    iNum = 1;
                }
                else if (iNum == 1)
                {
                    iNum = 0;
                }
                model = room.dtPosition.Where(item => Convert.ToInt32(item["group"]) == iNum && item["state"].ToString() == "1" && item["isHaveUser"].ToString() == "N").ToList();
                // If the other side is also full, no seat is taken and -1 tells that no side has room.
                if (model.Count == 0)
                    return -1;
                model[0]["isHaveUser"] = "Y";
                model[0]["fightteamID"] = fightteamID;
                return iNum;
            }
        }
        /// <summary>
        /// 除开坐席
        /// </summary>
        /// <param name="room"></param>
        /// <param name="FightTeamID"></param>
        public static void DelPoint(ArenaRoom room, long FightTeamID)
        {
            // Team ids are compared as strings because the stored value may be a long or the int
            // 0. Only the first matching seat is freed, and nothing changes when no seat matches.
            IList<Hashtable> model = room.dtPosition.Where(item => item["state"].ToString() == "1" && item["isHaveUser"].ToString() == "Y" && item["fightteamID"].ToString() == FightTeamID.ToString()).ToList();
            if (model.Count > 0)
            {
                model[0]["isHaveUser"] = "N";
                model[0]["fightteamID"] = 0;
            }
        }

    }
}
