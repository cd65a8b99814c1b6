using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 玩家等级信息表
    /// </summary>
    [Serializable]
    public class TB_User_Level
    {
        /// <summary>
        /// 等级信息ID
        /// </summary>
        public int OLId { get; set; }
        /// <summary>
        /// 用户等级
        /// </summary>
        public int UserLevel { get; set; }
        /// <summary>
        /// 玩家属性ID
        /// </summary>
        public int OPId { get; set; }
        /// <summary>
        /// 玩家属性说明
        /// </summary>
        public double OPValue { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        public int? Version { get; set; }
        /// <summary>
        /// 服务器负责操作类名
        /// </summary>
        public string ClassName { get; set; }
    }
}
