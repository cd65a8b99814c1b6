/*
 * Keeps a static registry of connected sessions keyed by numeric id and sends serialized messages
 * to them over their sockets. Every SendMessage overload ends in ProcessSend, which starts an
 * asynchronous BeginSend on the session's socket; AsynCallBack then finishes it with EndSend.
 * Recipients are looked up in UserTokenList by player or by id. The unicast, multicast and
 * broadcast overloads differ in how they pick tokens and how they build the ReturnObject payload
 * before Message serializes it. A recipient with no registered session becomes a null token and is
 * skipped without any error. Errors during the send itself are swallowed, while errors raised
 * while building a payload are rethrown to the caller.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;
using SeldaLio.T1.Sockets.Model;
using SeldaLio.T1.Common;

namespace SeldaLio.T1.Sockets.Common
{
    /// <summary>
    /// All members are static, so the session registry, the connection list and the counters are
    /// shared by the whole process.
    /// </summary>
    public class MessageUtil
    {

        /// <summary>
        /// Incremented once for each ProcessSend call with a non-empty payload, before the token is
        /// checked, so calls whose recipient was null are counted too.
        /// </summary>
        public static long iSendNum = 0;//已经发送的请求数量。
        public static long iSendBytes = 0;

        /// <summary>
        /// Maps a session id to its token. The id lookups, DelAsyncUserToken and both broadcast
        /// loops read this one dictionary, and int ids passed to GetByUserID are widened to long
        /// for the lookup.
        /// </summary>
        public static Dictionary<long, AsyncUserToken> UserTokenList = new Dictionary<long, AsyncUserToken>();

        //用于发送广播
        public static List<SocketAsyncEventArgs> ConnSocketAsyncEventArgs = new List<SocketAsyncEventArgs>();


        /// <summary>
        /// Removes the session registered under id; an id that is not present is ignored, so a
        /// second call for the same id does nothing.
        /// </summary>
        public static void DelAsyncUserToken(long id)
        {
            if(UserTokenList.ContainsKey(id))
            UserTokenList.Remove(id);
        }


        /// <summary>
        /// Scans ConnSocketAsyncEventArgs in order and returns the first entry whose token id
        /// equals UID, or null when none matches; the cost grows with the number of stored
        /// connections.
        /// </summary>
        public static SocketAsyncEventArgs getByUID(int UID)
        {
            for (int i = 0; i < ConnSocketAsyncEventArgs.Count; i++)
            {
                // Null entries and entries without a token are skipped.
                if (ConnSocketAsyncEventArgs[i] == null)
                    continue;
                if (ConnSocketAsyncEventArgs[i].UserToken == null)
                    continue;
                // The cast assumes every non-null UserToken in this list is an AsyncUserToken; any
                // other type throws InvalidCastException, which this method does not catch.
                AsyncUserToken aut = (AsyncUserToken)ConnSocketAsyncEventArgs[i].UserToken;
                if (aut.id == UID)
                {
                    return ConnSocketAsyncEventArgs[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="e">挂起的Socket操作上下文</param>
        public static void ProcessSend(AsyncUserToken e, byte[] sendInfo)
        {
            // Null or empty payloads return at once, without touching the counter or any socket.
            if (sendInfo != null && sendInfo.Length > 0)
            {
                // Any exception from BeginSend, such as one from a disposed or null socket, is
                // caught and dropped, so the caller gets no sign that the send did not start.
                try
                {
                    Interlocked.Increment(ref iSendNum);
                    // A null token, which the lookups return for ids with no session, produces no
                    // send at all.
                    if (e != null)
                    {
                        // Each payload is sent from its own array, so a later send can't overwrite
                        // bytes an earlier BeginSend has not yet transmitted. The socket is passed as
                        // the async state so AsynCallBack can call EndSend on it.
                        Socket socket = e.Socket;
                        socket.BeginSend(sendInfo, 0, sendInfo.Length, SocketFlags.None, new AsyncCallback(AsynCallBack), socket);
                        sendInfo = null;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 根据用户标识取得当前用户信息
        /// </summary>
        /// <param name="e">数据库查询到对应用户的ID</param>
        public static AsyncUserToken GetUser(Player e)
        {
            // Returns the token registered under the player's id, or null when the player has no
            // session; a null player throws on e.id, and the catch rethrows that exception.
            AsyncUserToken User = null;
            try
            {
                if (UserTokenList.ContainsKey(e.id))
                    User = UserTokenList[e.id];
                return User;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据用户标识取得当前用户信息
        /// </summary>
        /// <param name="UserID">数据库查询到对应用户的ID</param>
        public static AsyncUserToken GetByUserID(int UserID)
        {
            // Works like GetUser but takes a raw id; for example GetByUserID(7) looks up key 7L
            // and returns null if no session is registered under it.
            AsyncUserToken User = null;
            try
            {
                if (UserTokenList.ContainsKey(UserID))
                    User = UserTokenList[UserID];
                return User;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Completion callback for ProcessSend: AsyncState carries the socket, and EndSend
        /// completes the send started on it. Exceptions from EndSend, for example after the peer
        /// closed the connection, are swallowed.
        /// </summary>
        public static void AsynCallBack(IAsyncResult result)
        {
            try
            {
                Socket socket = result.AsyncState as Socket;
                if (socket != null)
                {
                    socket.EndSend(result);
                    // The wait handle is released once the send has completed, since nothing else
                    // in this class waits on it.
                    result.AsyncWaitHandle.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// An unknown id gives a null token, so nothing is sent and no error is raised, although
        /// the message is still serialized.
        /// </summary>
        public static void SendMessage(int UserID, Message msg)
        {
            try
            {
                AsyncUserToken Receiver = GetByUserID(UserID);
                ProcessSend(Receiver, msg.GetBytes());
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 发送消息（数据测试使用）
        /// </summary>
        public static void SendMessage(AsyncUserToken e, Message msg)
        {
            try
            {
                ProcessSend(e, msg.GetBytes());
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 发送消息给个人
        /// </summary>
        public static void SendMessage(Player e, Message msg)
        {
            try
            {
                // A player without a session yields a null token here, and ProcessSend then skips
                // the send.
                AsyncUserToken Receiver = GetUser(e);
                ProcessSend(Receiver, msg.GetBytes());
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 组播
        /// 发送消息给...
        /// </summary>
        public static void SendMessage(IList<Player> e, Message msg)
        {
            try
            {
                // GetBytes runs again for each player, so the message is serialized once per
                // recipient; players without a session are skipped inside ProcessSend.
                for (int i = 0; i < e.Count; i++)
                {
                    AsyncUserToken Receiver = GetUser(e[i]);
                    ProcessSend(Receiver, msg.GetBytes());
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 组播
        /// 发送消息给...
        /// </summary>
        public static void SendMessage(IList<int> playerIdList, Message msg)
        {
            try
            {
                // Serializes once per id in the list; ids with no registered session are skipped
                // by ProcessSend.
                for (int i = 0; i < playerIdList.Count; i++)
                {
                    ProcessSend(GetByUserID(playerIdList[i]), msg.GetBytes());
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }




        /// <param name="Type">
        ///  1代表发送整个RoomList
        ///  2代表发送改变的Room
        /// </param>
        /// <param name="isDel">
        ///  false代表修改
        ///  true代表删除
        /// </param>
        public static void SendMessage(Player e, int protocol, IList<Room> RoomList, String Type, Boolean isDel)
        {
            try
            {
                // The room payload is built by the token overload below, which returns early when
                // the player has no session.
                SendMessage(GetUser(e), protocol, RoomList, Type, isDel);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //向客户端发送聊天消息
        public static void SendMessage(Player e, Chat ChatList)
        {
            try
            {
                // Wraps the six chat fields in an anonymous object inside a ReturnObject and sends
                // it under protocol 0; the field names in the payload come from the Chat property
                // names.
                ReturnObject messageChat = new ReturnObject();
                messageChat.returnObj.Add(new { ChatList.Channel, ChatList.SendUserName, ChatList.Content, ChatList.SendUserID, ChatList.ReceiveUserID, ChatList.ReceiveUserName });
                SendMessage(e, new Message(0, messageChat));
                
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void SendMessage(AsyncUserToken e, int protocol, IList<Room> RoomList, String Type, Boolean isDel)
        {
            try
            {
                // A player without a session (null token) is skipped, as ProcessSend would skip it.
                if (e == null)
                    return;
                // Builds one Hashtable tagged with ClassName Player whose id is the recipient's
                // session id, so each recipient's copy carries a different id.
                ReturnObject messageRoomList = new ReturnObject();
                Hashtable messageRoomListObj = new Hashtable();
                messageRoomListObj["id"] = e.id;

                messageRoomListObj["ClassName"] = "Player";

                //是否是删除
                if (isDel)
                    messageRoomListObj["serverOperate"] = "delete";

                // Type is compared as a string. With "1", the first room's id is also sent as
                // myRoomId, so RoomList must hold at least one room or the indexing throws and is
                // rethrown; any other value, including "2", sends only the list.
                if (Type == "1")
                {
                    messageRoomListObj["myRoomId"] = RoomList[0].id;
                    messageRoomListObj["roomList"] = RoomList;
                }
                else
                {
                    messageRoomListObj["roomList"] = RoomList;
                }
                messageRoomList.returnObj.Add(messageRoomListObj);
                Message msg = new Message(protocol, messageRoomList);
                ProcessSend(e, msg.GetBytes());
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 多播
        /// </summary>
        /// <param name="Type">
        /// 1代表发送整个RoomList
        /// 2代表发送改变的Room
        /// </param>
        /// <param name="isDel">
        ///  false代表修改
        ///  true代表删除
        /// </param>
        public static void SendMessage(IList<Player> e, int protocol, IList<Room> RoomList, String Type, Boolean isDel)
        {
            try
            {
                // Each player goes through the Player overload, so a player without a session is
                // skipped and the rest still receive the message.
                for (int i = 0; i < e.Count; i++)
                {
                    SendMessage(e[i], protocol, RoomList, Type, isDel);
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 广播
        /// </summary>
        public static void SendMessage(int protocol, IList<Room> RoomList, String Type, Boolean isDel)
        {
            try
            {
                // Broadcasts to every registered session, and the payload is rebuilt for each one
                // with that session's id; if UserTokenList changes during the loop, the enumerator
                // throws and the catch rethrows.
                foreach (var item in UserTokenList)
                {
                    SendMessage(item.Value, protocol, RoomList, Type, isDel);
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 广播局部刷新
        /// </summary>
        public static void SendMessage(AsyncUserToken e, int protocol, ReturnObject.OperationType operationType, long lParentId, string strParentClassName, string strParentKeyName, string strServerKeyName, Boolean bIsTop, dynamic dObject, string strObjectType, String strPKName)
        {
            try
            {
                ReturnObject messagePlayerObj = new ReturnObject();

                // AddItems fills the ReturnObject from the operation arguments. This overload has
                // no null check, so a null token still builds and serializes the payload before
                // ProcessSend skips the send.
                messagePlayerObj.AddItems(operationType, lParentId, strParentClassName, strParentKeyName, strServerKeyName, bIsTop, dObject, strObjectType, strPKName);

                Message msg = new Message(protocol, messagePlayerObj);
                ProcessSend(e, msg.GetBytes());
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 组播
        /// </summary>
        public static void SendMessage(IList<Player> e, int protocol, ReturnObject.OperationType operationType, long lParentId, string strParentClassName, string strParentKeyName, string strServerKeyName, Boolean bIsTop, dynamic dObject, string strObjectType, String strPKName)
        {
            try
            {
                for (int i = 0; i < e.Count; i++)
                {
                    // A fresh ReturnObject is built for every player, so the recipients do not
                    // share payload state.
                    SendMessage(GetUser(e[i]), protocol,operationType, lParentId,strParentClassName, strParentKeyName,strServerKeyName,bIsTop,dObject, strObjectType,strPKName);
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 单播：
        /// </summary>
        public static void SendMessage(AsyncUserToken e, int protocol, ReturnObject returnObj, Boolean isOld = true)
        {
            try
            {
                // A player without a session (null token) is skipped before the item ids are rewritten.
                if (e == null)
                    return;
                // Rewrites the caller's ReturnObject in place. Each item must be a Hashtable with
                // a non-null ClassName, otherwise the cast or ToString throws and the exception is
                // rethrown.
                ArrayList retArray = returnObj.returnObj;
                Hashtable messagePlayerObj;

                for (int i = 0; i < retArray.Count; i++)
                {
                    messagePlayerObj = (Hashtable)retArray[i];

                    // Only items tagged Player get this recipient's id. With recipients 3 and 5,
                    // the first call sets id to 3 and sends, the second sets it to 5 and sends,
                    // and the object keeps 5 afterwards.
                    if (messagePlayerObj["ClassName"].ToString() == "Player")
                    {
                        messagePlayerObj["id"] = e.id;
                    }
                }

                // The Message is built only after the ids are rewritten, within the same call;
                // this ordering is what lets a shared returnObj reach each recipient in a
                // multicast with that recipient's own id.
                Message msg = new Message(protocol, returnObj);
                ProcessSend(e, msg.GetBytes());
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 为子类设置id（必须发往Player）
        /// 多播:)
        /// </summary>
        public static void SendMessage(IList<Player> e, int protocol, ReturnObject returnObj)
        {
            try
            {
                // The same returnObj is passed for every player, and its Player ids are
                // overwritten for each recipient before that recipient's send.
                for (int i = 0; i < e.Count; i++)
                {
                    SendMessage(GetUser(e[i]), protocol, returnObj);
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void SendMessage(Dictionary<int, Player>  e, int protocol, ReturnObject returnObj)
        {
            try
            {
                // Only the dictionary values are used; the int keys play no part, because the
                // lookup goes by each Player's own id.
                foreach(var i in e)
                {
                    SendMessage(GetUser(i.Value), protocol, returnObj);
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void SendMessage(int playerId, int protocol, ReturnObject returnObj)
        {
            try
            {
                AsyncUserToken e = GetByUserID(playerId);

                // An id with no session returns here before the payload is touched, so returnObj
                // keeps whatever ids it held before.
                if (e == null)
                    return;

                SendMessage(e, protocol, returnObj);
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void SendMessage(IList<int> playerIdList, int protocol, ReturnObject returnObj)
        {
            try
            {
                // A null list counts as no recipients; ids without a session are skipped one by
                // one in the overload above.
                if (playerIdList == null)
                    return;

                for (int i = 0; i < playerIdList.Count; i++)
                {
                    SendMessage(playerIdList[i], protocol, returnObj);
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// type是哪种，lParentId，parentName,parentKeyName，dObject是类型
        /// </summary>
        public static void SendMessage(AsyncUserToken e, int protocol, int Type, long lParentId, string strParentClassName, string strParentKeyName, dynamic dObject)
        {
            try
            {
                // A player without a session (null token) is skipped.
                if (e == null)
                    return;
                ReturnObject messagePlayerObjct = new ReturnObject();
                Hashtable messagePlayerObj = new Hashtable();

                // For a Player parent, the id sent is the recipient's own session id; for any
                // other parent class the caller's lParentId is used, so a Room parent with
                // lParentId 42 sends id 42.
                if (strParentClassName == "Player")
                {
                    messagePlayerObj["id"] = e.id;
                }
                else
                {
                    messagePlayerObj["id"] = lParentId;
                }

                // Type 1 marks the item for deletion; any other value leaves serverOperate unset,
                // which means an update.
                if (Type == 1)
                    messagePlayerObj["serverOperate"] = "delete";

                // The value goes under the key named by strParentKeyName, and ClassName is set to
                // strParentKeyName rather than strParentClassName.
                messagePlayerObj[strParentKeyName] = dObject;
                messagePlayerObj["ClassName"] = strParentKeyName;

                messagePlayerObjct.returnObj.Add(messagePlayerObj);

                Message msg = new Message(protocol, messagePlayerObjct);
                ProcessSend(e, msg.GetBytes());
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 组播
        /// </summary>
        public static void SendMessage(IList<Player> e, int protocol, int Type, long lParentId, string strParentClassName, string strParentKeyName, dynamic dObject)
        {
            try
            {
                for (int i = 0; i < e.Count; i++)
                {
                    // Each player gets a separately built Hashtable, so the Player branch can give
                    // every recipient its own id.
                    SendMessage(GetUser(e[i]), protocol, Type, lParentId, strParentClassName, strParentKeyName, dObject);
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void SendMessage(Dictionary<int, Player> e, int protocol, int Type, long lParentId, string strParentClassName, string strParentKeyName, dynamic dObject)
        {
            try
            {
                // As in the other dictionary overload, only the values are used and players
                // without a session are skipped.
                foreach (var i in e)
                {
                    SendMessage(GetUser(i.Value), protocol, Type, lParentId, strParentClassName, strParentKeyName, dObject);
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 单发消息
        /// </summary>
        public static void SendMessage(Message msg)
        {
            try
            {
                // Serializes once and sends the same bytes to every registered session.
                SendMessage(msg.GetBytes());
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //发送消息给某角色
        public static void SendMessage(Message msg, long UID)
        {
            try
            {
                // Serialized once, then sent only to the session registered under UID, if there is
                // one.
                SendMessage(msg.GetBytes(), UID);
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //发送消息给某角色
        public static void SendMessage(byte[] msg, long UID)
        {
            try
            {
                // A UID with no session gives a null token, which ProcessSend skips, as the
                // id-based overloads do.
                ProcessSend(UserTokenList.ContainsKey(UID) ? UserTokenList[UID] : null, msg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 群发消息
        /// </summary>
        public static void SendMessage(byte[] msg)
        {
            try
            {
                // If a session is added to or removed from UserTokenList while this loop runs, the
                // enumerator throws InvalidOperationException. The catch rethrows it, and the
                // broadcast stops for the sessions not yet reached.
                foreach (var item in UserTokenList)
                {
                    // The same byte array goes to every session; each send only reads it.
                    ProcessSend(item.Value, msg);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
