/*
 * Holds one strengthening entry as a plain serializable record: an id, a mode string, the target
 * instance id, a type string, a value, a version and a class name. Each property stores and
 * returns its value with no checks. Because the type is marked [Serializable], formatter-based
 * serialization writes the private backing fields, so renaming one changes the serialized form.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 兵种强化配置表
    /// </summary>
    [Serializable]
    public class TB_Arms_Strong
    {


        /// <summary>
        /// 强化编号
        /// </summary>		
        private long _asid;
        public long ASId
        {
            get { return _asid; }
            set { _asid = value; }
        }
        /// <summary>
        /// 增强模式：ARMS兵种、Hero英雄
        /// </summary>		
        private string _strongmode;
        public string StrongMode
        {
            get { return _strongmode; }
            set { _strongmode = value; }
        }
        /// <summary>
        /// 被增强的实例ID
        /// </summary>		
        private long? _strongedid;
        public long? StrongedId
        {
            get { return _strongedid; }
            set { _strongedid = value; }
        }
        /// <summary>
        /// 增强类型
        /// </summary>		
        private string _strongtype;
        public string StrongType
        {
            get { return _strongtype; }
            set { _strongtype = value; }
        }
        /// <summary>
        /// 增强比例
        /// </summary>		
        private int? _stringvalue;
        /// <summary>
        /// StringValue is an int? rather than a string despite its name, and null marks an unset
        /// value that is distinct from 0.
        /// </summary>
        public int? StringValue
        {
            get { return _stringvalue; }
            set { _stringvalue = value; }
        }
        /// <summary>
        /// 数据版本记录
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
