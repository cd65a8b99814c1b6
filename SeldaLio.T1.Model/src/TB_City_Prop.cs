using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 城市属性表
    /// </summary>
    [Serializable]
    public class TB_City_Prop
    {
        /// <summary>
        /// 城市属性ID
        /// </summary>
        public int OPId { get; set; }
        /// <summary>
        /// 城市属性名称
        /// </summary>
        public string OPName { get; set; }
        /// <summary>
        /// 城市属性说明
        /// </summary>
        public string OPDesc { get; set; }
        /// <summary>
        /// 对应实例表表名
        /// </summary>
        public string InstTableName { get; set; }
        /// <summary>
        /// 对应实例表字段名
        /// </summary>
        public string InstColName { get; set; }
        /// <summary>
        /// 版本信息
        /// </summary>
        public int? Version { get; set; }
        /// <summary>
        /// 服务器端处理类名
        /// </summary>
        public string ClassName { get; set; }
        /// <summary>
        /// 城市类型ID
        /// </summary>
        public long? CityTypeID { get; set; }
    }
}
