/*
 * Serializable data object whose properties each read and write one private field, with no checks
 * or side effects. MIId and SortId are non-nullable ints that read as 0 before assignment.
 * MaterialId, ObjId and Version are Nullable<int> and read as null. The strings MIName, MIDes,
 * KeyV and ClassName also start as null.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    ///实体类TB_Material_Type
    /// </summary>
    [Serializable]
    public class TB_Material_Type
    {
        #region Model
        private int _miId;
        public int MIId
        {
            get { return _miId; }
            set { _miId = value; }
        }
        private Nullable<int> _materialId;
        public Nullable<int> MaterialId
        {
            get { return _materialId; }
            set { _materialId = value; }
        }
        private string _miName;
        public string MIName
        {
            get { return _miName; }
            set { _miName = value; }
        }
        private string _miDes;
        public string MIDes
        {
            get { return _miDes; }
            set { _miDes = value; }
        }
        /// <summary>
        /// Unlike ObjId beside it, SortId cannot hold null, so an unset value cannot be told apart
        /// from 0.
        /// </summary>
        private int _sortId;
        public int SortId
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
        private string _keyV;
        public string KeyV
        {
            get { return _keyV; }
            set { _keyV = value; }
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
