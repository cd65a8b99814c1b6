/*
 * Holds one record keyed by a long PMIId, with nullable PIId and ObjId, required SortId, OPId and
 * OPValue, a nullable Version and a ClassName string. All of them are pass-through properties.
 */
using System;
using System.Runtime.Serialization.Json;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_Pass_Material_Inst
    {
        /// <summary>
        /// Because the key is a long, it can hold values past int.MaxValue (2147483647).
        /// </summary>
        private long _PMIId;
        private Nullable<int> _PIId;
        /// <summary>
        /// SortId, OPId and OPValue are not nullable, so a new instance holds 0, 0 and 0.0. A
        /// missing value cannot be told apart from a real zero.
        /// </summary>
        private int _SortId;
        private Nullable<int> _ObjId;
        private int _OPId;
        private double _OPValue;
        private Nullable<int> _Version;
        private string _ClassName;

        public long PMIId
        {
            get { return _PMIId; }
            set { _PMIId = value; }
        }

        public Nullable<int> PIId
        {
            get { return _PIId; }
            set { _PIId = value; }
        }

        public int SortId
        {
            get { return _SortId; }
            set { _SortId = value; }
        }

        public Nullable<int> ObjId
        {
            get { return _ObjId; }
            set { _ObjId = value; }
        }

        public int OPId
        {
            get { return _OPId; }
            set { _OPId = value; }
        }

        public double OPValue
        {
            get { return _OPValue; }
            set { _OPValue = value; }
        }

        public Nullable<int> Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        public string ClassName
        {
            get { return _ClassName; }
            set { _ClassName = value; }
        }
    }
}
