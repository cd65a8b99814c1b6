using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 玩家兵种属性
    /// </summary>
    [Serializable]
    public class TB_User_Arms_Prop_Inst
    {
        /// <summary>
        /// 玩家兵种属性ID
        /// </summary>
        public long UAPIId { get; set; }
        /// <summary>
        /// 玩家ID
        /// </summary>
        public long? UID { get; set; }
        /// <summary>
        /// 所属城市ID
        /// </summary>
        public long? CityID { get; set; }
        /// <summary>
        /// 生命
        /// </summary>
        public int? Hp { get; set; }
        /// <summary>
        /// 回血
        /// </summary>
        public int? Recovery { get; set; }
        /// <summary>
        /// 回避系数
        /// </summary>
        public int? Dodge { get; set; }
        /// <summary>
        /// 行军速度
        /// </summary>
        public int? MoveSpeed { get; set; }
        /// <summary>
        /// 士兵视野
        /// </summary>
        public int? ViewScope { get; set; }
        /// <summary>
        /// 可否攻击陆地 0:不可, 1:可
        /// </summary>
        public string IsAttackFloor { get; set; }
        /// <summary>
        /// 陆地下次攻击时间
        /// </summary>
        public long? AttackFTime { get; set; }
        /// <summary>
        /// 陆地攻击速度
        /// </summary>
        public int? AttackLandSpeed { get; set; }
        /// <summary>
        /// 陆地最大攻击距离
        /// </summary>
        public int? AttackFRange { get; set; }
        /// <summary>
        /// 陆地命中率
        /// </summary>
        public double? AttackFHitOdds { get; set; }
        /// <summary>
        /// 陆地攻击AOE范围(半径，像素)
        /// </summary>
        public int? AttackFScope { get; set; }
        /// <summary>
        /// 陆地攻击最小范围
        /// </summary>
        public int? AttackLandMin { get; set; }
        /// <summary>
        /// 陆地攻击最大范围
        /// </summary>
        public int? AttackLandMax { get; set; }
        /// <summary>
        /// 陆地穿透率
        /// </summary>
        public double? AttackFLimitOdds { get; set; }
        /// <summary>
        /// 对陆地攻击目标限制
        /// </summary>
        public int? AttackFLimitCount { get; set; }
        /// <summary>
        /// 可否攻击空中
        /// </summary>
        public string IsAttackAir { get; set; }
        /// <summary>
        /// 空中下次攻击时间
        /// </summary>
        public long? AttackATime { get; set; }
        /// <summary>
        /// 空中攻击速度
        /// </summary>
        public int? AttackAirSpeed { get; set; }
        /// <summary>
        /// 空中最大攻击距离
        /// </summary>
        public int? AttackARange { get; set; }
        /// <summary>
        /// 空中命中率
        /// </summary>
        public double? AttackAHitOdds { get; set; }
        /// <summary>
        /// 空中攻击AOE范围(半径，像素)
        /// </summary>
        public int? AttackAScope { get; set; }
        /// <summary>
        /// 空中攻击最小范围
        /// </summary>
        public int? AttackAirMin { get; set; }
        /// <summary>
        /// 空中攻击最大范围
        /// </summary>
        public int? AttackAirMax { get; set; }
        /// <summary>
        /// 空中穿透率
        /// </summary>
        public double? AttackALimitOdds { get; set; }
        /// <summary>
        /// 对空中攻击目标限制
        /// </summary>
        public int? AttackALimitCount { get; set; }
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
