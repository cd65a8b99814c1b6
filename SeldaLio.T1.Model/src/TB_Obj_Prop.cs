/*
 * Describes one named attribute of a class/object pair, with a description, and records where its
 * values are kept as a table name and a column name, plus a data version. Every property passes
 * straight through to its field, and the strings are held as given, with no validation here.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 对象属性实体类
    /// </summary>
    [Serializable()]
    public class TB_Obj_Prop
    {

        #region 构造函数
        public TB_Obj_Prop()
        {
        }
        #endregion

        #region 属性
        private int _OPId;
        /// <summary>
        /// 对象属性ID
        /// </summary>
        public int OPId
        {
            get { return _OPId; }
            set { _OPId = value; }
        }

        private string _OPName;
        /// <summary>
        /// 对象属性名称
        /// </summary>
        public string OPName
        {
            get { return _OPName; }
            set { _OPName = value; }
        }

        private string _OPDesc;
        /// <summary>
        /// 属性描述
        /// </summary>
        public string OPDesc
        {
            get { return _OPDesc; }
            set { _OPDesc = value; }
        }

        /// <summary>
        /// SortId and ObjId are nullable here, unlike the pair in TB_Obj_Inst that cannot be null,
        /// so an unbound attribute reads null rather than 0.
        /// </summary>
        private System.Nullable<int> _SortId;
        /// <summary>
        /// 对象类标识
        /// </summary>
        public System.Nullable<int> SortId
        {
            get { return _SortId; }
            set { _SortId = value; }
        }

        private System.Nullable<int> _ObjId;
        /// <summary>
        /// 对象标识
        /// </summary>
        public System.Nullable<int> ObjId
        {
            get { return _ObjId; }
            set { _ObjId = value; }
        }

        /// <summary>
        /// Together with InstColName this names where instance values are stored; either may be
        /// null, and a pair with only one half set is accepted.
        /// </summary>
        private string _InstTableName;
        /// <summary>
        /// 实例所在数据表名称
        /// </summary>
        public string InstTableName
        {
            get { return _InstTableName; }
            set { _InstTableName = value; }
        }

        private System.Nullable<int> _Version;
        /// <summary>
        /// 对象数据版本
        /// </summary>
        public System.Nullable<int> Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        private string _InstColName;
        /// <summary>
        /// 实例表字段名称
        /// </summary>
        public string InstColName
        {
            get { return _InstColName; }
            set { _InstColName = value; }
        }
        #endregion

    }
}
