using System;
using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Sockets.Model
{
    /// <summary>
    /// 战队
    /// </summary>
    public class FightTeam
    {
        /// <summary>
        /// 战队ID
        /// </summary>
        public long FightTeamID { get; set; }

        /// <summary>
        /// 是否主服务
        /// </summary>
        public bool mainServe { get; set; }

        /// <summary>
        /// 所属玩家
        /// </summary>
        public Player player { get; set; }

        /// <summary>
        /// 是否准备
        /// </summary>
        public bool isReady { get; set; }

        /// <summary>
        /// 阵营
        /// </summary>
        public int iAlignment { get; set; }

        /// <summary>
        /// 武将
        /// </summary>
        public List<Commander> Commanders { get; set; } = new List<Commander>();

        /// <summary>
        /// 英雄战斗属性
        /// </summary>
        public List<TB_Hero_Attack_Prop_Inst> AttackPropList { get; set; } = new List<TB_Hero_Attack_Prop_Inst>();
    }
}
