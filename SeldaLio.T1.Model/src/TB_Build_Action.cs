/*
 * Stores one building action record (an id, name, building type id, description and class name) as
 * [Serializable] pass-through properties with no validation.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 建筑动作配置表
    /// </summary>
    [Serializable]
    public class TB_Build_Action
    {


        /// <summary>
        /// 动作编号
        /// </summary>		
        private long _baid;
        public long BAID
        {
            get { return _baid; }
            set { _baid = value; }
        }
        /// <summary>
        /// 动作名称
        /// </summary>		
        private string _baname;
        public string BAName
        {
            get { return _baname; }
            set { _baname = value; }
        }
        /// <summary>
        /// 建筑类型编号
        /// </summary>		
        private long? _buildtypeid;
        /// <summary>
        /// BuildTypeID is long?, so it can be matched against TB_Build_Level.BuildTypeID or
        /// TB_Build_Prop.BuildTypeID without conversion, and null means no type was set.
        /// </summary>
        public long? BuildTypeID
        {
            get { return _buildtypeid; }
            set { _buildtypeid = value; }
        }
        /// <summary>
        /// 动作描述
        /// </summary>		
        private string _bades;
        public string BADes
        {
            get { return _bades; }
            set { _bades = value; }
        }
        /// <summary>
        /// ClassName is free text, and nothing here resolves it to a type.
        /// </summary>
        private string _classname;
        public string ClassName
        {
            get { return _classname; }
            set { _classname = value; }
        }
    }
}
