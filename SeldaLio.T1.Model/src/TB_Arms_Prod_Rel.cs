/*
 * Serializable data object whose properties each pass straight through to one private field, with
 * no checks or logic. APRId and ArmyTypeId are long, so only they can hold values above
 * int.MaxValue; every member except APRId can be null.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    ///实体类TB_Arms_Prod_Rel
    /// </summary>
    [Serializable]
    public class TB_Arms_Prod_Rel
    {

        #region Model
        private long _aprId;
        public long APRId
        {
            get { return _aprId; }
            set { _aprId = value; }
        }
        private Nullable<long> _armyTypeId;
        public Nullable<long> ArmyTypeId
        {
            get { return _armyTypeId; }
            set { _armyTypeId = value; }
        }
        private Nullable<int> _sortId;
        public Nullable<int> SortId
        {
            get { return _sortId; }
            set { _sortId = value; }
        }
        private Nullable<int> _objId;
        public Nullable<int> ObjId
        {
            get { return _objId; }
            set { _objId = value; }
        }
        /// <summary>
        /// Num accepts any int or null exactly as given, including zero and negative values,
        /// because the setter does no range check.
        /// </summary>
        private Nullable<int> _num;
        public Nullable<int> Num
        {
            get { return _num; }
            set { _num = value; }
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
