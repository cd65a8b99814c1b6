/*
 * Holds one row that describes an entry by OPId, name and description, and stores a table name and
 * a column name as text. It is a plain mutable object with seven private fields, each behind a
 * property that assigns and returns the value unchanged. The class never uses InstTableName or
 * InstColName to reach data; it only carries the strings for other code.
 */
using System;

namespace SeldaLio.T1.Model
{
	        /// <summary>
	        /// Serializers that honour this attribute persist the private fields by name.
	        /// </summary>
	        [Serializable]
    	        /// <summary>
	        /// TB_User_Prop:实体类(属性说明自动提取数据库字段的描述信息)
	        /// </summary>
	        public class TB_User_Prop
	        {
    
                #region Model
                /// <summary>
                /// Non-nullable int, so it reads 0 until set. TB_Build_Upgrade_Condition also
                /// carries an OPId, as a nullable int.
                /// </summary>
                private int _Opid;
                private string _Opname;
                private string _Opdesc;
                /// <summary>
                /// The table name is kept as plain text. The class does not check it against any
                /// schema, quote it or restrict its characters.
                /// </summary>
                private string _Insttablename;
                /// <summary>
                /// The column name is also plain text with no checks, and nothing ties it to the
                /// table name above.
                /// </summary>
                private string _Instcolname;
                /// <summary>
                /// Only stored and returned; the class never changes it.
                /// </summary>
                private int? _Version;
                private string _Classname;
                /// <summary>
                /// INT(10)
                /// </summary>
                public int OPId
                {
                    // The setter stores and the getter returns the field as given; the other
                    // properties follow the same pattern.
                    set{ _Opid=value;}
                    get{return _Opid;}
                }
                /// <summary>
                /// VARCHAR(128)
                /// </summary>
                public string OPName
                {
                    set{ _Opname=value;}
                    get{return _Opname;}
                }
                /// <summary>
                /// VARCHAR(255)
                /// </summary>
                public string OPDesc
                {
                    set{ _Opdesc=value;}
                    get{return _Opdesc;}
                }
                /// <summary>
                /// VARCHER(100)
                /// </summary>
                public string InstTableName
                {
                    set{ _Insttablename=value;}
                    get{return _Insttablename;}
                }
                /// <summary>
                /// VARCHAR(100)
                /// </summary>
                public string InstColName
                {
                    set{ _Instcolname=value;}
                    get{return _Instcolname;}
                }
                /// <summary>
                /// INT(11)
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
