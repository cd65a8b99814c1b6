/*
 * Holds one step of a level record: an integer ID, a name, an optional owning level ID, an
 * optional sort number, free-form extra data, a lookup key and a class name, all as plain get/set
 * properties.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// 关卡步骤配置实体类
    /// </summary>
    [Serializable()]
    public class TB_Pass_Part
    {

        #region 构造函数
        public TB_Pass_Part()
        {
        }
        #endregion

        #region 属性
        private int _PPId;
        /// <summary>
        /// 关卡步骤ID
        /// </summary>
        public int PPId
        {
            get { return _PPId; }
            set { _PPId = value; }
        }

        private string _PPName;
        /// <summary>
        /// 步骤名
        /// </summary>
        public string PPName
        {
            get { return _PPName; }
            set { _PPName = value; }
        }

        /// <summary>
        /// Nullable&lt;int&gt; here, against the int PassId of TB_Pass, so a step with no owner
        /// reads null; nothing stops two steps of one level from sharing a PPSort value.
        /// </summary>
        private System.Nullable<int> _PassId;
        /// <summary>
        /// 关卡ID
        /// </summary>
        public System.Nullable<int> PassId
        {
            get { return _PassId; }
            set { _PassId = value; }
        }

        /// <summary>
        /// The sort number is only stored; ordering steps by it, and deciding where null sorts, is
        /// up to the code that reads the list.
        /// </summary>
        private System.Nullable<int> _PPSort;
        /// <summary>
        /// 步骤排序
        /// </summary>
        public System.Nullable<int> PPSort
        {
            get { return _PPSort; }
            set { _PPSort = value; }
        }

        private string _FlexData;
        /// <summary>
        /// 扩展数据
        /// </summary>
        public string FlexData
        {
            get { return _FlexData; }
            set { _FlexData = value; }
        }

        private string _KeyV;
        /// <summary>
        /// 数据检索字段
        /// </summary>
        public string KeyV
        {
            get { return _KeyV; }
            set { _KeyV = value; }
        }

        private string _ClassName;
        /// <summary>
        /// 类命名
        /// </summary>
        public string ClassName
        {
            get { return _ClassName; }
            set { _ClassName = value; }
        }
        #endregion

    }
}
