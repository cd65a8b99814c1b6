/*
 * Holds one player city's state: identity and owner, map position, capacities for troops, money,
 * buildings and science, oil production, storage and sale figures, warehouse and hero-lock limits,
 * current queue counts, and a version and class name. Every value-type field except CityID is
 * nullable, and each property stores and returns its value unchanged with no validation or
 * cross-field checks. Because the type is [Serializable], formatter-based serialization writes the
 * private backing fields, so renaming one changes the serialized form.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 玩家城市信息表
    /// </summary> 
    [System.Serializable]
    public class TB_User_City
    {


        /// <summary>
        /// 城市实例Id
        /// </summary>		
        private long _cityid;
        /// <summary>
        /// CityID is a non-nullable long and defaults to 0 on a new instance.
        /// TB_User_City_Buld_Inst.CityID holds the same value as long?, so linking a building to a
        /// city needs a null check on that side.
        /// </summary>
        public long CityID
        {
            get { return _cityid; }
            set { _cityid = value; }
        }
        /// <summary>
        /// 城市名称
        /// </summary>		
        private string _cityname;
        public string CityName
        {
            get { return _cityname; }
            set { _cityname = value; }
        }
        /// <summary>
        /// 城市等级
        /// </summary>		
        private int? _citylevel;
        public int? CityLevel
        {
            get { return _citylevel; }
            set { _citylevel = value; }
        }
        /// <summary>
        /// 玩家ID
        /// </summary>		
        private long? _uid;
        /// <summary>
        /// UID is long?, and null means no player id has been assigned.
        /// </summary>
        public long? UID
        {
            get { return _uid; }
            set { _uid = value; }
        }
        /// <summary>
        /// 是否为首都
        /// </summary>		
        private string _ismaincity;
        /// <summary>
        /// IsMainCity is a string, not a bool, and it is stored as given and never parsed here.
        /// </summary>
        public string IsMainCity
        {
            get { return _ismaincity; }
            set { _ismaincity = value; }
        }
        /// <summary>
        /// 地图x轴
        /// </summary>		
        private int? _mapx;
        /// <summary>
        /// MapX and MapY are separate int? values, so one can be set while the other is null, and
        /// both must be checked before the pair is used as a position.
        /// </summary>
        public int? MapX
        {
            get { return _mapx; }
            set { _mapx = value; }
        }
        /// <summary>
        /// 地图y轴
        /// </summary>		
        private int? _mapy;
        public int? MapY
        {
            get { return _mapy; }
            set { _mapy = value; }
        }
        /// <summary>
        /// 最大兵力
        /// </summary>		
        private int? _maxarmsnum;
        public int? MaxArmsNum
        {
            get { return _maxarmsnum; }
            set { _maxarmsnum = value; }
        }
        /// <summary>
        /// 当前资金
        /// </summary>		
        private int? _curmoneynum;
        /// <summary>
        /// CurMoneyNum is not clamped to MaxMoneyNum, and with lifted comparison CurMoneyNum &lt;=
        /// MaxMoneyNum is false when MaxMoneyNum is null, for example 100 &lt;= null.
        /// </summary>
        public int? CurMoneyNum
        {
            get { return _curmoneynum; }
            set { _curmoneynum = value; }
        }
        /// <summary>
        /// 最大资金
        /// </summary>		
        private int? _maxmoneynum;
        public int? MaxMoneyNum
        {
            get { return _maxmoneynum; }
            set { _maxmoneynum = value; }
        }
        /// <summary>
        /// 最大建筑数量
        /// </summary>		
        private int? _maxbuildnum;
        public int? MaxBuildNum
        {
            get { return _maxbuildnum; }
            set { _maxbuildnum = value; }
        }
        /// <summary>
        /// 最大科技数量
        /// </summary>		
        private int? _maxsciencenum;
        public int? MaxScienceNum
        {
            get { return _maxsciencenum; }
            set { _maxsciencenum = value; }
        }
        /// <summary>
        /// 石油生产速度
        /// </summary>		
        private long? _curoiloutput;
        /// <summary>
        /// The oil figures are long? while CurSellOilNum and MaxSellOilNum are int?, so mixing them
        /// widens to long?: CurOilReserve 500 minus CurSellOilNum 200 gives 300 as long?, and the
        /// result is null if either side is null.
        /// </summary>
        public long? CurOilOutPut
        {
            get { return _curoiloutput; }
            set { _curoiloutput = value; }
        }
        /// <summary>
        /// 当前石油储量
        /// </summary>		
        private long? _curoilreserve;
        public long? CurOilReserve
        {
            get { return _curoilreserve; }
            set { _curoilreserve = value; }
        }
        /// <summary>
        /// 最大石油储量
        /// </summary>		
        private long? _maxoilreserve;
        public long? MaxOilReserve
        {
            get { return _maxoilreserve; }
            set { _maxoilreserve = value; }
        }
        /// <summary>
        /// 当前贩卖石油数定
        /// </summary>		
        private int? _cursellnum;
        /// <summary>
        /// The property name CurSellOilNum differs from its backing field _cursellnum, and
        /// serialization writes the field name.
        /// </summary>
        public int? CurSellOilNum
        {
            get { return _cursellnum; }
            set { _cursellnum = value; }
        }
        /// <summary>
        /// 最大贩卖石油数
        /// </summary>		
        private int? _maxselloilnum;
        public int? MaxSellOilNum
        {
            get { return _maxselloilnum; }
            set { _maxselloilnum = value; }
        }
        /// <summary>
        /// 仓库最大保存兵种类数
        /// </summary>		
        private int? _maxsavearmtypemun;
        /// <summary>
        /// MaxSaveArmTypeMun and MaxSaveArmsMun are independent limits, and nothing here checks one
        /// against the other.
        /// </summary>
        public int? MaxSaveArmTypeMun
        {
            get { return _maxsavearmtypemun; }
            set { _maxsavearmtypemun = value; }
        }
        /// <summary>
        /// 仓库最大保存兵种数量
        /// </summary>		
        private int? _maxsavearmsmun;
        public int? MaxSaveArmsMun
        {
            get { return _maxsavearmsmun; }
            set { _maxsavearmsmun = value; }
        }
        /// <summary>
        /// 最大可临时锁定英雄数量
        /// </summary>		
        private int? _maxlockheronum;
        public int? MaxLockHeroNum
        {
            get { return _maxlockheronum; }
            set { _maxlockheronum = value; }
        }
        /// <summary>
        /// 当前建筑队列
        /// </summary>		
        private int? _curbuildqueue;
        /// <summary>
        /// CurBuildQueue, CurArmQueue and CurScienceQueue are counts stored as int?, and this class
        /// checks none of them against an upper bound.
        /// </summary>
        public int? CurBuildQueue
        {
            get { return _curbuildqueue; }
            set { _curbuildqueue = value; }
        }
        /// <summary>
        /// 当前兵种队列
        /// </summary>		
        private int? _curarmqueue;
        public int? CurArmQueue
        {
            get { return _curarmqueue; }
            set { _curarmqueue = value; }
        }
        /// <summary>
        /// 当前科技队列
        /// </summary>		
        private int? _cursciencequeue;
        public int? CurScienceQueue
        {
            get { return _cursciencequeue; }
            set { _cursciencequeue = value; }
        }
        /// <summary>
        /// 版本纪录
        /// </summary>		
        private int? _version;
        public int? Version
        {
            get { return _version; }
            set { _version = value; }
        }
        private string _classname;
        public string ClassName
        {
            get { return _classname; }
            set { _classname = value; }
        }

    }
}
