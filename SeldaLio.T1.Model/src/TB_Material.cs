/*
 * Represents one item record with an id, name, description, two flag fields, a parent id, a key
 * string, a version and a class name, stored through [Serializable] pass-through properties. The
 * flags and key are strings that are never parsed here, so their expected spellings are set by
 * whatever code reads and writes them.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 道具表
    /// </summary> 
    [System.Serializable]
    public class TB_Material
    {


        /// <summary>
        /// 道具ID,物品类型1道具2装备3材料
        /// </summary>		
        private int _materialid;
        public int MaterialId
        {
            get { return _materialid; }
            set { _materialid = value; }
        }
        /// <summary>
        /// 道具名称
        /// </summary>		
        private string _materialname;
        public string MaterialName
        {
            get { return _materialname; }
            set { _materialname = value; }
        }
        /// <summary>
        /// 道具描述
        /// </summary>		
        private string _materialdes;
        public string MaterialDes
        {
            get { return _materialdes; }
            set { _materialdes = value; }
        }
        /// <summary>
        /// 是否公共道具
        /// </summary>		
        private string _iscommon;
        /// <summary>
        /// IsCommon and IsMap are strings, not bool, so checks against them are text comparisons,
        /// and == on strings is case-sensitive.
        /// </summary>
        public string IsCommon
        {
            get { return _iscommon; }
            set { _iscommon = value; }
        }
        /// <summary>
        /// 是否地图道具
        /// </summary>		
        private string _ismap;
        public string IsMap
        {
            get { return _ismap; }
            set { _ismap = value; }
        }
        private int? _parentid;
        /// <summary>
        /// ParentId is int?, like MaterialId once unwrapped, and null is distinct from a parent id
        /// of 0.
        /// </summary>
        public int? ParentId
        {
            get { return _parentid; }
            set { _parentid = value; }
        }
        private string _keyv;
        public string KeyV
        {
            get { return _keyv; }
            set { _keyv = value; }
        }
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
