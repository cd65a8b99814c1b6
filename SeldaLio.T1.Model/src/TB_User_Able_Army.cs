using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 玩家可使用兵种关系表
    /// </summary>
    [Serializable]
    public class TB_User_Able_Army
    {
        /// <summary>
        /// 兵种操作ID
        /// </summary>
        public long UAAId { get; set; }
        /// <summary>
        /// 城市ID
        /// </summary>
        public long? CityId { get; set; }
        /// <summary>
        /// 兵种类型ID
        /// </summary>
        public long? ArmyId { get; set; }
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
