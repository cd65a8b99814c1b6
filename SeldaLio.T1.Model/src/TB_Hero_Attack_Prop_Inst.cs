/*
 * Serializable holder for one combatant's battle state, a type code, an instance id and current
 * hit points, each stored in a private field behind a pass-through property; FightTeam keeps a
 * list of these for each team.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// HERO战斗属性实例实体类
    /// </summary>
    [Serializable()]
    public class TB_Hero_Attack_Prop_Inst
    {

        #region 构造函数
        public TB_Hero_Attack_Prop_Inst()
        {
        }
        #endregion

        #region 属性
        private string _Type;
        /// <summary>
        /// 类型（"1"：英雄）
        /// </summary>
        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        private int _InstID;
        /// <summary>
        /// 实例ID
        /// </summary>
        public int InstID
        {
            get { return _InstID; }
            set { _InstID = value; }
        }

        /// <summary>
        /// The setter stores any int as given, including zero or negative values, so any limit on
        /// hit points must be kept by the callers.
        /// </summary>
        private int _CurrentHp;
        /// <summary>
        /// 当前血量
        /// </summary>
        public int CurrentHp
        {
            get { return _CurrentHp; }
            set { _CurrentHp = value; }
        }
        #endregion
    }
}
