/*
 * Pairs one class/object identifier pair with a second pair for product information, under its own
 * integer ID, with an optional data version and a class-name string. Every property passes
 * straight through to its backing field, and both pairs are nullable, so a half-filled link can be
 * stored.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 对象产品关联配置实体类
    /// </summary>
    [Serializable()]
    public class TB_Obj_Prod_Rel
    {

        #region 构造函数
        public TB_Obj_Prod_Rel()
        {
        }
        #endregion

        #region 属性
        /// <summary>
        /// The only member that cannot be null: it reads 0 on a new instance, while all other
        /// numbers read null until set.
        /// </summary>
        private int _OPRId;
        /// <summary>
        /// 对象产品关联ID
        /// </summary>
        public int OPRId
        {
            get { return _OPRId; }
            set { _OPRId = value; }
        }

        private System.Nullable<int> _SortId;
        /// <summary>
        /// 对象类别ID
        /// </summary>
        public System.Nullable<int> SortId
        {
            get { return _SortId; }
            set { _SortId = value; }
        }

        private System.Nullable<int> _ObjId;
        /// <summary>
        /// 对象ID
        /// </summary>
        public System.Nullable<int> ObjId
        {
            get { return _ObjId; }
            set { _ObjId = value; }
        }

        /// <summary>
        /// ProdSortId and ProdObjId together name the linked record in the same class/object form
        /// as SortId and ObjId; nothing here checks that both halves are set.
        /// </summary>
        private System.Nullable<int> _ProdSortId;
        /// <summary>
        /// 产品信息对象类类ID
        /// </summary>
        public System.Nullable<int> ProdSortId
        {
            get { return _ProdSortId; }
            set { _ProdSortId = value; }
        }

        private System.Nullable<int> _ProdObjId;
        /// <summary>
        /// 产品信息对象ID
        /// </summary>
        public System.Nullable<int> ProdObjId
        {
            get { return _ProdObjId; }
            set { _ProdObjId = value; }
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

        private string _ClassName;
        /// <summary>
        /// 类命名
        /// </summary>
        public string ClassName
        {
            get { return _ClassName; }
            set { _ClassName = value; }
        }
        #endregion

    }
}
