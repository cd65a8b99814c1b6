/*
 * Holds a 64-bit instance ID, an optional user ID, a parent class/object pair, an optional parent
 * instance ID and its own class/object pair. The properties only store and return values, so
 * nothing keeps the parent pair consistent with ParentInstID or with the record that ID names.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 对象实例实体类
    /// </summary>
    [Serializable()]
    public class TB_Obj_Inst
    {

        #region 构造函数
        public TB_Obj_Inst()
        {
        }
        #endregion

        #region 属性
        /// <summary>
        /// 64-bit and never null, so a fresh instance reports 0; ParentInstID uses the same width
        /// as Nullable&lt;long&gt;, so any InstID value fits in it.
        /// </summary>
        private long _InstID;
        /// <summary>
        /// 实例ID
        /// </summary>
        public long InstID
        {
            get { return _InstID; }
            set { _InstID = value; }
        }

        private System.Nullable<int> _UserID;
        /// <summary>
        /// 用户ID
        /// </summary>
        public System.Nullable<int> UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        /// <summary>
        /// The four class and object identifiers are ints that cannot be null, so a record with no
        /// parent cannot show null and reads 0 for both parent fields unless set otherwise.
        /// </summary>
        private int _ParentSortID;
        /// <summary>
        /// 上级对象类标识
        /// </summary>
        public int ParentSortID
        {
            get { return _ParentSortID; }
            set { _ParentSortID = value; }
        }

        private int _ParentObjId;
        /// <summary>
        /// 上级对象标识
        /// </summary>
        public int ParentObjId
        {
            get { return _ParentObjId; }
            set { _ParentObjId = value; }
        }

        private System.Nullable<long> _ParentInstID;
        /// <summary>
        /// 上级对象实例标识
        /// </summary>
        public System.Nullable<long> ParentInstID
        {
            get { return _ParentInstID; }
            set { _ParentInstID = value; }
        }

        private int _SortID;
        /// <summary>
        /// 对象类标识
        /// </summary>
        public int SortID
        {
            get { return _SortID; }
            set { _SortID = value; }
        }

        private int _ObjId;
        /// <summary>
        /// 对象标识
        /// </summary>
        public int ObjId
        {
            get { return _ObjId; }
            set { _ObjId = value; }
        }
        #endregion

    }
}
