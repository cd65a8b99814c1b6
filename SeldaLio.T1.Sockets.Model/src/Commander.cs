using System;

namespace SeldaLio.T1.Sockets.Model
{
    /// <summary>
    /// 武将（由英雄实例转换而来）
    /// </summary>
    public class Commander
    {
        /// <summary>
        /// HERO实例ID
        /// </summary>
        public int HIId { get; set; }

        /// <summary>
        /// 技能释放次数
        /// </summary>
        public int skillReleaseAmount { get; set; }
    }
}
