/*
 * Holds one row that links CityID and ScienceTypeID with a CurLevel, as a plain mutable object.
 * Its six private fields are each behind a property that assigns and returns the value unchanged.
 * ScienceInstID is non-nullable; the link ids, level and Version are int? and may be null. No
 * level bound or link consistency is enforced here.
 */
using System;

namespace SeldaLio.T1.Model
{
	        /// <summary>
	        /// Runtime serializers that honour this attribute write the private fields, so their
	        /// names form part of the persisted data.
	        /// </summary>
	        [Serializable]
    	        /// <summary>
	        /// TB_User_Science_Inst:实体类(属性说明自动提取数据库字段的描述信息)
	        /// </summary>
	        public class TB_User_Science_Inst
	        {
    
                #region Model
                /// <summary>
                /// Non-nullable, so ScienceInstID reads 0 until set.
                /// </summary>
                private int _Scienceinstid;
                private int? _Cityid;
                private int? _Sciencetypeid;
                /// <summary>
                /// Nullable, so null (no level stored) stays distinct from level 0. Nothing here
                /// bounds the value or keeps it from going down.
                /// </summary>
                private int? _Curlevel;
                private int? _Version;
                private string _Classname;
                /// <summary>
                /// INT(10)
                /// </summary>
                public int ScienceInstID
                {
                    // The setter stores and the getter returns the field with no checks, like
                    // every property in this class.
                    set{ _Scienceinstid=value;}
                    get{return _Scienceinstid;}
                }
                /// <summary>
                /// INT(10)
                /// </summary>
                public int? CityID
                {
                    set{ _Cityid=value;}
                    get{return _Cityid;}
                }
                /// <summary>
                /// INT(10)
                /// </summary>
                public int? ScienceTypeID
                {
                    set{ _Sciencetypeid=value;}
                    get{return _Sciencetypeid;}
                }
                /// <summary>
                /// INT(10)
                /// </summary>
                public int? CurLevel
                {
                    set{ _Curlevel=value;}
                    get{return _Curlevel;}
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
                /// VARCHAR(50)
                /// </summary>
                public string ClassName
                {
                    set{ _Classname=value;}
                    get{return _Classname;}
                }
                #endregion Model

    }
}
