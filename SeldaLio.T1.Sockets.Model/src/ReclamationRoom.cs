using System;
using System.Collections.Generic;

namespace SeldaLio.T1.Sockets.Model
{
    /// <summary>
    /// 开垦房间
    /// </summary>
    public class ReclamationRoom : Room
    {
        /// <summary>
        /// 开垦ID
        /// </summary>
        public int ReclamationID { get; set; }

        /// <summary>
        /// 国家ID
        /// </summary>
        public int CountryId { get; set; }

        /// <summary>
        /// 火烧连营房间ID
        /// </summary>
        public List<long> ReclamationFireRoomsID { get; set; } = new List<long>();
    }
}
