// Stand-in for FluorineFx's FluorineFx.AMF3.ByteArray: written from this project's callers
// (SeldaLio.T1.Sockets.Common Message.body/AddObject/GetObject, RequestHandler.GetMsg). Its object encoding is AMF3.
using System.IO;

namespace FluorineFx.AMF3
{
    /// <summary>A byte buffer over a stream that writes and reads values as AMF3.</summary>
    public class ByteArray
    {
        private readonly MemoryStream _stream;

        public ByteArray() : this(new MemoryStream()) { }

        public ByteArray(MemoryStream ms) { _stream = ms; }

        public uint Length { get { return (uint)_stream.Length; } }

        public uint Position
        {
            get { return (uint)_stream.Position; }
            set { _stream.Position = value; }
        }

        /// <summary>Writes one AMF3 value at the position (reference tables start afresh).</summary>
        public void WriteObject(object value) { new AMF3Writer(_stream).Write(value); }

        /// <summary>Reads one AMF3 value at the position.</summary>
        public object ReadObject() { return new AMF3Reader(_stream).Read(); }

        /// <summary>Reads length bytes into bytes from offset on; throws when the buffer has fewer left.</summary>
        public void ReadBytes(byte[] bytes, uint offset, uint length)
        {
            if (_stream.Read(bytes, (int)offset, (int)length) != length) throw new EndOfStreamException();
        }
    }
}
