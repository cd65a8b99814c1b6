/*
 * Keeps town rooms in a static dictionary keyed by room ID, the same way the reclamation fire room
 * manager does, and adds a lookup by SysCityId. Rooms get an ID chosen from the FightTeamStart
 * setting. Removing a room, by object or by ID, first deletes each listed fight team from
 * FightTeamManager and clears the room's list. GetFightTeam turns a room's team IDs into the teams
 * still registered.
 */
using SeldaLio.T1.Sockets.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace SeldaLio.T1.Sockets.Common
{
    public class TownRoomManager
    {
        public static Dictionary<long, TownRoom> rooms = new Dictionary<long, TownRoom>();



        public static void Add(TownRoom room)
        {
            // Overwrites room.id; Dictionary.Add throws on a duplicate key.
            room.id = GetIncrementID();
            rooms.Add(room.id, room);

        }
        public static void Del(TownRoom room)
        {
            foreach (var item in room.fightTeamIDList)
            {
                //删除队伍信息 
                FightTeamManager.Del(item);
            }
            room.fightTeamIDList.Clear();
            rooms.Remove(room.id);
        }

        /// <summary>
        /// An unknown ID is ignored; otherwise this runs the same steps as Del(TownRoom).
        /// </summary>
        public static void Del(long roomID)
        {
            TownRoom room = Get(roomID);
            if (room == null) return;
            foreach (var item in room.fightTeamIDList)
            {
                //删除队伍信息 
                FightTeamManager.Del(item);
            }
            room.fightTeamIDList.Clear();
            rooms.Remove(room.id);
        }
        public static long GetIncrementID()
        {
            int fightTeamStart = Convert.ToInt32(System.Configuration.ConfigurationSettings.AppSettings["FightTeamStart"]);
            if (rooms.Count > 0)
            {
                // Same lowest-gap rule as team IDs: with start 1 and rooms 1 and 3, the loop
                // checks 1 and 2 and returns 2.
                for (int i = fightTeamStart; i < rooms.Count + fightTeamStart; i++)
                {
                    if (!rooms.ContainsKey(i))
                        return i;
                }
                return fightTeamStart + rooms.Count;
            }
            else
                return fightTeamStart;
        }
        public static bool CheckRoomName(string name)
        {
            // True means the name is already used by some room.
            var matches = from room in rooms where room.Value.name == name select room.Value;
            var roomList = matches.ToList<Room>();
            if (roomList.Count > 0)
            {
                return true;
            }
            else
                return false;
        }

        public static TownRoom Get(long id)
        {
            var matches = from roominfo in rooms where roominfo.Value.id == id select roominfo.Value;
            var roomList = matches.ToList();
            if (roomList.Count > 0)
            {
                return roomList[0];
            }
            else
            {
                return null;
            }
        }


        public static TownRoom GetRoom(long SysCityId)
        {

            // Returns the first room whose SysCityId matches, or null via DefaultIfEmpty(null).
            var matches = from item in rooms where item.Value.SysCityId == SysCityId select item.Value;
            return matches.DefaultIfEmpty(null).First(); 
        }
        public static IList<FightTeam> GetFightTeam(long RoomID)
        {
            TownRoom room = Get(RoomID);
            IList<FightTeam> fightTeam = new List<FightTeam>();
            // An unknown room gives an empty list, and team IDs with no registered team are
            // skipped.
            if (room == null) return fightTeam;
            for (int i = 0; i < room.fightTeamIDList.Count; i++)
            {
                var ft = FightTeamManager.Get(room.fightTeamIDList[i]);
                if (ft != null)
                    fightTeam.Add(ft);
            }
            return fightTeam;
        }
    }
}
