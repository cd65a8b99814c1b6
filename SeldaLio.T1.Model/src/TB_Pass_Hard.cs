/*
 * Holds one row with an id, a name, a description and three columns (KeyV, Version, ClassName) as
 * a plain mutable object. Its six private fields are each exposed through a property that stores
 * and returns the value unchanged. No value is validated, trimmed or derived here.
 */
using System;
namespace SeldaLio.T1.Model
{
	        /// <summary>
	        /// Runtime serializers that honour this attribute write the private fields, so their
	        /// names and types define the serialized shape.
	        /// </summary>
	        [Serializable]
    	        /// <summary>
	        /// TB_Pass_Hard:实体类(属性说明自动提取数据库字段的描述信息)
	        /// </summary>
	        public class TB_Pass_Hard
	        {
    
                #region Model
                /// <summary>
                /// Non-nullable, so PHId reads 0 until assigned.
                /// </summary>
                private int _Phid;
                private string _Phname;
                private string _Phdes;
                /// <summary>
                /// Any string, including null, is stored. The width given in the summary is not
                /// checked.
                /// </summary>
                private string _Keyv;
                /// <summary>
                /// Only carried; the class never increments it or compares it with another
                /// instance.
                /// </summary>
                private int? _Version;
                private string _Classname;
                /// <summary>
                /// INT(10)
                /// </summary>
                public int PHId
                {
                    // The setter assigns and the getter returns the field directly, with no
                    // validation, for every property in this class.
                    set{ _Phid=value;}
                    get{return _Phid;}
                }
                /// <summary>
                /// VARCHAR(50)
                /// </summary>
                public string PHName
                {
                    set{ _Phname=value;}
                    get{return _Phname;}
                }
                /// <summary>
                /// VARCHAR(255)
                /// </summary>
                public string PHDes
                {
                    set{ _Phdes=value;}
                    get{return _Phdes;}
                }
                /// <summary>
                /// VARCHAR(20)
                /// </summary>
                public string KeyV
                {
                    set{ _Keyv=value;}
                    get{return _Keyv;}
                }
                /// <summary>
                /// INT(10)
                /// </summary>
                public int? Version
                {
                    set{ _Version=value;}
                    get{return _Version;}
                }
                /// <summary>
                /// VARCHAR(255)
                /// </summary>
                public string ClassName
                {
                    set{ _Classname=value;}
                    get{return _Classname;}
                }
                #endregion Model

    }
}
