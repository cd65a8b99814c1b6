using System;

namespace SeldaLio.T1.Sockets.Model
{
    /// <summary>
    /// 火烧连营房间
    /// </summary>
    public class ReclamationFireRoom : Room
    {
        /// <summary>
        /// 关卡ID
        /// </summary>
        public int PassId { get; set; }

        /// <summary>
        /// 所属开垦房间ID
        /// </summary>
        public long ReclamationRoomID { get; set; }
    }
}
