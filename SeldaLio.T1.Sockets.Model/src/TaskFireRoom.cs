using System;

namespace SeldaLio.T1.Sockets.Model
{
    /// <summary>
    /// 任务火力房间
    /// </summary>
    public class TaskFireRoom : Room
    {
        /// <summary>
        /// 关卡ID
        /// </summary>
        public int PassId { get; set; }

        /// <summary>
        /// 所属任务房间ID
        /// </summary>
        public long TaskRoomID { get; set; }
    }
}
