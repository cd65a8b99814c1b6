/*
 * Holds one record as plain values: a 64-bit identifier, optional integer X and Y coordinates, an
 * optional integer link ID, an optional data version and a free-text class name. Each property
 * reads and writes its private backing field directly, with no checks, so callers decide which
 * values are valid. Because the class is marked Serializable, field-based serializers such as
 * BinaryFormatter record the private underscore field names, so renaming a field changes the
 * stored form.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 附加游戏实例实体类
    /// </summary>
    [Serializable()]
    public class TB_Append_Game_Inst
    {

        #region 构造函数
        public TB_Append_Game_Inst()
        {
        }
        #endregion

        #region 属性
        /// <summary>
        /// A long that cannot be null, so a new instance reports 0 until it is set, and 0 cannot be
        /// told apart from an unassigned ID.
        /// </summary>
        private long _AGIId;
        /// <summary>
        /// 附加游戏实例ID
        /// </summary>
        public long AGIId
        {
            get { return _AGIId; }
            set { _AGIId = value; }
        }

        private System.Nullable<int> _AGIPositionX;
        /// <summary>
        /// 附加游戏实例坐标x
        /// </summary>
        public System.Nullable<int> AGIPositionX
        {
            get { return _AGIPositionX; }
            set { _AGIPositionX = value; }
        }

        private System.Nullable<int> _AGIPositionY;
        /// <summary>
        /// 附加游戏实例坐标y
        /// </summary>
        public System.Nullable<int> AGIPositionY
        {
            get { return _AGIPositionY; }
            set { _AGIPositionY = value; }
        }

        private System.Nullable<int> _AGId;
        /// <summary>
        /// 附加游戏ID
        /// </summary>
        public System.Nullable<int> AGId
        {
            get { return _AGId; }
            set { _AGId = value; }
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
