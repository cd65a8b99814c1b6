/*
 * Holds one record that ties PIId to a TargetID and an AttVal, as a plain mutable object. It has
 * six private fields, each behind a property that assigns and returns the value unchanged. WPDId
 * and PIId are non-nullable longs, while the value, target and Version are nullable. Nothing is
 * computed or checked here.
 */
using System;
namespace SeldaLio.T1.Model
{
	        /// <summary>
	        /// Serializers that honour this attribute persist these private fields by name.
	        /// </summary>
	        [Serializable]
    	        /// <summary>
	        /// TB_War_Pass_Record:实体类(属性说明自动提取数据库字段的描述信息)
	        /// </summary>
	        public class TB_War_Pass_Record
	        {
    
                #region Model
                /// <summary>
                /// Non-nullable long, so it reads 0 until assigned.
                /// </summary>
                private long _Wpdid;
                /// <summary>
                /// int?, unlike the double? Att_Val in TB_Gloabal_Task_Target, so fractional values
                /// cannot be held here. Null means no value was recorded.
                /// </summary>
                private int? _Attval;
                /// <summary>
                /// Non-nullable, so a record without an assigned PIId reports 0 rather than null.
                /// </summary>
                private long _Piid;
                /// <summary>
                /// Nullable long, so a record may carry no target. Its meaning is not checked by
                /// the class.
                /// </summary>
                private long? _Targetid;
                private int? _Version;
                private string _Classname;
                /// <summary>
                /// BIGINT(20)
                /// </summary>
                public long WPDId
                {
                    // The setter stores the value as given and the getter returns it, for every
                    // property in this class.
                    set{ _Wpdid=value;}
                    get{return _Wpdid;}
                }
                /// <summary>
                /// 值
                /// </summary>
                public int? AttVal
                {
                    set{ _Attval=value;}
                    get{return _Attval;}
                }
                /// <summary>
                /// BIGINT(20)
                /// </summary>
                public long PIId
                {
                    set{ _Piid=value;}
                    get{return _Piid;}
                }
                /// <summary>
                /// 界面是作战还是副本
                /// </summary>
                public long? TargetID
                {
                    set{ _Targetid=value;}
                    get{return _Targetid;}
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
