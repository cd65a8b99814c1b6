/*
 * Serializable data object of seven properties, each reading and writing one private field with no
 * logic. UAIId is a non-nullable long that reads as 0 until set; UID, ArmyId, ArmyCount, CityId
 * and Version are nullable and read as null.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    ///实体类TB_User_Army_Inst
    /// </summary>
    [Serializable]
    public class TB_User_Army_Inst
    {
        #region Model
        private long _uaiId;
        public long UAIId
        {
            get { return _uaiId; }
            set { _uaiId = value; }
        }
        private Nullable<long> _uid;
        public Nullable<long> UID
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private Nullable<long> _armyId;
        public Nullable<long> ArmyId
        {
            get { return _armyId; }
            set { _armyId = value; }
        }
        /// <summary>
        /// ArmyCount is a Nullable&lt;long&gt;, so null stays distinct from a count of 0, and the
        /// setter accepts negative values as given.
        /// </summary>
        private Nullable<long> _armyCount;
        public Nullable<long> ArmyCount
        {
            get { return _armyCount; }
            set { _armyCount = value; }
        }
        private Nullable<long> _cityId;
        public Nullable<long> CityId
        {
            get { return _cityId; }
            set { _cityId = value; }
        }
        private Nullable<int> _version;
        public Nullable<int> Version
        {
            get { return _version; }
            set { _version = value; }
        }
        private string _className;
        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }
        #endregion Model

    }
}
