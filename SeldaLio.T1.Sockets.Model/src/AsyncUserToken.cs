using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace SeldaLio.T1.Sockets.Model
{
    /// <summary>
    /// 连接会话：玩家ID、Socket与未读完的接收数据
    /// </summary>
    public class AsyncUserToken
    {
        /// <summary>
        /// 玩家ID
        /// </summary>
        public long id { get; set; }

        /// <summary>
        /// 连接的Socket
        /// </summary>
        public Socket Socket { get; set; }

        /// <summary>
        /// 已收到但还不成一个完整消息的数据
        /// </summary>
        public List<byte> temp { get; set; } = new List<byte>();
    }
}
