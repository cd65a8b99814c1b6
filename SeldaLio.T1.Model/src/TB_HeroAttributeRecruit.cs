/*
 * Serializable data object with seven int-valued properties, each reading and writing one private
 * field directly. HACId is a plain int that reads as 0 before assignment; the others are nullable
 * and read as null.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    ///实体类TB_HeroAttributeRecruit
    /// </summary>
    [Serializable]
    public class TB_HeroAttributeRecruit
    {
       #region Model
        private int _hacId;
        public int HACId
        {
            get { return _hacId; }
            set { _hacId = value; }
        }
        private Nullable<int> _haId;
        public Nullable<int> HAID
        {
            get { return _haId; }
            set { _haId = value; }
        }
        /// <summary>
        /// Stored exactly as given; no check ties HAMinValue to HAMaxValue, so a minimum above the
        /// maximum is accepted here.
        /// </summary>
        private Nullable<int> _haMinValue;
        public Nullable<int> HAMinValue
        {
            get { return _haMinValue; }
            set { _haMinValue = value; }
        }
        private Nullable<int> _haMaxValue;
        public Nullable<int> HAMaxValue
        {
            get { return _haMaxValue; }
            set { _haMaxValue = value; }
        }
        /// <summary>
        /// HACRecruitMin and HACRecruitMax likewise take any pair of values or nulls independently
        /// of each other.
        /// </summary>
        private Nullable<int> _hacRecruitMin;
        public Nullable<int> HACRecruitMin
        {
            get { return _hacRecruitMin; }
            set { _hacRecruitMin = value; }
        }
        private Nullable<int> _hacRecruitMax;
        public Nullable<int> HACRecruitMax
        {
            get { return _hacRecruitMax; }
            set { _hacRecruitMax = value; }
        }
        private Nullable<int> _version;
        public Nullable<int> Version
        {
            get { return _version; }
            set { _version = value; }
        }
        #endregion Model
    }
}
