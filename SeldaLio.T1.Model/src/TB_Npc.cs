/*
 * Holds one row with an id, a name and three columns (KeyV, Version, ClassName) as a plain mutable
 * object. Its five private fields are each exposed by a property that assigns and returns the
 * value unchanged. No validation or derived data is involved, so every rule about these values
 * lives in the callers.
 */
using System;
namespace SeldaLio.T1.Model
{
	        /// <summary>
	        /// Runtime serialization that honours this attribute writes the private fields, so
	        /// their names are part of the saved form.
	        /// </summary>
	        [Serializable]
    	        /// <summary>
	        /// TB_Npc:实体类(属性说明自动提取数据库字段的描述信息)
	        /// </summary>
	        public class TB_Npc
	        {
    
                #region Model
                /// <summary>
                /// Non-nullable, so it reads 0 until assigned.
                /// </summary>
                private int _Npcid;
                private string _Npcname;
                /// <summary>
                /// The summary gives this a width of 30, while the other classes here list 20 for
                /// KeyV. The setter enforces neither.
                /// </summary>
                private string _Keyv;
                private int? _Version;
                private string _Classname;
                /// <summary>
                /// INT(11)
                /// </summary>
                public int NpcId
                {
                    // The setter stores and the getter returns the field with no checks; the other
                    // properties match this.
                    set{ _Npcid=value;}
                    get{return _Npcid;}
                }
                /// <summary>
                /// VARCHAR(50)
                /// </summary>
                public string NpcName
                {
                    set{ _Npcname=value;}
                    get{return _Npcname;}
                }
                /// <summary>
                /// VARCHAR(30)
                /// </summary>
                public string KeyV
                {
                    set{ _Keyv=value;}
                    get{return _Keyv;}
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
