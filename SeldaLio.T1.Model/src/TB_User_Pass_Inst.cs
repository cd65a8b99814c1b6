using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 玩家副本进度
    /// </summary>
    [Serializable]
    public class TB_User_Pass_Inst
    {
        /// <summary>
        /// 用户副本进度
        /// </summary>
        public long UPIId { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public long? UID { get; set; }
        /// <summary>
        /// 副本进度ID
        /// </summary>
        public long? PIId { get; set; }
        /// <summary>
        /// 副本进度结果
        /// </summary>
        public string UPIResult { get; set; }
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
