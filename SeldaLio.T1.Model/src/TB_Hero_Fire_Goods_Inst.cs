/*
 * Serializable data object of four properties, each a direct pass-through to one private field
 * with no validation.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    ///实体类TB_Hero_Fire_Goods_Inst
    /// </summary>
    [Serializable]
    public class TB_Hero_Fire_Goods_Inst
    {
        #region Model
        /// <summary>
        /// HFGIId is a non-nullable int and reads as 0 until set, while HFGIGoodsId, HFGISort and
        /// Version are nullable and read as null.
        /// </summary>
        private int _hfgiId;
        public int HFGIId
        {
            get { return _hfgiId; }
            set { _hfgiId = value; }
        }
        private Nullable<int> _hfgiGoodsId;
        public Nullable<int> HFGIGoodsId
        {
            get { return _hfgiGoodsId; }
            set { _hfgiGoodsId = value; }
        }
        private Nullable<int> _hfgiSort;
        public Nullable<int> HFGISort
        {
            get { return _hfgiSort; }
            set { _hfgiSort = value; }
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
