using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 武将品质成长系数表
    /// </summary>
    [Serializable]
    public class TB_Hero_Quality_Growth
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public int HQGId { get; set; }
        /// <summary>
        /// 品质属性系数
        /// </summary>
        public int? HQGNum { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        public int? Version { get; set; }
    }
}
