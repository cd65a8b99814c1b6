/*
 * Holds every live fight team in one static dictionary keyed by team ID. It also builds the
 * hashtable messages that tell clients about teams. Add picks the ID before inserting; Del and Get
 * then work on that same ID, and the room managers call Del when they remove a room. The message
 * builders read a room's teams through RoomManager and return lists of hashtables tagged with a
 * ClassName. The counting helpers add up skill releases or count dead commanders by looking up
 * each commander's attack property record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Data;

namespace SeldaLio.T1.Sockets.Common
{
    public class FightTeamManager
    {

        /// <summary>
        /// Shared by all callers and not locked; each key is the team's own FightTeamID as set by
        /// Add.
        /// </summary>
        public static Dictionary<long, Model.FightTeam> FightTeams = new Dictionary<long, Model.FightTeam>();
        public static void Add(Model.FightTeam FightTeam)
        {
            // Any ID already on the team is overwritten; Dictionary.Add throws if the chosen key
            // is already present.
            FightTeam.FightTeamID = GetIncrementID();
            FightTeams.Add(FightTeam.FightTeamID, FightTeam);
        }
        public static void Del(Model.FightTeam FightTeam)
        {
            FightTeams.Remove(FightTeam.FightTeamID);
        }
        public static void Del(long FightTeamID)
        {
            FightTeams.Remove(FightTeamID);
        }

        public static Model.FightTeam Get(long ID)
        {
            if (FightTeams.ContainsKey(ID))
                return FightTeams[ID];
            else
                return null;
        }
        /// <summary>
        /// Returns the lowest free ID at or above the configured FightTeamStart. With start 100 and
        /// keys 100, 101 and 103 (Count 3), the loop checks 100 to 102 and returns 102. If keys 100
        /// to 102 are all taken, it returns 103. A missing setting makes Convert.ToInt32 return 0,
        /// so IDs then start at 0; a non-numeric setting throws.
        /// </summary>
        public static long GetIncrementID()
        {
            int fightTeamStart = Convert.ToInt32(System.Configuration.ConfigurationSettings.AppSettings["FightTeamStart"]);
            if (FightTeams.Count > 0)
            {
                for (int i = fightTeamStart; i < FightTeams.Count+ fightTeamStart; i++)
                {
                    if (!FightTeams.ContainsKey(i))
                        return i;
                }
                return fightTeamStart + FightTeams.Count;
            }
            else
                return fightTeamStart;
        }

        /// <summary>
        /// 地图刷新,主服务器广播
        /// </summary>
        public static IList<Hashtable> SendMainServer(Model.Room room)
        {
            IList<Hashtable> retList = new List<Hashtable>();
            IList<Model.FightTeam> fightTeams = RoomManager.GetFightTeam(room);
            // Takes the first team flagged as main server, or null when no team is flagged.
            Model.FightTeam mfm = fightTeams.Where(item => item.mainServe == true).DefaultIfEmpty(null).First();
            // When that team's player is no longer in the room's player list, a message turning
            // its mainServer flag off is emitted first.
            if (mfm != null && !room.playerIdList.Contains((int)mfm.player.id))
            {
                var map = new Hashtable();
                map["id"] = mfm.FightTeamID;
                map["ClassName"] = ClassNameMap.fightTeam;
                map["mainServer"] = false;
                retList.Add(map);
            }
            // The first player ID in the room list becomes main server. Every team owned by that
            // player gets a message with mainServer true. An empty player list yields only the
            // possible "off" message.
            if (room.playerIdList.Count > 0)
            {
                long id = room.playerIdList[0];
                foreach (Model.FightTeam item in fightTeams)
                {
                    if (item.player.id == id)
                    {
                        var map = new Hashtable();
                        map["id"] = item.FightTeamID;
                        map["ClassName"] = ClassNameMap.fightTeam;
                        map["mainServer"] = true;
                        retList.Add(map);
                    }
                }
            }
            return retList;
        }

        /// <summary>
        /// Scans the room's teams in order and returns the first one whose player ID equals UID, or
        /// null.
        /// </summary>
        public Model.FightTeam getTeam(Model.Room room, long UID)
        {

            IList<Model.FightTeam> fightTeam = RoomManager.GetFightTeam(room); ;
            //根据UID获取用户的队伍信息
            foreach (var team in fightTeam)
            {
                if (team.player.id == UID)
                {
                    return team;
                }
            }
            return null;
        }
        /// <summary>
        /// Sums skillReleaseAmount over the team's commanders; an empty list gives 0.
        /// </summary>
        public static int GetSkillNum(Model.FightTeam fightTeam)
        {
            int total = 0;
            IList<Model.Commander> commanders = fightTeam.Commanders;
            foreach (var commander in commanders)
            {
                total += commander.skillReleaseAmount;
            }
            return total;

        }
        /// <summary>
        /// Returns a one-row table: TotalNum is the commander count, and DeadNum counts commanders
        /// whose matching attack record has CurrentHp at or below zero. A commander with no
        /// matching record counts toward the total but not as dead. Example: three commanders with
        /// HP 50, HP 0 and no record give TotalNum 3 and DeadNum 1.
        /// </summary>
        public static DataTable getCommanderNum(Model.FightTeam fightTeam)
        {
            DataTable table = new DataTable();
            table.Columns.Add("TotalNum");
            table.Columns.Add("DeadNum");
            int total = 0;
            int deadCount = 0;
            IList<Model.Commander> quilt = fightTeam.Commanders;
            IList<SeldaLio.T1.Model.TB_Hero_Attack_Prop_Inst> heros = fightTeam.AttackPropList;
            foreach (Model.Commander item in quilt)
            {
                total++;
                // A record matches when its Type is "1" and its InstID equals the commander's
                // HIId; only the first match is checked.
                SeldaLio.T1.Model.TB_Hero_Attack_Prop_Inst hero = heros.Where(item2 => item2.Type=="1" && item2.InstID==item.HIId).DefaultIfEmpty(null).First();
                if (hero != null && hero.CurrentHp <= 0)
                {
                    deadCount++;
                }
            }
            DataRow row=table.NewRow();
            row["TotalNum"]=total;
            row["DeadNum"]=deadCount;
            table.Rows.Add(row);
            return table;
        }


        /// <summary>
        /// 获取退出战斗界面玩家 退出消息
        /// </summary>
        /// <param name="room"></param>
        /// <returns></returns>
        public static List<Hashtable> GeDelFightTeams(Model.Room room)
        {
            // Builds one removal message per team ID in the room, in list order; neither the
            // room's list nor the dictionary is changed here.
            List<Hashtable> maps = new List<Hashtable>();
            //退出房间里的所有队伍
            IList<long> ftids = room.fightTeamIDList;
            for (int i = 0; i < ftids.Count; i++)
            {
                maps.AddRange(GeDelFightTeam(ftids[i]));

            }
            return maps;
        }
        /// <summary>
        /// 获取退出改队伍的消息
        /// </summary>
        /// <param name="fightTeamID"></param>
        /// <returns></returns>
        public static List<Hashtable> GeDelFightTeam(long fightTeamID)
        {
            // The removal message carries the team ID under the key FightTeamID, whereas
            // SendMainServer uses the key id.
            List<Hashtable> maps = new List<Hashtable>();
            var map = new Hashtable { 
                {"FightTeamID",fightTeamID},{"ClassName","FightTeam"}
            };
            maps.Add(map);
            return maps;
        }
    }
}
