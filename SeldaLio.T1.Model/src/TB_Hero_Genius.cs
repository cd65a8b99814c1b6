/*
 * Holds one record of an integer ID, a name, a description and an optional data version, each
 * exposed through a plain get/set property with no validation.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// HERO天赋实体类
    /// </summary>
    [Serializable()]
    public class TB_Hero_Genius
    {

        #region 构造函数
        public TB_Hero_Genius()
        {
        }
        #endregion

        #region 属性
        /// <summary>
        /// Cannot be null, so it reads 0 on a new instance, while the name and description read
        /// null until assigned and Version reads null rather than 0.
        /// </summary>
        private int _HGId;
        /// <summary>
        /// HERO天赋ID
        /// </summary>
        public int HGId
        {
            get { return _HGId; }
            set { _HGId = value; }
        }

        private string _HGName;
        /// <summary>
        /// HERO天赋名称
        /// </summary>
        public string HGName
        {
            get { return _HGName; }
            set { _HGName = value; }
        }

        private string _HGDes;
        /// <summary>
        /// HERO天赋描述
        /// </summary>
        public string HGDes
        {
            get { return _HGDes; }
            set { _HGDes = value; }
        }

        private System.Nullable<int> _Version;
        /// <summary>
        /// 对象实例数据版本
        /// </summary>
        public System.Nullable<int> Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
        #endregion

    }
}
