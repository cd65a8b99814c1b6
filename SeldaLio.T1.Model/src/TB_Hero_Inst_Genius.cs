/*
 * Holds one row that pairs HIId with HGId at a level HGLevel, as a plain mutable object. It has
 * five private fields, each behind a property that stores and returns the value unchanged. HIGId
 * is the only non-nullable value, while the link ids and level are int? and may be null. No level
 * range or link consistency is checked here.
 */
using System;

namespace SeldaLio.T1.Model
{
	        /// <summary>
	        /// Serializers that honour this attribute persist the private fields by name.
	        /// </summary>
	        [Serializable]
    	        /// <summary>
	        /// TB_Hero_Inst_Genius:实体类(属性说明自动提取数据库字段的描述信息)
	        /// </summary>
	        public class TB_Hero_Inst_Genius
	        {
    
                #region Model
                /// <summary>
                /// Non-nullable, so it reads 0 until set.
                /// </summary>
                private int _Higid;
                /// <summary>
                /// Nullable ids keep null distinct from 0, so callers reading them need .HasValue
                /// or null handling before using them as ints.
                /// </summary>
                private int? _Hiid;
                private int? _Hgid;
                private int? _Hglevel;
                private int? _Version;
                /// <summary>
                /// INT(11)
                /// </summary>
                public int HIGId
                {
                    set{ _Higid=value;}
                    get{return _Higid;}
                }
                /// <summary>
                /// INT(11)
                /// </summary>
                public int? HIId
                {
                    set{ _Hiid=value;}
                    get{return _Hiid;}
                }
                /// <summary>
                /// INT(11)
                /// </summary>
                public int? HGId
                {
                    set{ _Hgid=value;}
                    get{return _Hgid;}
                }
                /// <summary>
                /// INT(11)
                /// </summary>
                public int? HGLevel
                {
                    set{ _Hglevel=value;}
                    get{return _Hglevel;}
                }
                /// <summary>
                /// INT(11)
                /// </summary>
                public int? Version
                {
                    set{ _Version=value;}
                    get{return _Version;}
                }
                #endregion Model

    }
}
