/*
 * Holds one relation row that ties InstID and UserID to a parent given by ParentSortID,
 * ParentObjId and ParentInstID. It is a plain mutable object with six private fields behind
 * pass-through properties. Nothing here checks that a parent exists or that the ids agree. RLTID,
 * ParentSortID and ParentObjId are non-nullable and read 0 when unset, while the other three are
 * nullable.
 */
using System;

namespace SeldaLio.T1.Model
{
	        /// <summary>
	        /// Serializers that honour this attribute persist these private fields by name.
	        /// </summary>
	        [Serializable]
    	        /// <summary>
	        /// TB_Obj_Inst_Relation:实体类(属性说明自动提取数据库字段的描述信息)
	        /// </summary>
	        public class TB_Obj_Inst_Relation
	        {
    
                #region Model
                /// <summary>
                /// Non-nullable long, so a new instance reports 0.
                /// </summary>
                private long _Rltid;
                /// <summary>
                /// InstID is long? and UserID is int?, so each can be null while the parent fields
                /// are set.
                /// </summary>
                private long? _Instid;
                private int? _Userid;
                /// <summary>
                /// ParentSortID and ParentObjId are plain ints, so an unset parent reads as 0 and 0
                /// cannot be told from an explicit zero.
                /// </summary>
                private int _Parentsortid;
                private int _Parentobjid;
                /// <summary>
                /// Nullable long, unlike the two parent ints above, so this part of the parent
                /// reference can be null.
                /// </summary>
                private long? _Parentinstid;
                /// <summary>
                /// BIGINT(20)
                /// </summary>
                public long RLTID
                {
                    set{ _Rltid=value;}
                    get{return _Rltid;}
                }
                /// <summary>
                /// BIGINT(20)
                /// </summary>
                public long? InstID
                {
                    set{ _Instid=value;}
                    get{return _Instid;}
                }
                /// <summary>
                /// INT(11)
                /// </summary>
                public int? UserID
                {
                    set{ _Userid=value;}
                    get{return _Userid;}
                }
                /// <summary>
                /// INT(11)
                /// </summary>
                public int ParentSortID
                {
                    set{ _Parentsortid=value;}
                    get{return _Parentsortid;}
                }
                /// <summary>
                /// INT(11)
                /// </summary>
                public int ParentObjId
                {
                    set{ _Parentobjid=value;}
                    get{return _Parentobjid;}
                }
                /// <summary>
                /// BIGINT(20)
                /// </summary>
                public long? ParentInstID
                {
                    set{ _Parentinstid=value;}
                    get{return _Parentinstid;}
                }
                #endregion Model

    }
}
