/*
 * Records one run of a level record: a 64-bit ID, an optional 64-bit link to a game instance, the
 * level ID held as a string, a state string, a version and a class name, all as plain properties
 * with no checks.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 关卡实例实体类
    /// </summary>
    [Serializable()]
    public class TB_Pass_Inst
    {

        #region 构造函数
        public TB_Pass_Inst()
        {
        }
        #endregion

        #region 属性
        private long _PIId;
        /// <summary>
        /// 关卡实例ID
        /// </summary>
        public long PIId
        {
            get { return _PIId; }
            set { _PIId = value; }
        }

        /// <summary>
        /// Nullable&lt;long&gt; matches the long AGIId of TB_Append_Game_Inst, so values carry over
        /// without narrowing; null means no link is set.
        /// </summary>
        private System.Nullable<long> _AGIId;
        /// <summary>
        /// 附加游戏实例ID
        /// </summary>
        public System.Nullable<long> AGIId
        {
            get { return _AGIId; }
            set { _AGIId = value; }
        }

        private string _PassId;
        /// <summary>
        /// 关卡ID
        /// </summary>
        public string PassId
        {
            get { return _PassId; }
            set { _PassId = value; }
        }

        private string _PIState;
        /// <summary>
        /// 关卡状态
        /// </summary>
        public string PIState
        {
            get { return _PIState; }
            set { _PIState = value; }
        }

        /// <summary>
        /// Spelled Versioin, not Version as in the sibling classes, so code that reads a version
        /// property by name must use this spelling here.
        /// </summary>
        private System.Nullable<int> _Versioin;
        /// <summary>
        /// 对象实例数据版本
        /// </summary>
        public System.Nullable<int> Versioin
        {
            get { return _Versioin; }
            set { _Versioin = value; }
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
