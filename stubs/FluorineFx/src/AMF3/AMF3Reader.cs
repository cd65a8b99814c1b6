// Stand-in for FluorineFx's AMF3 decoding behind ByteArray.ReadObject: written from Adobe's AMF3 specification
// for what AMF3Writer writes (objects come back as ASObject, dense arrays as object[], named arrays as Hashtable).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace FluorineFx.AMF3
{
    /// <summary>Reads one AMF3 value with its own string, object and traits reference tables.</summary>
    internal class AMF3Reader
    {
        private class Traits { public string ClassName; public bool Dynamic; public List<string> Members = new List<string>(); }

        private readonly Stream _stream;
        private readonly List<string> _strings = new List<string>();
        private readonly List<object> _objects = new List<object>();
        private readonly List<Traits> _traits = new List<Traits>();

        public AMF3Reader(Stream stream) { _stream = stream; }

        public object Read()
        {
            int marker = ReadByte();
            switch (marker)
            {
                case 0x00:
                case 0x01: return null;
                case 0x02: return false;
                case 0x03: return true;
                case 0x04: int n = ReadU29(); return (n & 0x10000000) != 0 ? n - 0x20000000 : n;
                case 0x05: return ReadRawDouble();
                case 0x06: return ReadString();
                case 0x08:
                    {
                        int h = ReadU29();
                        if ((h & 1) == 0) return _objects[h >> 1];
                        DateTime date = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ReadRawDouble()).ToLocalTime();
                        _objects.Add(date);
                        return date;
                    }
                case 0x09: return ReadArray();
                case 0x0A: return ReadASObject();
                case 0x0C:
                    {
                        int h = ReadU29();
                        if ((h & 1) == 0) return _objects[h >> 1];
                        byte[] bytes = ReadBytes(h >> 1);
                        _objects.Add(bytes);
                        return bytes;
                    }
                default: throw new NotSupportedException("AMF3 marker 0x" + marker.ToString("X2") + " is not supported");
            }
        }

        /// <summary>An array: object[] when it has only a dense part, else a Hashtable of its named and indexed items.</summary>
        private object ReadArray()
        {
            int h = ReadU29();
            if ((h & 1) == 0) return _objects[h >> 1];
            int count = h >> 1;
            int slot = _objects.Count;
            _objects.Add(null);
            Hashtable named = null;
            for (string key = ReadString(); key.Length > 0; key = ReadString())
            {
                if (named == null) { named = new Hashtable(); _objects[slot] = named; }
                named[key] = Read();
            }
            if (named != null)
            {
                for (int i = 0; i < count; i++) named[i] = Read();
                return named;
            }
            object[] items = new object[count];
            _objects[slot] = items;
            for (int i = 0; i < count; i++) items[i] = Read();
            return items;
        }

        /// <summary>An object with its traits (inline or by reference): sealed members, then dynamic ones.</summary>
        private object ReadASObject()
        {
            int h = ReadU29();
            if ((h & 1) == 0) return _objects[h >> 1];
            Traits traits;
            if ((h & 2) == 0) traits = _traits[h >> 2];
            else
            {
                if ((h & 4) != 0) throw new NotSupportedException("AMF3 externalizable objects are not supported");
                traits = new Traits { Dynamic = (h & 8) != 0, ClassName = ReadString() };
                for (int i = 0; i < (h >> 4); i++) traits.Members.Add(ReadString());
                _traits.Add(traits);
            }
            ASObject obj = new ASObject(traits.ClassName.Length > 0 ? traits.ClassName : null);
            _objects.Add(obj);
            foreach (string member in traits.Members) obj[member] = Read();
            if (traits.Dynamic)
                for (string key = ReadString(); key.Length > 0; key = ReadString()) obj[key] = Read();
            return obj;
        }

        /// <summary>UTF-8-vr: a reference to an earlier string, or its length and bytes.</summary>
        private string ReadString()
        {
            int h = ReadU29();
            if ((h & 1) == 0) return _strings[h >> 1];
            string value = Encoding.UTF8.GetString(ReadBytes(h >> 1));
            if (value.Length > 0) _strings.Add(value);
            return value;
        }

        private int ReadU29()
        {
            int value = 0;
            for (int i = 0; i < 3; i++)
            {
                int b = ReadByte();
                value = (value << 7) | (b & 0x7F);
                if ((b & 0x80) == 0) return value;
            }
            return (value << 8) | ReadByte();
        }

        private double ReadRawDouble()
        {
            byte[] bytes = ReadBytes(8);
            if (BitConverter.IsLittleEndian) Array.Reverse(bytes);
            return BitConverter.ToDouble(bytes, 0);
        }

        private byte[] ReadBytes(int count)
        {
            byte[] bytes = new byte[count];
            if (_stream.Read(bytes, 0, count) != count) throw new EndOfStreamException();
            return bytes;
        }

        private int ReadByte()
        {
            int b = _stream.ReadByte();
            if (b < 0) throw new EndOfStreamException();
            return b;
        }
    }
}
