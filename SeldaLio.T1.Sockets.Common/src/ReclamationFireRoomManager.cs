/*
 * Keeps reclamation fire rooms in a static dictionary keyed by room ID. Rooms can be looked up by
 * ID, by name, or by pass together with the parent reclamation room. Add assigns the ID. Del first
 * removes every fight team the room lists from FightTeamManager, then empties that list and drops
 * the room. GetFightTeam turns a room's team IDs into the teams still registered and skips IDs
 * that no longer exist.
 */
using SeldaLio.T1.Sockets.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace SeldaLio.T1.Sockets.Common
{
    public class ReclamationFireRoomManager
    {
        public static Dictionary<long, ReclamationFireRoom> rooms = new Dictionary<long, ReclamationFireRoom>();

        public static void Add(ReclamationFireRoom room)
        {
            // IDs come from the same FightTeamStart setting as team IDs but are allocated only
            // against this dictionary, so a room and a team can share a number.
            room.id = GetIncrementID();
            rooms.Add(room.id, room);

        }
        public static void Del(ReclamationFireRoom room)
        {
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
            // True means some stored room already uses this name.
            var matches = from room in rooms where room.Value.name == name select room.Value;
            var roomList = matches.ToList<Room>();
            if (roomList.Count > 0)
            {
                return true;
            }
            else
                return false;
        }

        public static ReclamationFireRoom Get(long id)
        {
            // Scans every stored room for a matching id and returns the first match, or null.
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


        public static ReclamationFireRoom GetByPassIDAndRoomID(int id, long roomID)
        {
            // Both the pass ID and the parent room ID must match; the first match in dictionary
            // enumeration order is returned, or null.
            var matches = from roominfo in rooms where roominfo.Value.PassId == id && roominfo.Value.ReclamationRoomID==roomID select roominfo.Value;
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
        public static IList<FightTeam> GetFightTeam(long RoomID)
        {
            ReclamationFireRoom room = Get(RoomID);
            IList<FightTeam> fightTeam=new List<FightTeam>();
            // An unknown room ID gives an empty list, not null.
            if (room == null) return fightTeam;
            for (int i = 0; i < room.fightTeamIDList.Count; i++)
            {
                var ft = FightTeamManager.Get(room.fightTeamIDList[i]);
                if (ft != null)
                    fightTeam.Add(ft);
            }
            return fightTeam;
        }

        /// <summary>
        /// True once the player count reaches playerMaxAmount; a maximum of zero makes every room
        /// count as full.
        /// </summary>
        public static bool CheckIsOver(Room room)
        {
            if (room.playerMaxAmount <= room.playerIdList.Count)
                return true;
            return false;
        }
    }
}
