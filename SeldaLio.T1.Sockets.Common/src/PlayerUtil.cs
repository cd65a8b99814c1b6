/*
 * Keeps connected players in a shared static dictionary keyed by player id and offers lookups,
 * removals and id-list filtering over it. Callers can read and write `clients` directly or through
 * these helpers, and every query walks the live dictionary. GetFightTeam resolves a room's team
 * ids through FightTeamManager and keeps the teams whose player id matches the given user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldaLio.T1.Sockets.Model;
using System.Net.Sockets;
using Newtonsoft.Json;
using SeldaLio.T1.Sockets.Common;
namespace SeldaLio.T1.Sockets.Common
{
    public class PlayerUtil
    {
        /// <summary>
        /// Shared registry keyed by player id; DelUser casts user.id to int to find an entry, so
        /// each key is expected to equal that player's id.
        /// </summary>
        public static Dictionary<int, Player> clients = new Dictionary<int, Player>();



        /// <summary>
        /// Walks clients in dictionary enumeration order and returns a new list of the players
        /// whose isOpenRoomList flag is set; the list is empty when none are.
        /// </summary>
        public static IList<Player> GetOpenRoomList()
        {
            IList<Player> PlayerList = new List<Player>();
            foreach (KeyValuePair<int, Player> p in clients)
            {
                if (p.Value.isOpenRoomList) PlayerList.Add(p.Value);
            }
            return PlayerList;
        }
        /// <summary>
        /// Same filter as GetOpenRoomList, but collects each matching player's id cast to Int32.
        /// </summary>
        public static IList<Int32> GetOpenRoomListUID()
        {
            IList<Int32> PlayerList = new List<Int32>();
            foreach (KeyValuePair<int, Player> p in clients)
            {
                if (p.Value.isOpenRoomList) PlayerList.Add((Int32)p.Value.id);
            }
            return PlayerList;
        }

        /// <summary>
        ///   查找一个用户
        /// </summary>
        /// <returns></returns>
        public static Player GetByID(int ID)
        {
            // The ContainsKey guard makes unknown ids return null instead of throwing
            // KeyNotFoundException.
            if (clients.ContainsKey(ID))
            return clients[ID]; else return null;
        }

        /// <summary>
        ///    删除一个用户
        /// </summary>
        /// <returns></returns>
        public static void DelUser(Player user)
        {
            // Dictionary.Remove returns false on a missing key, so deleting a user who is not
            // registered does nothing.
            clients.Remove((int)user.id);
        }

        /// <summary>
        ///    删除一个用户
        /// </summary>
        /// <returns></returns>
        public static void DelUser(int UserID)
        {
            clients.Remove((int)UserID);
        }

        /// <summary>
        /// 排除指定的用户
        /// </summary>
        /// <param name="AllUserID"></param>
        /// <param name="ExcludeUserID"></param>
        /// <returns></returns>
        public static IList<Int32> ExcludeUser(IList<Int32> AllUserID, IList<Int32> ExcludeUserID)
        {
            // Works on a copy, so the caller's AllUserID list is left unchanged.
            IList<Int32> newArray = new List<Int32>();
            foreach (Int32 uid in AllUserID)
            {
                Int32 id = uid;
                newArray.Add(id);
            }
            foreach (Int32 uid in ExcludeUserID)
            {
                Int32 id = uid;
                // List.Remove drops only the first occurrence, so duplicates survive: all {1,1,2}
                // excluding {1} gives {1,2}.
                if (newArray.Contains(id)) newArray.Remove(id);
            }
            return newArray;
        }
        /// <summary>
        /// 排除指定的用户
        /// </summary>
        /// <param name="AllUserID"></param>
        /// <param name="ExcludeUserID"></param>
        /// <returns></returns>
        public static IList<Int32> ExcludeUser(IList<Int32> AllUserID, Int32 ExcludeUserID)
        {
            IList<Int32> newArray = new List<Int32>();
            foreach (Int32 uid in AllUserID)
            {
                newArray.Add(uid);
            }
            // As in the list overload, only the first occurrence of ExcludeUserID is removed.
            if (newArray.Contains(ExcludeUserID)) newArray.Remove(ExcludeUserID);
            return newArray;
        }


        /// <summary>
        /// 根据用户ID，拿队伍集合
        /// </summary>
        /// <param name="UID"></param>
        /// <returns></returns>
        public static IList<FightTeam> GetFightTeam(Room room, Int32 UID)
        {
            // Team ids that FightTeamManager.Get cannot resolve come back null and are skipped; of
            // the rest, only teams owned by UID are kept.
            IList<FightTeam> rs = new List<FightTeam>();
            for (int i = 0; i < room.fightTeamIDList.Count; i++)
            {
                FightTeam team = FightTeamManager.Get(room.fightTeamIDList[i]);
                if (team != null && team.player.id == UID)
                {
                    rs.Add(team);
                }
            }
            return rs;
        }


        /// <summary>
        /// 根据国家ID，查询用户列表
        /// </summary>
        /// <param name="CountryID"></param>
        public static IList<Int32> getUserByCountryID(int CountryID)
        {
            // The query is deferred and only runs at ToList, which snapshots the ids of players in
            // that country.
            var list = from item in clients
                       where item.Value.CountryId == CountryID
                       select Convert.ToInt32(item.Value.id);
            return list.ToList();
        }

    }
}
