/*
 * Holds one definition keyed by a non-nullable int HAId, with three strings, a nullable
 * HARecritMin/HARecritMax pair and Version. Each property stores its value unchanged.
 */
using System;
using System.Runtime.Serialization.Json;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class T_HeroAttribute
    {
        private int _HAId;
        private string _HAName;
        private string _HADes;
        private string _HADefine;
        /// <summary>
        /// This class does not order the pair, so Min 10 with Max 5 is stored as given. Either
        /// value may be null while the other is set, so callers that read a range must handle both
        /// cases.
        /// </summary>
        private Nullable<int> _HARecritMin;
        private Nullable<int> _HARecritMax;
        private Nullable<int> _Version;

        public int HAId
        {
            get { return _HAId; }
            set { _HAId = value; }
        }

        public string HAName
        {
            get { return _HAName; }
            set { _HAName = value; }
        }

        public string HADes
        {
            get { return _HADes; }
            set { _HADes = value; }
        }

        public string HADefine
        {
            get { return _HADefine; }
            set { _HADefine = value; }
        }

        public Nullable<int> HARecritMin
        {
            get { return _HARecritMin; }
            set { _HARecritMin = value; }
        }

        public Nullable<int> HARecritMax
        {
            get { return _HARecritMax; }
            set { _HARecritMax = value; }
        }

        public Nullable<int> Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
    }
}
