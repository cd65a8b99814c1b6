/*
 * String constants sent as the "ClassName" value in client messages, so each hashtable says what
 * kind of object it describes; FightTeamManager.SendMainServer uses fightTeam.
 */
namespace SeldaLio.T1.Sockets.Common
{
    public  class ClassNameMap
    {
        public const string player= "Player";
        public const string fightTeam ="FightTeam";
        public const string reclamationRoom = "ReclamationRoom";
        public const string reclamationFireRoom = "ReclamationFireRoom";
        public const string taskRoom = "TaskRoom";
        public const string taskFireRoom = "TaskFireRoom";
        public const string arenaRoom = "ArenaRoom";
        public const string townRoom = "TownRoom";
    }
}
