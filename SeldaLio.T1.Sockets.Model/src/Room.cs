using System;
using System.Collections.Generic;

namespace SeldaLio.T1.Sockets.Model
{
    /// <summary>
    /// 房间
    /// </summary>
    public class Room
    {
        /// <summary>
        /// 房间ID
        /// </summary>
        public long id { get; set; }

        /// <summary>
        /// 房间名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 房间内玩家ID
        /// </summary>
        public List<int> playerIdList { get; set; } = new List<int>();

        /// <summary>
        /// 房间内战队ID
        /// </summary>
        public List<long> fightTeamIDList { get; set; } = new List<long>();

        /// <summary>
        /// 最多人数
        /// </summary>
        public int playerMaxAmount { get; set; }
    }
}
