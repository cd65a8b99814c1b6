/*
 * Holds one record as a serializable data object with no behavior of its own. Each public property
 * reads and writes one private field directly, with no validation, conversion or change
 * notification. The Nullable<int> members can hold null to mark an absent value, while RelationID
 * is a plain int and reads as 0 until it is set.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    ///实体类TB_Append_Pass_Relation
    /// </summary>
    [Serializable]
    public class TB_Append_Pass_Relation
    {
        #region Model
        /// <summary>
        /// Under [Serializable] runtime serialization the private field names make up the stored
        /// shape, so renaming one of them breaks reading data written before the rename.
        /// </summary>
        private int _relationId;
        public int RelationID
        {
            get { return _relationId; }
            set { _relationId = value; }
        }
        private Nullable<int> _agId;
        public Nullable<int> AGId
        {
            get { return _agId; }
            set { _agId = value; }
        }
        private string _passName;
        public string PassName
        {
            get { return _passName; }
            set { _passName = value; }
        }
        private string _passDes;
        public string PassDes
        {
            get { return _passDes; }
            set { _passDes = value; }
        }
        private Nullable<int> _mapX;
        public Nullable<int> MapX
        {
            get { return _mapX; }
            set { _mapX = value; }
        }
        private Nullable<int> _mapY;
        public Nullable<int> MapY
        {
            get { return _mapY; }
            set { _mapY = value; }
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
