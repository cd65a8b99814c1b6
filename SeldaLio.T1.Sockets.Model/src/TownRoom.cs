using System;

namespace SeldaLio.T1.Sockets.Model
{
    /// <summary>
    /// 城镇房间
    /// </summary>
    public class TownRoom : Room
    {
        /// <summary>
        /// 城市ID
        /// </summary>
        public long SysCityId { get; set; }
    }
}
