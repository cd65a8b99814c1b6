/*
 * Holds one upgrade-condition row as a plain mutable object: twelve private fields, each behind a
 * property that stores and returns the value unchanged. The fields combine build identifiers
 * (BuildActionId, BuildTypeID, BuildLevel) with a judged object (JudgeSortId, JudgeObjId,
 * JudgeType, ObjOrAtt) and an OPId/OPValue pair. No condition is evaluated here; the class only
 * carries the values for other code to compare. Numeric types vary between int, long and their
 * nullable forms, so callers must match each property's exact type.
 */
using System;
namespace SeldaLio.T1.Model
{
	        /// <summary>
	        /// Runtime serializers that honour this attribute persist the private fields by name,
	        /// so renaming one such as _Vesion alters the serialized data.
	        /// </summary>
	        [Serializable]
    	        /// <summary>
	        /// TB_Build_Upgrade_Condition:实体类(属性说明自动提取数据库字段的描述信息)
	        /// </summary>
	        public class TB_Build_Upgrade_Condition
	        {
    
                #region Model
                /// <summary>
                /// Non-nullable int, so it reads 0 until assigned.
                /// </summary>
                private int _Aucid;
                /// <summary>
                /// These ids are long? rather than int, so a value above int.MaxValue (2147483647)
                /// fits, and null means no value was given.
                /// </summary>
                private long? _Buildactionid;
                private long? _Buildtypeid;
                private int? _Buildlevel;
                /// <summary>
                /// Unlike the nullable ids above, JudgeSortId and JudgeObjId are plain long. An
                /// unset instance therefore reports 0 for both instead of null.
                /// </summary>
                private long _Judgesortid;
                private long _Judgeobjid;
                /// <summary>
                /// JudgeType and ObjOrAtt are free strings. The class neither restricts nor
                /// interprets their content.
                /// </summary>
                private string _Judgetype;
                private string _Objoratt;
                /// <summary>
                /// OPId and OPValue are independent int? values, so either can be null while the
                /// other is set, and OPValue may be negative or 0.
                /// </summary>
                private int? _Opid;
                private int? _Opvalue;
                /// <summary>
                /// Only stored and returned; the class never increments or compares it.
                /// </summary>
                private int? _Vesion;
                private string _Classname;
                /// <summary>
                /// INT(10)
                /// </summary>
                public int AUCId
                {
                    set{ _Aucid=value;}
                    get{return _Aucid;}
                }
                /// <summary>
                /// BIGINT(20)
                /// </summary>
                public long? BuildActionId
                {
                    // The setter stores the value as given and the getter returns it. All
                    // properties in this class follow this pattern without validation.
                    set{ _Buildactionid=value;}
                    get{return _Buildactionid;}
                }
                /// <summary>
                /// BIGINT(20)
                /// </summary>
                public long? BuildTypeID
                {
                    set{ _Buildtypeid=value;}
                    get{return _Buildtypeid;}
                }
                /// <summary>
                /// INT(10)
                /// </summary>
                public int? BuildLevel
                {
                    set{ _Buildlevel=value;}
                    get{return _Buildlevel;}
                }
                /// <summary>
                /// 序列类型id
                /// </summary>
                public long JudgeSortId
                {
                    set{ _Judgesortid=value;}
                    get{return _Judgesortid;}
                }
                /// <summary>
                /// 序列号ID
                /// </summary>
                public long JudgeObjId
                {
                    set{ _Judgeobjid=value;}
                    get{return _Judgeobjid;}
                }
                /// <summary>
                /// 判断类型
                /// </summary>
                public string JudgeType
                {
                    set{ _Judgetype=value;}
                    get{return _Judgetype;}
                }
                /// <summary>
                /// 是对象的属性还是对象本身
                /// </summary>
                public string ObjOrAtt
                {
                    set{ _Objoratt=value;}
                    get{return _Objoratt;}
                }
                /// <summary>
                /// INT(10)
                /// </summary>
                public int? OPId
                {
                    set{ _Opid=value;}
                    get{return _Opid;}
                }
                /// <summary>
                /// INT(10)
                /// </summary>
                public int? OPValue
                {
                    set{ _Opvalue=value;}
                    get{return _Opvalue;}
                }
                /// <summary>
                /// INT(11)
                /// </summary>
                public int? Vesion
                {
                    set{ _Vesion=value;}
                    get{return _Vesion;}
                }
                /// <summary>
                /// VARCHER(50)
                /// </summary>
                public string ClassName
                {
                    set{ _Classname=value;}
                    get{return _Classname;}
                }
                #endregion Model

    }
}
