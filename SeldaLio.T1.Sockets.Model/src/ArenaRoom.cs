using System;
using System.Collections;
using System.Collections.Generic;

namespace SeldaLio.T1.Sockets.Model
{
    /// <summary>
    /// 竞技场房间
    /// </summary>
    public class ArenaRoom : Room
    {
        /// <summary>
        /// 状态（1：可加入）
        /// </summary>
        public int state { get; set; }

        /// <summary>
        /// 坐席：state（"1"开放）、isHaveUser（"Y"/"N"）、group（阵营0/1）、fightteamID
        /// </summary>
        public IList<Hashtable> dtPosition { get; set; } = new List<Hashtable>();
    }
}
