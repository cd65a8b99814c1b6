/*
 * Holds one hero-level row as a plain mutable object with five private fields, each behind a
 * property that stores and returns the value unchanged. HLLevel is the non-nullable number; the
 * remaining counts and the HRId link are int? so they can be absent. None of the values are
 * computed or cross-checked here.
 */
using System;

namespace SeldaLio.T1.Model
{
	        [Serializable]
    	        /// <summary>
	        /// TB_HeroLevel:实体类(属性说明自动提取数据库字段的描述信息)
	        /// </summary>
	        public class TB_HeroLevel
	        {
    
                #region Model
                /// <summary>
                /// Non-nullable, so it reads 0 until assigned.
                /// </summary>
                private int _Hllevel;
                private int? _Hlcancangrouparmscount;
                /// <summary>
                /// The property does not apply the formula in its summary. For level 25 a caller
                /// would have to store 3 itself, and nothing keeps this value in step with HLLevel.
                /// </summary>
                private int? _Hlzscount;
                private int? _Hlneedexp;
                private int? _Hrid;
                /// <summary>
                /// INT(11)
                /// </summary>
                public int HLLevel
                {
                    // The setter assigns and the getter returns the field with no checks, like
                    // every property in this class.
                    set{ _Hllevel=value;}
                    get{return _Hllevel;}
                }
                /// <summary>
                /// 英雄最大属性点数
                /// </summary>
                public int? HLCanGroupArmsCount
                {
                    set{ _Hlcancangrouparmscount=value;}
                    get{return _Hlcancangrouparmscount;}
                }
                /// <summary>
                /// Ceiling(英雄当前等级/10)点
                /// </summary>
                public int? HLZSCount
                {
                    set{ _Hlzscount=value;}
                    get{return _Hlzscount;}
                }
                /// <summary>
                /// INT(11)
                /// </summary>
                public int? HLNeedExp
                {
                    set{ _Hlneedexp=value;}
                    get{return _Hlneedexp;}
                }
                /// <summary>
                /// INT(10)
                /// </summary>
                public int? HRId
                {
                    set{ _Hrid=value;}
                    get{return _Hrid;}
                }
                #endregion Model

    }
}
