using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 建筑物类型表
    /// </summary>
    [Serializable]
    public class TB_Build_Type
    {
        /// <summary>
        /// 建筑ID
        /// </summary>
        public long BuildTypeID { get; set; }
        /// <summary>
        /// 建筑排序
        /// </summary>
        public string SortID { get; set; }
        /// <summary>
        /// 建筑类型名称
        /// </summary>
        public string BuildTypeName { get; set; }
        /// <summary>
        /// 建筑物最大等级
        /// </summary>
        public int? MaxLevel { get; set; }
        /// <summary>
        /// 建筑物个数上限
        /// </summary>
        public int? BuildMaxNum { get; set; }
        /// <summary>
        /// 建筑物可建位置
        /// </summary>
        public string CityPos { get; set; }
        /// <summary>
        /// 建筑物描述
        /// </summary>
        public string BuildDesc { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        public int? Vesion { get; set; }
        /// <summary>
        /// 是否可以移动
        /// </summary>
        public bool? IsMove { get; set; }
        /// <summary>
        /// 是否可以搬迁
        /// </summary>
        public bool? IsBackout { get; set; }
        /// <summary>
        /// 是否可被建造或升级
        /// </summary>
        public bool? IsTrade { get; set; }
        /// <summary>
        /// 是否可升级
        /// </summary>
        public bool? IsUpgrade { get; set; }
        /// <summary>
        /// 可否显示在建造界面
        /// </summary>
        public bool? IsDefaultBuild { get; set; }
        /// <summary>
        /// 服务器负责操作类名
        /// </summary>
        public string ClassName { get; set; }
    }
}
