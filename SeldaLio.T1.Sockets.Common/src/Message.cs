/*
 * Builds and reads socket packets made of a 4-byte header, a 4-byte length and a body. A body can
 * be set whole or built piece by piece. Setting it whole goes through the body setter, which
 * serializes the object with FluorineFx AMF3 into bodyBytes and sets the length. The Add methods
 * instead append bytes to bodyBytes and add their count to _length. GetBytes lays header, length
 * and body out into one array for sending. The Get methods read bodyBytes at an offset that skips
 * the first 8 bytes, so they expect bodyBytes to hold a whole packet with header and length in
 * front.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FluorineFx.AMF3;
using SeldaLio.T1.Sockets.Common;
using System.IO;
using SeldaLio.T1.Common;

namespace SeldaLio.T1.Sockets.Common
{

    ///<summary>
    ///功能：Socket消息结构(数据包)
    ///</summary>
    public class Message
    {
        /// <summary>
        /// 头
        /// </summary>
        public int header { get; set; }
        /// <summary>
        /// 长度
        /// </summary>
        public int _length { get; set; }
        /// <summary>
        /// 获取长度
        /// </summary>
        public int length
        {
            get
            {
                // Returns the byte count kept by the body setter and the Add methods; it is not
                // recounted from bodyBytes here.
                return this._length;
            }
        }
        /// <summary>
        /// 主体
        /// </summary>
        private object _body;
        /// <summary>
        /// 获取主体信息
        /// </summary>
        public object body
        {
            set
            {
                // Assigning null stores null but leaves bodyBytes and _length as they were, since
                // the branch below is skipped.
                _body = value;
                if (_body != null)
                {
                    FluorineFx.AMF3.ByteArray bytearray = new FluorineFx.AMF3.ByteArray();
                    bytearray.WriteObject(value);

                    bodyBytes = new byte[bytearray.Length];
                    // The array is rewound to 0 before copying out, because writing the object
                    // leaves the position at its end.
                    bytearray.Position = 0;
                    bytearray.ReadBytes(bodyBytes, 0, (uint)bodyBytes.Length);
                    // This replaces the length rather than adding to it, so bytes appended earlier
                    // by the Add methods are dropped along with the old bodyBytes.
                    this._length = bodyBytes.Length;
                }
            }
            get
            {
                return this._body;
            }
        }
        /// <summary>
        /// 位置偏移量
        /// </summary>
        private int pgLeng = 4 + 4;
        /// <summary>
        /// 主体二进制数据
        /// </summary>
        public byte[] bodyBytes = null;
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="headerInfo"></param>
        /// <param name="bodyInfo"></param>
        public Message(int headerInfo, object bodyInfo)
        {
            header = headerInfo;
            // Goes through the body setter, so bodyBytes and the length are filled here.
            body = bodyInfo;
        }

        /// <summary>
        /// 构造空消息
        /// </summary>
        /// <param name="headerInfo"></param>
        public Message(int headerInfo)
        {
            // bodyBytes stays null and the length 0 until a body is set or an Add method is
            // called.
            header = headerInfo;
        }
        /// <summary>
        /// 构造空消息
        /// </summary>
        public Message()
        {

        }

        #region 添加列表消息内容
        /// <summary>
        /// 添加两个字节数据
        /// </summary>
        /// <param name="param"></param>
        public void AddShort(short param)
        {
            // BitConverter writes in the machine's byte order, so on a little-endian machine the
            // value 0x0102 is appended as 02 01.
            byte[] tempBytes = BitConverter.GetBytes(param);
            this.bodyBytes = Utils.GetMergeByte(this.bodyBytes, tempBytes);
            // Keeping _length in step with the appended bytes lets GetBytes write a length field
            // that matches the body.
            this._length += tempBytes.Length;
        }
        /// <summary>
        /// 添加四个字节数
        /// </summary>
        /// <param name="param"></param>
        public void AddInt(int param)
        {
            byte[] tempBytes = BitConverter.GetBytes(param);
            this.bodyBytes = Utils.GetMergeByte(this.bodyBytes, tempBytes);
            this._length += tempBytes.Length;
        }
        /// <summary>
        /// 添加八个字节数
        /// </summary>
        /// <param name="param"></param>
        public void AddLong(long param)
        {
            byte[] tempBytes = BitConverter.GetBytes(param);
            this.bodyBytes = Utils.GetMergeByte(this.bodyBytes, tempBytes);
            this._length += tempBytes.Length;
        }
        /// <summary>
        /// 添加布尔型的
        /// </summary>
        /// <param name="param"></param>
        public void AddBool(bool param)
        {
            // BitConverter stores a bool as a single byte, 1 or 0.
            byte[] tempBytes = BitConverter.GetBytes(param);
            this.bodyBytes = Utils.GetMergeByte(this.bodyBytes, tempBytes);
            this._length += tempBytes.Length;
        }
        /// <summary>
        /// 添加字符串信息
        /// </summary>
        /// <param name="param"></param>
        public void AddString(string param)
        {
            // Only the raw UTF-8 bytes are appended, with no length prefix, so a reader must know
            // the count to pass to GetString; Encoding.UTF8.GetBytes throws on a null string.
            byte[] tempBytes = Encoding.UTF8.GetBytes(param);
            this.bodyBytes = Utils.GetMergeByte(this.bodyBytes, tempBytes);
            this._length += tempBytes.Length;
        }
        /// <summary>
        /// 添加对象信息
        /// </summary>
        /// <param name="param"></param>
        public void AddObject(object param)
        {

                byte[] tempBytes = null;
                FluorineFx.AMF3.ByteArray bytearray = new FluorineFx.AMF3.ByteArray();
                // Uses the same AMF3 serialization as the body setter, so GetObject can read the
                // object back given its byte count.
                bytearray.WriteObject(param);

                tempBytes = new byte[(int)bytearray.Length];
                bytearray.Position = 0;
                bytearray.ReadBytes(tempBytes, 0, (uint)tempBytes.Length);

            this.bodyBytes = Utils.GetMergeByte(this.bodyBytes, tempBytes);

            this._length += tempBytes.Length;
        }
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="bytes"></param>
        public void AddBytes(byte[] bytes)
        {
            
            // The bytes go in as given, with no conversion or length prefix.
            this.bodyBytes = Utils.GetMergeByte(this.bodyBytes, bytes);

            this._length += bytes.Length;
        }
        #endregion

        #region 读取列表消息内容
        /// <summary>
        /// 读取两个字节数据
        /// </summary>
        /// <param name="offsetIndex"></param>
        public int GetShort(int offsetIndex)
        {
            byte[] valueBytes = new byte[2];
            // Offsets count from the end of the 8 leading header and length bytes, so offset 0
            // reads bytes 8 and 9 of bodyBytes.
            Buffer.BlockCopy(bodyBytes, offsetIndex + this.pgLeng, valueBytes, 0, 2);
            // On little-endian machines the bytes are reversed so they are read as big-endian:
            // bytes 01 02 give 258.
            if (BitConverter.IsLittleEndian)
                Array.Reverse(valueBytes);
            // The value is read as unsigned, so the result lies in 0..65535 and is never negative.
            return BitConverter.ToUInt16(valueBytes, 0);
        }
        /// <summary>
        /// 读取四个字节数
        /// </summary>
        /// <param name="offsetIndex"></param>
        public int GetInt(int offsetIndex)
        {
            byte[] valueBytes = new byte[4];
            // Read as big-endian after the reversal: bytes 00 00 01 00 give 256.
            Buffer.BlockCopy(bodyBytes, offsetIndex + this.pgLeng, valueBytes, 0, 4);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(valueBytes);
            return BitConverter.ToInt32(valueBytes, 0);
        }
        /// <summary>
        /// 读取八个字节数
        /// </summary>
        /// <param name="offsetIndex"></param>
        public long GetLong(int offsetIndex)
        {
            byte[] valueBytes = new byte[8];
            // Eight bytes from offset+8 are read big-endian in the same way as GetInt.
            Buffer.BlockCopy(bodyBytes, offsetIndex + this.pgLeng, valueBytes, 0, 8);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(valueBytes);
            return BitConverter.ToInt64(valueBytes, 0);
        }
        /// <summary>
        /// 读取布尔型的
        /// </summary>
        /// <param name="offsetIndex"></param>
        public bool GetBool(int offsetIndex)
        {
            byte[] valueBytes = new byte[2];
            // Two bytes are copied and reversed, and ToBoolean reads only the first byte after
            // reversal, which on a little-endian machine is the second byte copied; any nonzero
            // byte gives true.
            Buffer.BlockCopy(bodyBytes, offsetIndex + this.pgLeng, valueBytes, 0, 2);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(valueBytes);
            return BitConverter.ToBoolean(valueBytes, 0);
        }
        /// <summary>
        /// 读取字符串信息
        /// </summary>
        /// <param name="offsetIndex"></param>
        /// <param name="count"></param>
        public string GetString(int offsetIndex, int count)
        {
            byte[] valueBytes = new byte[count];
            // count must be the exact byte length of the string; if the range runs past bodyBytes,
            // Buffer.BlockCopy throws ArgumentException.
            Buffer.BlockCopy(bodyBytes, offsetIndex + this.pgLeng, valueBytes, 0, count);
            // Decodes the bytes as UTF-8, the encoding AddString writes.
            return Encoding.UTF8.GetString(valueBytes, 0, count);
        }
        /// <summary>
        /// 读取对象信息
        /// </summary>
        /// <param name="offsetIndex"></param>
        /// <param name="count"></param>
        public object GetObject(int offsetIndex, int count)
        {
            byte[] valueBytes = new byte[count];
            Buffer.BlockCopy(bodyBytes, offsetIndex + this.pgLeng, valueBytes, 0, count);

            // The copied slice is wrapped in a stream so FluorineFx can decode one AMF3 object
            // from it; count must cover that object's bytes.
            MemoryStream stream = new MemoryStream(valueBytes, 0, valueBytes.Length);
            ByteArray byteArray = new ByteArray(stream);
            return byteArray.ReadObject();
        }
        #endregion


        /// <summary>
        /// 获取二进制数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetBytes()
        {
            try
            {
                // The layout is header at bytes 0..3, length at 4..7 and the body from 8, with the
                // integers in machine byte order; a header of 5 with a 3-byte body gives an
                // 11-byte packet.
                byte[] headerBytes = BitConverter.GetBytes(header);
                byte[] lengthBytes = BitConverter.GetBytes(this.length);
                byte[] packet = new byte[this.bodyBytes.Length + headerBytes.Length + lengthBytes.Length];

                if ((headerBytes == null) || (lengthBytes == null) || (this.bodyBytes == null)) { return null; }

                headerBytes.CopyTo(packet, 0);
                lengthBytes.CopyTo(packet, headerBytes.Length);
                this.bodyBytes.CopyTo(packet, headerBytes.Length + lengthBytes.Length);

                return packet;
            }
            catch (Exception ex)
            {
                // Any exception, including one from a null bodyBytes, is written to the console
                // and the method falls through to return null.
                Console.WriteLine(ex.ToString());
            }
            return null;
        }

        public override string ToString()
        {
            string str = "接收数据 header:" + header + "  length:" + this.length + " body:";
            // Only an object set through the body property is printed; bytes added with the Add
            // methods are not shown.
            if (body != null)
                str += Newtonsoft.Json.JavaScriptConvert.SerializeObject(body);
            return str;
        }
    }
}
