/*
 * Serializable data object of eleven properties, each backed by one private field and read or
 * written without checks. OIId is a non-nullable int and reads as 0 until assigned, while every
 * other member reads as null. Code that consumes it must test HasValue or call GetValueOrDefault
 * before doing arithmetic.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    ///实体类TB_Build_Infl
    /// </summary>
    [Serializable]
    public class TB_Build_Infl
    {
       
        #region Model
        private int _oiId;
        public int OIId
        {
            get { return _oiId; }
            set { _oiId = value; }
        }
        private Nullable<long> _buildTypeId;
        public Nullable<long> BuildTypeID
        {
            get { return _buildTypeId; }
            set { _buildTypeId = value; }
        }
        private Nullable<int> _objLevel;
        public Nullable<int> ObjLevel
        {
            get { return _objLevel; }
            set { _objLevel = value; }
        }
        private Nullable<int> _inflSortId;
        public Nullable<int> InflSortId
        {
            get { return _inflSortId; }
            set { _inflSortId = value; }
        }
        private Nullable<int> _inflObjId;
        public Nullable<int> InflObjId
        {
            get { return _inflObjId; }
            set { _inflObjId = value; }
        }
        private Nullable<int> _inflOpId;
        public Nullable<int> InflOPId
        {
            get { return _inflOpId; }
            set { _inflOpId = value; }
        }
        /// <summary>
        /// InflOPValue is the only floating-point member; as a double it can also hold NaN or
        /// infinity, and the setter stores those unchanged.
        /// </summary>
        private Nullable<double> _inflOpValue;
        public Nullable<double> InflOPValue
        {
            get { return _inflOpValue; }
            set { _inflOpValue = value; }
        }
        /// <summary>
        /// Nullable&lt;bool&gt; has three states, true, false and null, so a null InflOPMode is
        /// distinct from false.
        /// </summary>
        private Nullable<bool> _inflOpMode;
        public Nullable<bool> InflOPMode
        {
            get { return _inflOpMode; }
            set { _inflOpMode = value; }
        }
        private Nullable<bool> _inflOpExp;
        public Nullable<bool> InflOPExp
        {
            get { return _inflOpExp; }
            set { _inflOpExp = value; }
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
