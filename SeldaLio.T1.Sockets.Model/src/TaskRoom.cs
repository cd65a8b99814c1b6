using System;
using System.Collections.Generic;

namespace SeldaLio.T1.Sockets.Model
{
    /// <summary>
    /// 任务房间
    /// </summary>
    public class TaskRoom : Room
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public int ReclamationID { get; set; }

        /// <summary>
        /// 国家ID
        /// </summary>
        public int CountryId { get; set; }

        /// <summary>
        /// 火力房间ID
        /// </summary>
        public List<long> TaskFireRoomsID { get; set; } = new List<long>();
    }
}
