/*
 * Holds one row of per-level building values, pairing an attribute id with a numeric value for a
 * given building type and level. Matching OPId with TB_Build_Prop.OPId, both int, links a value to
 * the attribute described there, but the class itself performs no lookup.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 建筑等级配置表
    /// </summary>
    [Serializable]
    public class TB_Build_Level
    {


        /// <summary>
        /// 编号
        /// </summary>		
        private int _olid;
        public int OLId
        {
            get { return _olid; }
            set { _olid = value; }
        }
        /// <summary>
        /// 建筑类型编号
        /// </summary>		
        private long? _buildtypeid;
        public long? BuildTypeID
        {
            get { return _buildtypeid; }
            set { _buildtypeid = value; }
        }
        /// <summary>
        /// 等级
        /// </summary>		
        private int _objlevel;
        /// <summary>
        /// ObjLevel is a non-nullable int, so a new instance starts at level 0 until a value is
        /// assigned.
        /// </summary>
        public int ObjLevel
        {
            get { return _objlevel; }
            set { _objlevel = value; }
        }
        /// <summary>
        /// 属性ID
        /// </summary>		
        private int _opid;
        public int OPId
        {
            get { return _opid; }
            set { _opid = value; }
        }
        /// <summary>
        /// 数值
        /// </summary>		
        private double _opvalue;
        /// <summary>
        /// OPValue is a double, so fractional amounts such as 1.5 are kept as given, with no
        /// rounding applied here.
        /// </summary>
        public double OPValue
        {
            get { return _opvalue; }
            set { _opvalue = value; }
        }
        /// <summary>
        /// 版本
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
        public string ClassName
        {
            get { return _classname; }
            set { _classname = value; }
        }
    }
}
