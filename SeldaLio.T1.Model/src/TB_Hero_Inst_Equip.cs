/*
 * Records one item placed on another record: its own integer ID, an optional owner ID, an optional
 * item ID, an optional position number and a data version, all as plain get/set properties without
 * validation.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// HERO实例装备实体类
    /// </summary>
    [Serializable()]
    public class TB_Hero_Inst_Equip
    {

        #region 构造函数
        public TB_Hero_Inst_Equip()
        {
        }
        #endregion

        #region 属性
        private int _HIEId;
        /// <summary>
        /// HERO实例装备ID
        /// </summary>
        public int HIEId
        {
            get { return _HIEId; }
            set { _HIEId = value; }
        }

        /// <summary>
        /// HIId is nullable here, whereas TB_Hero_Inst declares HIId as an int that cannot be null,
        /// so an unassigned owner reads null in this class but 0 in the other; nothing here stops
        /// two rows from using one position for the same owner.
        /// </summary>
        private System.Nullable<int> _HIId;
        /// <summary>
        /// HERO实例ID
        /// </summary>
        public System.Nullable<int> HIId
        {
            get { return _HIId; }
            set { _HIId = value; }
        }

        private System.Nullable<int> _HIEquitd;
        /// <summary>
        /// 装备ID
        /// </summary>
        public System.Nullable<int> HIEquitd
        {
            get { return _HIEquitd; }
            set { _HIEquitd = value; }
        }

        private System.Nullable<int> _HIEquitPosition;
        /// <summary>
        /// 装备位置
        /// </summary>
        public System.Nullable<int> HIEquitPosition
        {
            get { return _HIEquitPosition; }
            set { _HIEquitPosition = value; }
        }

        private System.Nullable<int> _Version;
        /// <summary>
        /// 对象实例数据版本
        /// </summary>
        public System.Nullable<int> Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
        #endregion

    }
}
