using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 产兵部落配置表
    /// </summary>
    [Serializable]
    public class TB_Build_Tribe
    {
        /// <summary>
        /// 产兵部落ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 阵营ID
        /// </summary>
        public int? CountryId { get; set; }
        /// <summary>
        /// 兵种类型ID
        /// </summary>
        public long? BuildTypeID { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        public int? Vesion { get; set; }
        /// <summary>
        /// 服务器负责操作类名
        /// </summary>
        public string ClassName { get; set; }
    }
}
