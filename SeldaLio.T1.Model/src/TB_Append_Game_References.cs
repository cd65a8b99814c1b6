/*
 * Holds one row that links AGId to a country and an X/Y position, as a plain mutable object. Its
 * seven private fields are each exposed through a property that stores and returns the value
 * unchanged, with no validation or derived data. AGRId is the only non-nullable number; the other
 * numeric fields are int? so absent values stay null. Any meaning of the link beyond the stored
 * ids is left to the calling code.
 */
using System;
namespace SeldaLio.T1.Model
{
	        /// <summary>
	        /// Runtime serialization that honours this attribute writes the private fields below,
	        /// so changing their names or types changes the serialized form.
	        /// </summary>
	        [Serializable]
    	        /// <summary>
	        /// TB_Append_Game_References:实体类(属性说明自动提取数据库字段的描述信息)
	        /// </summary>
	        public class TB_Append_Game_References
	        {
    
                #region Model
                /// <summary>
                /// Non-nullable, so it reads 0 until assigned.
                /// </summary>
                private int _Agrid;
                private int? _Countryid;
                /// <summary>
                /// This is int? here, while TB_Append_Game.AGId is a non-nullable int. Code that
                /// copies between the two must handle null.
                /// </summary>
                private int? _Agid;
                /// <summary>
                /// X and Y are separate nullable values, so one can be set while the other stays
                /// null. Nothing here checks a range.
                /// </summary>
                private int? _Agrpositionx;
                private int? _Agrpositiony;
                private string _Agrdes;
                private string _Classname;
                /// <summary>
                /// INT(11)
                /// </summary>
                public int AGRId
                {
                    // The setter assigns and the getter returns the same field with no checks. The
                    // other properties in this class behave the same way.
                    set{ _Agrid=value;}
                    get{return _Agrid;}
                }
                /// <summary>
                /// INT(11)
                /// </summary>
                public int? CountryId
                {
                    set{ _Countryid=value;}
                    get{return _Countryid;}
                }
                /// <summary>
                /// INT(11)
                /// </summary>
                public int? AGId
                {
                    set{ _Agid=value;}
                    get{return _Agid;}
                }
                /// <summary>
                /// INT(11)
                /// </summary>
                public int? AGRPositionX
                {
                    set{ _Agrpositionx=value;}
                    get{return _Agrpositionx;}
                }
                /// <summary>
                /// INT(11)
                /// </summary>
                public int? AGRPositionY
                {
                    set{ _Agrpositiony=value;}
                    get{return _Agrpositiony;}
                }
                /// <summary>
                /// VARCHAR(255)
                /// </summary>
                public string AGRDes
                {
                    set{ _Agrdes=value;}
                    get{return _Agrdes;}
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
