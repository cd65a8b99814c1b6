using System;

namespace SeldaLio.T1.Sockets.Model
{
    /// <summary>
    /// 玩家
    /// </summary>
    public class Player
    {
        /// <summary>
        /// 玩家ID
        /// </summary>
        public long id { get; set; }

        /// <summary>
        /// 是否打开了房间列表
        /// </summary>
        public bool isOpenRoomList { get; set; }

        /// <summary>
        /// 国家ID
        /// </summary>
        public int CountryId { get; set; }
    }
}
