/*
 * Static helpers that edit a room's player id list and resolve its fight team ids through
 * FightTeamManager; the class keeps no state of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldaLio.T1.Sockets.Model;


namespace SeldaLio.T1.Sockets.Common
{
    public class RoomManager
    {

        
        public static void AddUID(Room room, int UID)
        {
            // The Contains guard keeps each player id in the list at most once.
            if (!room.playerIdList.Contains(UID)) room.playerIdList.Add(UID);
        }

        public static void DelUID(Room room, int UID)
        {
            // Remove drops the first occurrence; with AddUID's guard there is at most one.
            if (room.playerIdList.Contains(UID)) room.playerIdList.Remove(UID);
        }

        public static IList<FightTeam> GetFightTeam(Room room)
        {
            IList<FightTeam> teams = new List<FightTeam>();
            for (int i = 0; i < room.fightTeamIDList.Count; i++)
            {
                FightTeam team=FightTeamManager.Get(room.fightTeamIDList[i]);
                // Ids whose team FightTeamManager.Get does not return (null) are skipped.
                if (team != null) teams.Add(team);
            }
            return teams;
        }
    }
}
