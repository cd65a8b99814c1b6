/*
 * Holds one hero skill definition: id, name, ammo requirement, time values, use type, timeout
 * point, attack type and plan, and a version, each as a [Serializable] pass-through property.
 * Every numeric field except HSId is nullable, so a caller must decide how an unset value (null)
 * is treated before doing arithmetic with it.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 英雄技能表
    /// </summary>
    [Serializable]
    public class TB_Hero_Skill
    {
        ///<summary>
        /// 技能ID
        ///</summary>		
        private int _hsid;
        public int HSId
        {
            get { return _hsid; }
            set { _hsid = value; }
        }
        ///<summary>
        /// 技能名称
        ///</summary>		
        private string _hsname;
        public string HSName
        {
            get { return _hsname; }
            set { _hsname = value; }
        }
        ///<summary>
        /// 需要弹药数量
        ///</summary>		
        private int? _hsmustammo;
        /// <summary>
        /// HSMustAmmo accepts any int including negatives, because the setter does no range check.
        /// </summary>
        public int? HSMustAmmo
        {
            get { return _hsmustammo; }
            set { _hsmustammo = value; }
        }
        ///<summary>
        /// 需要时间
        ///</summary>		
        private long? _hsneettime;
        /// <summary>
        /// HSNeetTIme, HSWaitTime and HSTimeOut are long?, and C# lifts arithmetic on them:
        /// HSNeetTIme 30 plus HSWaitTime null gives null, not 30.
        /// </summary>
        public long? HSNeetTIme
        {
            get { return _hsneettime; }
            set { _hsneettime = value; }
        }
        ///<summary>
        /// 等待时间
        ///</summary>		
        private long? _hswaittime;
        public long? HSWaitTime
        {
            get { return _hswaittime; }
            set { _hswaittime = value; }
        }
        ///<summary>
        /// 使用类型
        ///</summary>		
        private string _hsusetype;
        public string HSUseType
        {
            get { return _hsusetype; }
            set { _hsusetype = value; }
        }
        ///<summary>
        /// 技能超时时间点
        ///</summary>		
        private long? _hstimeout;
        public long? HSTimeOut
        {
            get { return _hstimeout; }
            set { _hstimeout = value; }
        }
        ///<summary>
        /// 数据版本
        ///</summary>		
        private int? _version;
        public int? Version
        {
            get { return _version; }
            set { _version = value; }
        }
        ///<summary>
        /// 攻击类型
        ///</summary>		
        private int? _hsattacktype;
        /// <summary>
        /// HSAttackType and HSAttackPlan are plain int? codes, and this class enforces no set of
        /// allowed values.
        /// </summary>
        public int? HSAttackType
        {
            get { return _hsattacktype; }
            set { _hsattacktype = value; }
        }
        ///<summary>
        /// 攻击计划
        ///</summary>		
        private int? _hsattackplan;
        public int? HSAttackPlan
        {
            get { return _hsattackplan; }
            set { _hsattackplan = value; }
        }

    }
}
