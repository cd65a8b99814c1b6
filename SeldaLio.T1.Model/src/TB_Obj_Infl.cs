/*
 * Holds one record of eleven values: an int key, nullable int ids (SortId, ObjId, ObjLevel and the
 * three Infl* ids), a nullable double, two nullable bools and Version. The properties pass values
 * straight through, so any mix is accepted, including all nulls. Callers must check HasValue
 * before reading .Value.
 */
using System;
using System.Runtime.Serialization.Json;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_Obj_Infl
    {
        private int _OIId;
        private Nullable<int> _SortId;
        private Nullable<int> _ObjId;
        private Nullable<int> _ObjLevel;
        private Nullable<int> _InflSortId;
        private Nullable<int> _InflObjId;
        private Nullable<int> _InflOPId;
        /// <summary>
        /// InflOPValue is a nullable double, and lifted arithmetic gives null while it is unset, so
        /// 2.0 * InflOPValue is null, not 0.
        /// </summary>
        private Nullable<double> _InflOPValue;
        /// <summary>
        /// InflOPMode and InflOPExp have three states: true, false or null. Casting a null one to
        /// bool throws InvalidOperationException.
        /// </summary>
        private Nullable<bool> _InflOPMode;
        private Nullable<bool> _InflOPExp;
        private Nullable<int> _Version;

        public int OIId
        {
            get { return _OIId; }
            set { _OIId = value; }
        }

        public Nullable<int> SortId
        {
            get { return _SortId; }
            set { _SortId = value; }
        }

        public Nullable<int> ObjId
        {
            get { return _ObjId; }
            set { _ObjId = value; }
        }

        public Nullable<int> ObjLevel
        {
            get { return _ObjLevel; }
            set { _ObjLevel = value; }
        }

        public Nullable<int> InflSortId
        {
            get { return _InflSortId; }
            set { _InflSortId = value; }
        }

        public Nullable<int> InflObjId
        {
            get { return _InflObjId; }
            set { _InflObjId = value; }
        }

        public Nullable<int> InflOPId
        {
            get { return _InflOPId; }
            set { _InflOPId = value; }
        }

        public Nullable<double> InflOPValue
        {
            get { return _InflOPValue; }
            set { _InflOPValue = value; }
        }

        public Nullable<bool> InflOPMode
        {
            get { return _InflOPMode; }
            set { _InflOPMode = value; }
        }

        public Nullable<bool> InflOPExp
        {
            get { return _InflOPExp; }
            set { _InflOPExp = value; }
        }

        public Nullable<int> Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
    }
}
