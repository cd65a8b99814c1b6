/*
 * Holds one level-based attribute value for a building or hero type: a config id, a sort id
 * string, the type id, the level, an attribute id with its double value, and a version. Its level,
 * attribute id and value fields mirror TB_Build_Level, but ObjId is int? where TB_Build_Level uses
 * a long? BuildTypeID.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 建筑攻城配置表
    /// </summary>
    [Serializable]
    public class TB_Obj_Level
    {


        /// <summary>
        /// 配置ID
        /// </summary>		
        private int _olid;
        public int OLId
        {
            get { return _olid; }
            set { _olid = value; }
        }
        private string _sortid;
        /// <summary>
        /// SortId is a string, so sorting by it compares text, and "10" comes before "9".
        /// </summary>
        public string SortId
        {
            get { return _sortid; }
            set { _sortid = value; }
        }
        /// <summary>
        /// 建筑英雄类型id
        /// </summary>		
        private int? _objid;
        public int? ObjId
        {
            get { return _objid; }
            set { _objid = value; }
        }
        /// <summary>
        /// 等级
        /// </summary>		
        private int _objlevel;
        public int ObjLevel
        {
            get { return _objlevel; }
            set { _objlevel = value; }
        }
        /// <summary>
        /// 属性id
        /// </summary>		
        private int _opid;
        public int OPId
        {
            get { return _opid; }
            set { _opid = value; }
        }
        /// <summary>
        /// 属性值
        /// </summary>		
        private double _opvalue;
        public double OPValue
        {
            get { return _opvalue; }
            set { _opvalue = value; }
        }
        /// <summary>
        /// 配置版本
        /// </summary>		
        private int? _version;
        public int? Version
        {
            get { return _version; }
            set { _version = value; }
        }
    }
}
