using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 副本内容
    /// </summary>
    [Serializable]
    public class TB_Pass_Material
    {
        /// <summary>
        /// 副本内容主键
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 副本ID
        /// </summary>
        public int? PassId { get; set; }
        /// <summary>
        /// 副本物资组ID
        /// </summary>
        public int? GroupID { get; set; }
        /// <summary>
        /// 部队类型及等级ID
        /// </summary>
        public int? MIId { get; set; }
        /// <summary>
        /// 副本物资数量
        /// </summary>
        public int Num { get; set; }
        /// <summary>
        /// 副本物资坐标X
        /// </summary>
        public int? XPoint { get; set; }
        /// <summary>
        /// 副本物资坐标Y
        /// </summary>
        public int? YPoint { get; set; }
        /// <summary>
        /// 移动坐标
        /// </summary>
        public string WalkPoint { get; set; }
        /// <summary>
        /// 最小驻守时间
        /// </summary>
        public int? MinStopTIme { get; set; }
        /// <summary>
        /// 最大驻守时间
        /// </summary>
        public int? MaxStopTIme { get; set; }
        /// <summary>
        /// 键值
        /// </summary>
        public string KeyV { get; set; }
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
