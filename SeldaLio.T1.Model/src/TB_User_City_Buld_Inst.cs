/*
 * Holds the state of one building placed in a player's city: its instance id, owning city and
 * building type, position, durability, output and capacity, prison figures, status, oil figures,
 * hero-lock and queue limits, and a version and class name. Every value-type field except
 * BuldInstID is nullable, and each property passes its value through unchanged with no range or
 * cross-field checks. CurOilOutPut, CurOilReserve, MaxOilReserve, MaxLockHeroNum and CurArmQueue
 * repeat names and types found on TB_User_City, but nothing here keeps the two in step.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 玩家城建筑实例表
    /// </summary> 
    [System.Serializable]
    public class TB_User_City_Buld_Inst
    {

        /// <summary>
        /// 建筑实例Id
        /// </summary>		
        private long _buldinstid;
        public long BuldInstID
        {
            get { return _buldinstid; }
            set { _buldinstid = value; }
        }
        /// <summary>
        /// 城市实例Id
        /// </summary>		
        private long? _cityid;
        public long? CityID
        {
            get { return _cityid; }
            set { _cityid = value; }
        }
        /// <summary>
        /// 建筑类型Id
        /// </summary>		
        private long? _buldtypeid;
        public long? BuldTypeID
        {
            get { return _buldtypeid; }
            set { _buldtypeid = value; }
        }
        /// <summary>
        /// 所在X轴
        /// </summary>		
        private double? _x;
        /// <summary>
        /// X and Y are double?, unlike the int? MapX and MapY on TB_User_City, so fractional
        /// positions such as 2.5 are kept as given.
        /// </summary>
        public double? X
        {
            get { return _x; }
            set { _x = value; }
        }
        /// <summary>
        /// 所在Y轴
        /// </summary>		
        private double? _y;
        public double? Y
        {
            get { return _y; }
            set { _y = value; }
        }
        /// <summary>
        /// 当前耐久
        /// </summary>		
        private double? _hp;
        /// <summary>
        /// Hp is not clamped to MaxHp. The ratio Hp / MaxHp lifts to null when either value is
        /// null, and with Hp 50 and MaxHp 200 it gives 0.25.
        /// </summary>
        public double? Hp
        {
            get { return _hp; }
            set { _hp = value; }
        }
        /// <summary>
        /// 最大耐久
        /// </summary>		
        private double? _maxhp;
        public double? MaxHp
        {
            get { return _maxhp; }
            set { _maxhp = value; }
        }
        /// <summary>
        /// 产量
        /// </summary>		
        private double? _output;
        public double? Output
        {
            get { return _output; }
            set { _output = value; }
        }
        /// <summary>
        /// 容量
        /// </summary>		
        private double? _capacity;
        public double? Capacity
        {
            get { return _capacity; }
            set { _capacity = value; }
        }
        /// <summary>
        /// 监狱防御
        /// </summary>		
        private double? _prisondefense;
        /// <summary>
        /// PrisonDefense and PrisonIncome are double? values independent of Hp and Output, so
        /// setting one does not touch the others.
        /// </summary>
        public double? PrisonDefense
        {
            get { return _prisondefense; }
            set { _prisondefense = value; }
        }
        /// <summary>
        /// 监狱产出
        /// </summary>		
        private double? _prisonincome;
        public double? PrisonIncome
        {
            get { return _prisonincome; }
            set { _prisonincome = value; }
        }
        /// <summary>
        /// 建筑状态
        /// </summary>		
        private string _buldsts;
        /// <summary>
        /// BuldSts is free text, and no set of states is enforced here.
        /// </summary>
        public string BuldSts
        {
            get { return _buldsts; }
            set { _buldsts = value; }
        }
        /// <summary>
        /// 当前石油生产速度
        /// </summary>		
        private long? _curoiloutput;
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
        /// 可临时锁定英雄数量
        /// </summary>		
        private int? _maxlockheronum;
        public int? MaxLockHeroNum
        {
            get { return _maxlockheronum; }
            set { _maxlockheronum = value; }
        }
        /// <summary>
        /// 当前兵种队列
        /// </summary>		
        private int? _curarmqueue;
        /// <summary>
        /// CurArmQueue is not checked against MaxArmQueue. CurArmQueue &lt; MaxArmQueue is false
        /// when either value is null, so a null maximum makes that test fail rather than pass.
        /// </summary>
        public int? CurArmQueue
        {
            get { return _curarmqueue; }
            set { _curarmqueue = value; }
        }
        /// <summary>
        /// 最大兵种队列
        /// </summary>		
        private int? _maxarmqueue;
        public int? MaxArmQueue
        {
            get { return _maxarmqueue; }
            set { _maxarmqueue = value; }
        }
        /// <summary>
        /// 数据库记录最大队列数
        /// </summary>		
        private int? _queuemaxcount;
        /// <summary>
        /// QueueMaxCount is a separate int? from MaxArmQueue, and the two are set independently.
        /// </summary>
        public int? QueueMaxCount
        {
            get { return _queuemaxcount; }
            set { _queuemaxcount = value; }
        }
        /// <summary>
        /// 版本记录
        /// </summary>		
        private int? _version;
        public int? Version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// 处理Class
        /// </summary>		
        private string _classname;
        /// <summary>
        /// ClassName is stored as plain text, and nothing here resolves it to a type.
        /// </summary>
        public string ClassName
        {
            get { return _classname; }
            set { _classname = value; }
        }

    }
}
