/*
 * Describes one building attribute: its id, owning building type, name and description, the table
 * and column names that hold the attribute's per-instance value, and a version and class name.
 * InstTableName and InstColName are kept as plain strings, and nothing here checks that they name
 * an existing table or column.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 建筑属性表
    /// </summary>
    [Serializable]
    public class TB_Build_Prop
    {


        /// <summary>
        /// 建筑属性ID
        /// </summary>		
        private int _opid;
        /// <summary>
        /// OPId is the key that TB_Build_Level.OPId and TB_Obj_Level.OPId also carry as int, so
        /// values can be compared directly without conversion.
        /// </summary>
        public int OPId
        {
            get { return _opid; }
            set { _opid = value; }
        }
        /// <summary>
        /// 建筑类型
        /// </summary>		
        private long? _buildtypeid;
        public long? BuildTypeID
        {
            get { return _buildtypeid; }
            set { _buildtypeid = value; }
        }
        /// <summary>
        /// 属性名称
        /// </summary>		
        private string _opname;
        public string OPName
        {
            get { return _opname; }
            set { _opname = value; }
        }
        /// <summary>
        /// 属性描述
        /// </summary>		
        private string _opdesc;
        public string OPDesc
        {
            get { return _opdesc; }
            set { _opdesc = value; }
        }
        /// <summary>
        /// 实例表名
        /// </summary>		
        private string _insttablename;
        public string InstTableName
        {
            get { return _insttablename; }
            set { _insttablename = value; }
        }
        /// <summary>
        /// 实例表列值
        /// </summary>		
        private string _instcolname;
        public string InstColName
        {
            get { return _instcolname; }
            set { _instcolname = value; }
        }
        /// <summary>
        /// Version is int?, so null stays distinct from version 0.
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
