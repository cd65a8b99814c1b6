/*
 * Stores one record of four integers: a required GAEId plus nullable GAIId, EIId and Version. Each
 * property stores and returns its value unchanged.
 */
using System;
using System.Runtime.Serialization.Json;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_GroupArms_Equip
    {
        private int _GAEId;
        /// <summary>
        /// Null here means not set, and 0 is a separate value that is stored as given.
        /// </summary>
        private Nullable<int> _GAIId;
        private Nullable<int> _EIId;
        private Nullable<int> _Version;

        public int GAEId
        {
            get { return _GAEId; }
            set { _GAEId = value; }
        }

        public Nullable<int> GAIId
        {
            get { return _GAIId; }
            set { _GAIId = value; }
        }

        public Nullable<int> EIId
        {
            get { return _EIId; }
            set { _EIId = value; }
        }

        public Nullable<int> Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
    }
}
