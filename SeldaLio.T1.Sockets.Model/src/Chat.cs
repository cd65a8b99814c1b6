using System;

namespace SeldaLio.T1.Sockets.Model
{
    /// <summary>
    /// 聊天消息
    /// </summary>
    public class Chat
    {
        /// <summary>
        /// 频道
        /// </summary>
        public int Channel { get; set; }

        /// <summary>
        /// 发送人ID
        /// </summary>
        public long SendUserID { get; set; }

        /// <summary>
        /// 发送人名称
        /// </summary>
        public string SendUserName { get; set; }

        /// <summary>
        /// 接收人ID
        /// </summary>
        public long ReceiveUserID { get; set; }

        /// <summary>
        /// 接收人名称
        /// </summary>
        public string ReceiveUserName { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        public string Content { get; set; }
    }
}
