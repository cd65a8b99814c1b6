/*
 * Splits the bytes received on a connection into framed messages and decodes each one. A frame
 * starts with 8 header bytes: a big-endian int header code, then a big-endian body length. That
 * many body bytes follow and are decoded as an AMF3 object. Incoming bytes are appended to the
 * connection's temp buffer, so frames split across reads are joined. GetActualString takes out
 * every complete frame and leaves any partial tail buffered for the next call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using FluorineFx.AMF3;


//数据处理
namespace SeldaLio.T1.Sockets.Common
{
    public class RequestHandler
    {
        public List<Message> GetActualString(Model.AsyncUserToken user, byte[] cmdBytes)
        {
            return this.GetActualString(user, cmdBytes, null);
        }

        private List<Message> GetActualString(Model.AsyncUserToken user, byte[] cmdBytes, List<Message> outputList)
        {
            if (outputList == null)
                outputList = new List<Message>();
            user.temp.AddRange(cmdBytes);
            var allBytes = user.temp.ToArray();
            // With fewer than 8 bytes the length field is incomplete, so the bytes stay buffered
            // and nothing is returned yet.
            if (allBytes.Length < 8)
            {
                return outputList;
            }
            int dataSize = 0;
            byte[] size = new byte[4];
            Buffer.BlockCopy(allBytes, 4, size, 0, 4);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(size);//转成大端字节序
            }
            uint rawSize = BitConverter.ToUInt32(size, 0);
            // A length that would overflow int once the 8 header bytes are added causes the whole
            // buffer to be discarded.
            if (rawSize > (uint)(int.MaxValue - 8))
            {
                user.temp.Clear();
                return outputList;
            }
            dataSize = (int)rawSize;

            // Example: a 25-byte buffer with length 10 holds one 18-byte frame. The 7 leftover
            // bytes go through the recursive call, where they are buffered again and wait because
            // they number fewer than 8.
            if (allBytes.Length - 8 >= dataSize)
            {
                byte[] dataBytes = new byte[dataSize + 8];//包体
                Buffer.BlockCopy(allBytes, 0, dataBytes, 0, dataSize + 8);
                Message msg = GetMsg(dataBytes);
                outputList.Add(msg);
                // The buffer is emptied before recursing because the recursive call adds the
                // leftover bytes back itself.
                user.temp.Clear();
                if (allBytes.Length - 8 > dataSize)
                {

                    byte[] newBytes = new byte[allBytes.Length - (dataSize + 8)];

                    Buffer.BlockCopy(allBytes, dataSize + 8, newBytes, 0, allBytes.Length - (dataSize + 8));


                    GetActualString(user, newBytes, outputList);
                }
            }
            else
            {
                return outputList;
            }

            return outputList;
        }


        public Message GetMsg(byte[] bytes)
        {
            byte[] dataSize = new byte[4];
            Buffer.BlockCopy(bytes, 4, dataSize, 0, 4);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(dataSize);//转成大端字节序
            }
            int size = BitConverter.ToInt32(dataSize, 0);

            byte[] headerBytes = new byte[4];
            Buffer.BlockCopy(bytes, 0, headerBytes, 0, 4);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(headerBytes);//转成大端字节序
            }
            int header = BitConverter.ToInt32(headerBytes, 0);

            Object param = null;
            // A zero length leaves body null.
            if (size > 0)
            {
                try
                {

                    // The body is the last size bytes of the frame; for a frame of size plus 8
                    // bytes, that starts at offset 8.
                    MemoryStream stream = new MemoryStream(bytes, bytes.Length - size, size);
                    ByteArray dataInput = new ByteArray(stream);
                    param = dataInput.ReadObject();
                }
                catch (Exception ex)
                {


                    // Decoding errors reach the caller; on success, bodyBytes holds the full frame
                    // with the header included.
                    throw ex;
                }
                
            }



            return new Message
            {
                header = header,
                body = param,
                bodyBytes = bytes
            };
        }
    }
}
