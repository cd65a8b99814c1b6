/*
 * Holds one user record: a long UID, three strings (NGUserId, USex, UName), a nullable CountryId,
 * level, rank, prestige and experience counters with their next thresholds, two money values,
 * eight more ints from UPhysique to ULeading, hero limits, four timestamps, a stop flag and
 * UserInfo. Every member is a pass-through property over a private field. Because the class is
 * [Serializable], the runtime serializer persists those fields by name, and renaming a field
 * breaks reading data stored under the old name. No property checks its value or updates another.
 */
using System;
using System.Runtime.Serialization.Json;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_User_Inst
    {
        /// <summary>
        /// UID is a non-nullable long, so it is 0 until assigned.
        /// </summary>
        private long _UID;
        private string _NGUserId;
        /// <summary>
        /// USex is a string rather than an enum, so any text is accepted.
        /// </summary>
        private string _USex;
        private string _UName;
        /// <summary>
        /// CountryId is a nullable int that no code here links to TB_Country.CountryId. Null means
        /// unset, whereas TB_Country.CountryId itself cannot be null.
        /// </summary>
        private Nullable<int> _CountryId;
        private Nullable<int> _ULevel;
        private Nullable<int> _URank;
        private Nullable<int> _UPrestige;
        /// <summary>
        /// NextRankNeedPrestige is stored, not computed from UPrestige or URank, so changing one
        /// leaves the other stale until a caller sets it.
        /// </summary>
        private Nullable<int> _NextRankNeedPrestige;
        private Nullable<int> _UExp;
        /// <summary>
        /// NextLevelNeedExp is likewise independent of UExp and ULevel. Raising UExp from 90 to 120
        /// while NextLevelNeedExp is 100 does not change ULevel.
        /// </summary>
        private Nullable<int> _NextLevelNeedExp;
        private Nullable<int> _UnionId;
        private Nullable<int> _UWarExp;
        private Nullable<int> _UArenaExp;
        /// <summary>
        /// Money values are nullable ints. Under lifted operators, UGameMoney += 50 leaves a null
        /// balance null, and in the default unchecked context an add past 2147483647 wraps to a
        /// negative number.
        /// </summary>
        private Nullable<int> _UGameMoney;
        private Nullable<int> _UGiftMoney;
        private Nullable<int> _UPhysique;
        private Nullable<int> _UKnowLedge;
        private Nullable<int> _USapience;
        private Nullable<int> _UCharm;
        private Nullable<int> _UFare;
        private Nullable<int> _UCommand;
        private Nullable<int> _UStuday;
        private Nullable<int> _ULeading;
        /// <summary>
        /// MaxFreeHeroNum is not checked against MaxHeroNum, so a free limit larger than the total
        /// is stored as given.
        /// </summary>
        private Nullable<int> _MaxHeroNum;
        private Nullable<int> _MaxFreeHeroNum;
        /// <summary>
        /// The DateTime? fields keep whatever Kind the caller supplies. This class neither sets
        /// them nor converts between local time and UTC.
        /// </summary>
        private Nullable<System.DateTime> _RegDate;
        private Nullable<System.DateTime> _LastLoginTime;
        /// <summary>
        /// IsStop is a string, not a bool, and is not linked to StopTime, so either can be set
        /// without the other.
        /// </summary>
        private string _IsStop;
        private Nullable<System.DateTime> _StopTime;
        /// <summary>
        /// UserInfo is free text with no length or format limit in this class.
        /// </summary>
        private string _UserInfo;
        private Nullable<System.DateTime> _LastRequestTime;
        /// <summary>
        /// LogNum is a nullable int that this class never increments itself.
        /// </summary>
        private Nullable<int> _LogNum;
        private Nullable<int> _Version;
        private string _ClassName;

        public long UID
        {
            get { return _UID; }
            set { _UID = value; }
        }

        public string NGUserId
        {
            get { return _NGUserId; }
            set { _NGUserId = value; }
        }

        public string USex
        {
            get { return _USex; }
            set { _USex = value; }
        }

        public string UName
        {
            get { return _UName; }
            set { _UName = value; }
        }

        public Nullable<int> CountryId
        {
            get { return _CountryId; }
            set { _CountryId = value; }
        }

        public Nullable<int> ULevel
        {
            get { return _ULevel; }
            set { _ULevel = value; }
        }

        public Nullable<int> URank
        {
            get { return _URank; }
            set { _URank = value; }
        }

        public Nullable<int> UPrestige
        {
            get { return _UPrestige; }
            set { _UPrestige = value; }
        }

        public Nullable<int> NextRankNeedPrestige
        {
            get { return _NextRankNeedPrestige; }
            set { _NextRankNeedPrestige = value; }
        }

        public Nullable<int> UExp
        {
            get { return _UExp; }
            set { _UExp = value; }
        }

        public Nullable<int> NextLevelNeedExp
        {
            get { return _NextLevelNeedExp; }
            set { _NextLevelNeedExp = value; }
        }

        public Nullable<int> UnionId
        {
            get { return _UnionId; }
            set { _UnionId = value; }
        }

        public Nullable<int> UWarExp
        {
            get { return _UWarExp; }
            set { _UWarExp = value; }
        }

        public Nullable<int> UArenaExp
        {
            get { return _UArenaExp; }
            set { _UArenaExp = value; }
        }

        public Nullable<int> UGameMoney
        {
            get { return _UGameMoney; }
            set { _UGameMoney = value; }
        }

        public Nullable<int> UGiftMoney
        {
            get { return _UGiftMoney; }
            set { _UGiftMoney = value; }
        }

        public Nullable<int> UPhysique
        {
            get { return _UPhysique; }
            set { _UPhysique = value; }
        }

        public Nullable<int> UKnowLedge
        {
            get { return _UKnowLedge; }
            set { _UKnowLedge = value; }
        }

        public Nullable<int> USapience
        {
            get { return _USapience; }
            set { _USapience = value; }
        }

        public Nullable<int> UCharm
        {
            get { return _UCharm; }
            set { _UCharm = value; }
        }

        public Nullable<int> UFare
        {
            get { return _UFare; }
            set { _UFare = value; }
        }

        public Nullable<int> UCommand
        {
            get { return _UCommand; }
            set { _UCommand = value; }
        }

        public Nullable<int> UStuday
        {
            get { return _UStuday; }
            set { _UStuday = value; }
        }

        public Nullable<int> ULeading
        {
            get { return _ULeading; }
            set { _ULeading = value; }
        }

        public Nullable<int> MaxHeroNum
        {
            get { return _MaxHeroNum; }
            set { _MaxHeroNum = value; }
        }

        public Nullable<int> MaxFreeHeroNum
        {
            get { return _MaxFreeHeroNum; }
            set { _MaxFreeHeroNum = value; }
        }

        public Nullable<System.DateTime> RegDate
        {
            get { return _RegDate; }
            set { _RegDate = value; }
        }

        public Nullable<System.DateTime> LastLoginTime
        {
            get { return _LastLoginTime; }
            set { _LastLoginTime = value; }
        }

        public string IsStop
        {
            get { return _IsStop; }
            set { _IsStop = value; }
        }

        public Nullable<System.DateTime> StopTime
        {
            get { return _StopTime; }
            set { _StopTime = value; }
        }

        public string UserInfo
        {
            get { return _UserInfo; }
            set { _UserInfo = value; }
        }

        public Nullable<System.DateTime> LastRequestTime
        {
            get { return _LastRequestTime; }
            set { _LastRequestTime = value; }
        }

        public Nullable<int> LogNum
        {
            get { return _LogNum; }
            set { _LogNum = value; }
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
