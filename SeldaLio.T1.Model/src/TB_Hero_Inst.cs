/*
 * Holds the full stat sheet of one record: an integer ID, optional links to other records, a text
 * sex field, a long run of optional integer counters and attributes, and a data version. All
 * properties pass straight through to private fields. None of them clamps, cross-checks or derives
 * a value, so pairs such as current and maximum ammo stay consistent only if whoever sets them
 * keeps them so. Nullable int is used throughout, so an unset stat reads null instead of 0, and
 * field-based serializers store the underscore field names given by the Serializable attribute.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// HERO实例实体类
    /// </summary>
    [Serializable()]
    public class TB_Hero_Inst
    {

        #region 构造函数
        public TB_Hero_Inst()
        {
        }
        #endregion

        #region 属性
        /// <summary>
        /// The only number in the class that cannot be null: it reads 0 until assigned, while every
        /// other numeric property reads null.
        /// </summary>
        private int _HIId;
        /// <summary>
        /// HERO实例ID
        /// </summary>
        public int HIId
        {
            get { return _HIId; }
            set { _HIId = value; }
        }

        /// <summary>
        /// UID and CityID are optional integer references, and no link to another record is
        /// enforced here; null means no value was set, which differs from a stored 0.
        /// </summary>
        private System.Nullable<int> _UID;
        /// <summary>
        /// HERO卡ID
        /// </summary>
        public System.Nullable<int> UID
        {
            get { return _UID; }
            set { _UID = value; }
        }

        private System.Nullable<int> _CityID;
        /// <summary>
        /// 所属城市ID
        /// </summary>
        public System.Nullable<int> CityID
        {
            get { return _CityID; }
            set { _CityID = value; }
        }

        /// <summary>
        /// Stored as free text rather than an enum or bool, so any string, including null or empty,
        /// is accepted, and the codes used must be agreed by the code that reads and writes it.
        /// </summary>
        private string _HISex;
        /// <summary>
        /// 性别
        /// </summary>
        public string HISex
        {
            get { return _HISex; }
            set { _HISex = value; }
        }

        private string _HIName;
        /// <summary>
        /// HERO名称
        /// </summary>
        public string HIName
        {
            get { return _HIName; }
            set { _HIName = value; }
        }

        /// <summary>
        /// Level and rank are independent nullable ints; nothing here ties rank to level or bounds
        /// either one, so negative values are accepted too.
        /// </summary>
        private System.Nullable<int> _HILevel;
        /// <summary>
        /// HERO等级
        /// </summary>
        public System.Nullable<int> HILevel
        {
            get { return _HILevel; }
            set { _HILevel = value; }
        }

        private System.Nullable<int> _HIRank;
        /// <summary>
        /// HERO星级
        /// </summary>
        public System.Nullable<int> HIRank
        {
            get { return _HIRank; }
            set { _HIRank = value; }
        }

        /// <summary>
        /// Slot, assigned-count and skill-box counts are plain totals with no check against one
        /// another, so each can be set to any int, negatives included.
        /// </summary>
        private System.Nullable<int> _HIZSCount;
        /// <summary>
        /// HERO卡槽数量
        /// </summary>
        public System.Nullable<int> HIZSCount
        {
            get { return _HIZSCount; }
            set { _HIZSCount = value; }
        }

        private System.Nullable<int> _HIAttCount;
        /// <summary>
        /// HERO已经指定城池数量
        /// </summary>
        public System.Nullable<int> HIAttCount
        {
            get { return _HIAttCount; }
            set { _HIAttCount = value; }
        }

        private System.Nullable<int> _HISkillBoxCount;
        /// <summary>
        /// HERO技能栏数量
        /// </summary>
        public System.Nullable<int> HISkillBoxCount
        {
            get { return _HISkillBoxCount; }
            set { _HISkillBoxCount = value; }
        }

        /// <summary>
        /// The maximum is not applied to the current value: setting HIAmmoMaxCount to 10 and
        /// HIAmmoCount to 15 leaves both as given, so any cap must be enforced by the code that
        /// writes them.
        /// </summary>
        private System.Nullable<int> _HIAmmoMaxCount;
        /// <summary>
        /// HERO弹药最大容量
        /// </summary>
        public System.Nullable<int> HIAmmoMaxCount
        {
            get { return _HIAmmoMaxCount; }
            set { _HIAmmoMaxCount = value; }
        }

        private System.Nullable<int> _HIAmmoCount;
        /// <summary>
        /// HERO弹药当前容量
        /// </summary>
        public System.Nullable<int> HIAmmoCount
        {
            get { return _HIAmmoCount; }
            set { _HIAmmoCount = value; }
        }

        /// <summary>
        /// A single int, so experience above int.MaxValue (2,147,483,647) cannot be held, and the
        /// setter does no overflow check.
        /// </summary>
        private System.Nullable<int> _HIExp;
        /// <summary>
        /// 经验
        /// </summary>
        public System.Nullable<int> HIExp
        {
            get { return _HIExp; }
            set { _HIExp = value; }
        }

        /// <summary>
        /// A bare integer code; this class attaches no meaning to any value.
        /// </summary>
        private System.Nullable<int> _HIState;
        /// <summary>
        /// 卡状态
        /// </summary>
        public System.Nullable<int> HIState
        {
            get { return _HIState; }
            set { _HIState = value; }
        }

        /// <summary>
        /// HIFireGoodsMax and HIUserGoodsCount are separate values, and neither setter compares
        /// them.
        /// </summary>
        private System.Nullable<int> _HIFireGoodsMax;
        /// <summary>
        /// 火攻上限
        /// </summary>
        public System.Nullable<int> HIFireGoodsMax
        {
            get { return _HIFireGoodsMax; }
            set { _HIFireGoodsMax = value; }
        }

        private System.Nullable<int> _HIUserGoodsCount;
        /// <summary>
        /// HERO使用货物数量
        /// </summary>
        public System.Nullable<int> HIUserGoodsCount
        {
            get { return _HIUserGoodsCount; }
            set { _HIUserGoodsCount = value; }
        }

        /// <summary>
        /// The attribute block from HIGrowth to HIAttackF holds raw integers with no scale stated
        /// in code, so whether a value is a percentage or a plain amount is for the reading code to
        /// decide.
        /// </summary>
        private System.Nullable<int> _HIGrowth;
        /// <summary>
        /// 成长
        /// </summary>
        public System.Nullable<int> HIGrowth
        {
            get { return _HIGrowth; }
            set { _HIGrowth = value; }
        }

        private System.Nullable<int> _HICommandCount;
        /// <summary>
        /// 统帅
        /// </summary>
        public System.Nullable<int> HICommandCount
        {
            get { return _HICommandCount; }
            set { _HICommandCount = value; }
        }

        private System.Nullable<int> _HIMorale;
        /// <summary>
        /// 士气
        /// </summary>
        public System.Nullable<int> HIMorale
        {
            get { return _HIMorale; }
            set { _HIMorale = value; }
        }

        private System.Nullable<int> _HISpunk;
        /// <summary>
        /// 斗志
        /// </summary>
        public System.Nullable<int> HISpunk
        {
            get { return _HISpunk; }
            set { _HISpunk = value; }
        }

        private System.Nullable<int> _HIFaith;
        /// <summary>
        /// 信念
        /// </summary>
        public System.Nullable<int> HIFaith
        {
            get { return _HIFaith; }
            set { _HIFaith = value; }
        }

        private System.Nullable<int> _HILuck;
        /// <summary>
        /// 幸运
        /// </summary>
        public System.Nullable<int> HILuck
        {
            get { return _HILuck; }
            set { _HILuck = value; }
        }

        private System.Nullable<int> _HIWit;
        /// <summary>
        /// 智谋
        /// </summary>
        public System.Nullable<int> HIWit
        {
            get { return _HIWit; }
            set { _HIWit = value; }
        }

        private System.Nullable<int> _HIAttackF;
        /// <summary>
        /// 攻击力
        /// </summary>
        public System.Nullable<int> HIAttackF
        {
            get { return _HIAttackF; }
            set { _HIAttackF = value; }
        }

        /// <summary>
        /// HIAttackA is an int with no unit recorded here, so whether it counts ticks, milliseconds
        /// or another unit depends on the code that reads it.
        /// </summary>
        private System.Nullable<int> _HIAttackA;
        /// <summary>
        /// 攻击间隔
        /// </summary>
        public System.Nullable<int> HIAttackA
        {
            get { return _HIAttackA; }
            set { _HIAttackA = value; }
        }

        private System.Nullable<int> _HIRecovery;
        /// <summary>
        /// 回避
        /// </summary>
        public System.Nullable<int> HIRecovery
        {
            get { return _HIRecovery; }
            set { _HIRecovery = value; }
        }

        private System.Nullable<int> _HIDodge;
        /// <summary>
        /// 条件规避
        /// </summary>
        public System.Nullable<int> HIDodge
        {
            get { return _HIDodge; }
            set { _HIDodge = value; }
        }

        /// <summary>
        /// Chance and count for the same effect are stored separately with no range check, so an
        /// odds value is not limited to any range.
        /// </summary>
        private System.Nullable<int> _HILimitOdds;
        /// <summary>
        /// 极限发射几率
        /// </summary>
        public System.Nullable<int> HILimitOdds
        {
            get { return _HILimitOdds; }
            set { _HILimitOdds = value; }
        }

        private System.Nullable<int> _HILimitCount;
        /// <summary>
        /// 极限发射数量
        /// </summary>
        public System.Nullable<int> HILimitCount
        {
            get { return _HILimitCount; }
            set { _HILimitCount = value; }
        }

        private System.Nullable<int> _HISubtractAmmo;
        /// <summary>
        /// 节流
        /// </summary>
        public System.Nullable<int> HISubtractAmmo
        {
            get { return _HISubtractAmmo; }
            set { _HISubtractAmmo = value; }
        }

        /// <summary>
        /// HISubtrackSkill is spelled differently from HISubtractAmmo, so code that maps properties
        /// by name must use each spelling exactly as declared.
        /// </summary>
        private System.Nullable<int> _HISubtrackSkill;
        /// <summary>
        /// 技能耗减
        /// </summary>
        public System.Nullable<int> HISubtrackSkill
        {
            get { return _HISubtrackSkill; }
            set { _HISubtrackSkill = value; }
        }

        private System.Nullable<int> _HIAddLuck;
        /// <summary>
        /// 最佳发射率
        /// </summary>
        public System.Nullable<int> HIAddLuck
        {
            get { return _HIAddLuck; }
            set { _HIAddLuck = value; }
        }

        /// <summary>
        /// Nullable data version; this class never increments or compares it, so any versioning
        /// rule lives with the code that loads and saves the record.
        /// </summary>
        private System.Nullable<int> _Version;
        /// <summary>
        /// 对象实例数据版本
        /// </summary>
        public System.Nullable<int> Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
        #endregion

    }
}
