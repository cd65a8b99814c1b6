using System;
using System.Runtime.Serialization.Json;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_User_Defense_Buld_Inst
    {
        /// <summary>
        /// ID is a non-nullable long and reads 0 until assigned, while BuldInstID stays null until
        /// set.
        /// </summary>
        private long _ID;
        private Nullable<long> _BuldInstID;
        /// <summary>
        /// The doubles are nullable, so an unset stat is null rather than 0.0. Adding stats with +
        /// gives null if any operand is null: Dodge 0.2 plus a null value yields null.
        /// </summary>
        private Nullable<double> _Dodge;
        private Nullable<double> _MoveSpeed;
        private Nullable<double> _ViewScope;
        /// <summary>
        /// IsAttackFloor is a string, not a bool. The class accepts any text, including null and
        /// empty, and leaves its meaning to callers.
        /// </summary>
        private string _IsAttackFloor;
        private Nullable<double> _AttackFTime;
        private Nullable<double> _AttackLandSpeed;
        private Nullable<double> _AttackFRange;
        private Nullable<double> _AttackFHitOdds;
        private Nullable<double> _AttackFScope;
        /// <summary>
        /// AttackLandMin and AttackLandMax are stored separately, and nothing keeps Min at or below
        /// Max, so Min 50 with Max 30 is kept as given.
        /// </summary>
        private Nullable<double> _AttackLandMin;
        private Nullable<double> _AttackLandMax;
        /// <summary>
        /// AttackFLimitCount is a double rather than an int, so fractional values such as 2.5 are
        /// accepted.
        /// </summary>
        private Nullable<double> _AttackFLimitOdds;
        private Nullable<double> _AttackFLimitCount;
        /// <summary>
        /// IsAttackAir has the same free-text string type as IsAttackFloor and the same lack of
        /// checks.
        /// </summary>
        private string _IsAttackAir;
        private Nullable<double> _AttackATime;
        private Nullable<double> _AttackAirSpeed;
        private Nullable<double> _AttackARange;
        private Nullable<double> _AttackAHitOdds;
        private Nullable<double> _AttackAScope;
        /// <summary>
        /// As with the land pair, this class does not order AttackAirMin and AttackAirMax against
        /// each other.
        /// </summary>
        private Nullable<double> _AttackAirMin;
        private Nullable<double> _AttackAirMax;
        private Nullable<double> _AttackALimitOdds;
        /// <summary>
        /// AttackALimitCount is also a double and so also takes fractional counts.
        /// </summary>
        private Nullable<double> _AttackALimitCount;
        private Nullable<double> _Recovery;
        /// <summary>
        /// Version is nullable and this class never increments it, so any change counting has to
        /// happen in the caller.
        /// </summary>
        private Nullable<int> _Version;
        /// <summary>
        /// ClassName is an ordinary string set by callers. The class never fills it from its own
        /// type name.
        /// </summary>
        private string _ClassName;

        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public Nullable<long> BuldInstID
        {
            get { return _BuldInstID; }
            set { _BuldInstID = value; }
        }

        public Nullable<double> Dodge
        {
            get { return _Dodge; }
            set { _Dodge = value; }
        }

        public Nullable<double> MoveSpeed
        {
            get { return _MoveSpeed; }
            set { _MoveSpeed = value; }
        }

        public Nullable<double> ViewScope
        {
            get { return _ViewScope; }
            set { _ViewScope = value; }
        }

        public string IsAttackFloor
        {
            get { return _IsAttackFloor; }
            set { _IsAttackFloor = value; }
        }

        public Nullable<double> AttackFTime
        {
            get { return _AttackFTime; }
            set { _AttackFTime = value; }
        }

        public Nullable<double> AttackLandSpeed
        {
            get { return _AttackLandSpeed; }
            set { _AttackLandSpeed = value; }
        }

        public Nullable<double> AttackFRange
        {
            get { return _AttackFRange; }
            set { _AttackFRange = value; }
        }

        public Nullable<double> AttackFHitOdds
        {
            get { return _AttackFHitOdds; }
            set { _AttackFHitOdds = value; }
        }

        public Nullable<double> AttackFScope
        {
            get { return _AttackFScope; }
            set { _AttackFScope = value; }
        }

        public Nullable<double> AttackLandMin
        {
            get { return _AttackLandMin; }
            set { _AttackLandMin = value; }
        }

        public Nullable<double> AttackLandMax
        {
            get { return _AttackLandMax; }
            set { _AttackLandMax = value; }
        }

        public Nullable<double> AttackFLimitOdds
        {
            get { return _AttackFLimitOdds; }
            set { _AttackFLimitOdds = value; }
        }

        public Nullable<double> AttackFLimitCount
        {
            get { return _AttackFLimitCount; }
            set { _AttackFLimitCount = value; }
        }

        public string IsAttackAir
        {
            get { return _IsAttackAir; }
            set { _IsAttackAir = value; }
        }

        public Nullable<double> AttackATime
        {
            get { return _AttackATime; }
            set { _AttackATime = value; }
        }

        public Nullable<double> AttackAirSpeed
        {
            get { return _AttackAirSpeed; }
            set { _AttackAirSpeed = value; }
        }

        public Nullable<double> AttackARange
        {
            get { return _AttackARange; }
            set { _AttackARange = value; }
        }

        public Nullable<double> AttackAHitOdds
        {
            get { return _AttackAHitOdds; }
            set { _AttackAHitOdds = value; }
        }

        public Nullable<double> AttackAScope
        {
            get { return _AttackAScope; }
            set { _AttackAScope = value; }
        }

        public Nullable<double> AttackAirMin
        {
            get { return _AttackAirMin; }
            set { _AttackAirMin = value; }
        }

        public Nullable<double> AttackAirMax
        {
            get { return _AttackAirMax; }
            set { _AttackAirMax = value; }
        }

        public Nullable<double> AttackALimitOdds
        {
            get { return _AttackALimitOdds; }
            set { _AttackALimitOdds = value; }
        }

        public Nullable<double> AttackALimitCount
        {
            get { return _AttackALimitCount; }
            set { _AttackALimitCount = value; }
        }

        public Nullable<double> Recovery
        {
            get { return _Recovery; }
            set { _Recovery = value; }
        }

        public Nullable<int> Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        public string ClassName
        {
            get { return _ClassName; }
            set { _ClassName = value; }
        }
    }
}
