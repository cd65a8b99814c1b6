/*
 * Holds the settings of one record: an integer ID, optional links to a related record, a game, a
 * map instance and a script, four yes/no flags kept as strings, player-count limits, a time and an
 * attempt count, a lookup key, free-form extra data, a version and a class name. Each property
 * only stores and returns its field. No property checks a range, a flag value or a link.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 关卡实体类
    /// </summary>
    [Serializable()]
    public class TB_Pass
    {

        #region 构造函数
        public TB_Pass()
        {
        }
        #endregion

        #region 属性
        /// <summary>
        /// An int that cannot be null; TB_Pass_Inst stores its PassId as a string and TB_Pass_Part
        /// as Nullable&lt;int&gt;, so matching these records needs a conversion, for example 12
        /// here against "12" in TB_Pass_Inst.
        /// </summary>
        private int _PassId;
        /// <summary>
        /// 关卡ID
        /// </summary>
        public int PassId
        {
            get { return _PassId; }
            set { _PassId = value; }
        }

        /// <summary>
        /// Null means no related record is set; nothing checks that the value points to an existing
        /// record or differs from this PassId.
        /// </summary>
        private System.Nullable<int> _RelationID;
        /// <summary>
        /// 关联关卡ID
        /// </summary>
        public System.Nullable<int> RelationID
        {
            get { return _RelationID; }
            set { _RelationID = value; }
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

        private System.Nullable<int> _MIId;
        /// <summary>
        /// 地图实例ID
        /// </summary>
        public System.Nullable<int> MIId
        {
            get { return _MIId; }
            set { _MIId = value; }
        }

        private System.Nullable<int> _PHId;
        /// <summary>
        /// 脚本文件ID
        /// </summary>
        public System.Nullable<int> PHId
        {
            get { return _PHId; }
            set { _PHId = value; }
        }

        /// <summary>
        /// IsMany, IsWithPart, IsHide and IsOpen are strings rather than bools, so how they encode
        /// true and false is a convention of the calling code, and any text, including null, is
        /// accepted.
        /// </summary>
        private string _IsMany;
        /// <summary>
        /// 是否支持多人
        /// </summary>
        public string IsMany
        {
            get { return _IsMany; }
            set { _IsMany = value; }
        }

        /// <summary>
        /// MinUserNum and MaxUserNum are not checked against each other, so a minimum of 4 with a
        /// maximum of 2 is stored without error.
        /// </summary>
        private System.Nullable<int> _MinUserNum;
        /// <summary>
        /// 最小玩家数
        /// </summary>
        public System.Nullable<int> MinUserNum
        {
            get { return _MinUserNum; }
            set { _MinUserNum = value; }
        }

        private System.Nullable<int> _MaxUserNum;
        /// <summary>
        /// 最大玩家数
        /// </summary>
        public System.Nullable<int> MaxUserNum
        {
            get { return _MaxUserNum; }
            set { _MaxUserNum = value; }
        }

        private string _IsWithPart;
        /// <summary>
        /// 是否带关卡步骤实例
        /// </summary>
        public string IsWithPart
        {
            get { return _IsWithPart; }
            set { _IsWithPart = value; }
        }

        private string _IsHide;
        /// <summary>
        /// 是否隐藏关卡
        /// </summary>
        public string IsHide
        {
            get { return _IsHide; }
            set { _IsHide = value; }
        }

        /// <summary>
        /// An int with no unit declared; null means unset rather than zero.
        /// </summary>
        private System.Nullable<int> _Time;
        /// <summary>
        /// 打开时间
        /// </summary>
        public System.Nullable<int> Time
        {
            get { return _Time; }
            set { _Time = value; }
        }

        private System.Nullable<int> _AttackNum;
        /// <summary>
        /// 进攻次数
        /// </summary>
        public System.Nullable<int> AttackNum
        {
            get { return _AttackNum; }
            set { _AttackNum = value; }
        }

        private string _IsOpen;
        /// <summary>
        /// 是否开启关卡
        /// </summary>
        public string IsOpen
        {
            get { return _IsOpen; }
            set { _IsOpen = value; }
        }

        /// <summary>
        /// KeyV and FlexData are free strings with no format enforced here, so any structure inside
        /// FlexData has to be read by the code that uses it.
        /// </summary>
        private string _KeyV;
        /// <summary>
        /// 数据检索字段
        /// </summary>
        public string KeyV
        {
            get { return _KeyV; }
            set { _KeyV = value; }
        }

        private string _FlexData;
        /// <summary>
        /// 扩展数据
        /// </summary>
        public string FlexData
        {
            get { return _FlexData; }
            set { _FlexData = value; }
        }

        private System.Nullable<int> _Version;
        /// <summary>
        /// 数据版本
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
