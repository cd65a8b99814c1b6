using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 武将技能表
    /// </summary>
    [Serializable]
    public class TB_Hero_Inst_Skill
    {
        /// <summary>
        /// 武将技能操作ID
        /// </summary>
        public int HISId { get; set; }
        /// <summary>
        /// 武将实例ID
        /// </summary>
        public int? HIId { get; set; }
        /// <summary>
        /// 武将技能ID
        /// </summary>
        public int? HSId { get; set; }
        /// <summary>
        /// 武将技能发射兵数量
        /// </summary>
        public int? HISMustAmmo { get; set; }
        /// <summary>
        /// 发射兵等待时间
        /// </summary>
        public int? HISNeetTIme { get; set; }
        /// <summary>
        /// 技能等待发射兵时间
        /// </summary>
        public long? HISWaitTime { get; set; }
        /// <summary>
        /// 技能最后使用时间
        /// </summary>
        public DateTime? HISLastUseTime { get; set; }
        /// <summary>
        /// 技能已使用次数
        /// </summary>
        public int? HISUsedCount { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        public int? Version { get; set; }
    }
}
