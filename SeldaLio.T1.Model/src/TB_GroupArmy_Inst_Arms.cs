/*
 * Serializable data object whose six properties each map directly onto one private field, with no
 * logic. GAIAArmsNum is typed as string rather than a number, so the setter accepts any text or
 * null, and any numeric reading of it happens outside this class.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    ///实体类TB_GroupArmy_Inst_Arms
    /// </summary>
    [Serializable]
    public class TB_GroupArmy_Inst_Arms
    {

        #region Model
        /// <summary>
        /// GAIAId is a non-nullable int and reads as 0 until assigned.
        /// </summary>
        private int _gaiaId;
        public int GAIAId
        {
            get { return _gaiaId; }
            set { _gaiaId = value; }
        }
        private Nullable<int> _heroId;
        public Nullable<int> HeroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }
        private Nullable<int> _gaiId;
        public Nullable<int> GAIId
        {
            get { return _gaiId; }
            set { _gaiId = value; }
        }
        private Nullable<int> _atId;
        public Nullable<int> ATId
        {
            get { return _atId; }
            set { _atId = value; }
        }
        private string _gaiaArmsNum;
        public string GAIAArmsNum
        {
            get { return _gaiaArmsNum; }
            set { _gaiaArmsNum = value; }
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
