/*
 * Holds one row of game data as a plain mutable object with thirteen private fields. Each field
 * has a public property whose setter stores the value and whose getter returns it unchanged. No
 * property validates, converts or derives anything. Any range or length rule suggested by the
 * column-type summaries must therefore be kept by the code that fills or saves the object. AGId is
 * a non-nullable int. The other numeric columns use int?, so a missing value stays null instead of
 * turning into 0.
 */
using System;
namespace SeldaLio.T1.Model
{
	        /// <summary>
	        /// Serializable lets runtime formatters such as BinaryFormatter persist the object by
	        /// its private field names rather than its properties. Renaming or retyping a field
	        /// changes the serialized form and can stop earlier data from being read back.
	        /// </summary>
	        [Serializable]
    	        /// <summary>
	        /// TB_Append_Game:实体类(属性说明自动提取数据库字段的描述信息)
	        /// </summary>
	        public class TB_Append_Game
	        {
    
                #region Model
                /// <summary>
                /// This field is non-nullable, so a new instance reports AGId as 0 until a value is
                /// assigned, and an unset key cannot be told apart from a real 0.
                /// </summary>
                private int _Agid;
                private string _Agname;
                private string _Agdes;
                /// <summary>
                /// This is a string, not a bool. Whatever text is assigned is kept as is, and the
                /// CHAR(1) width in the summary is not enforced.
                /// </summary>
                private string _Ismustlevel;
                /// <summary>
                /// Nullable so that null (no value supplied) stays distinct from an explicit count
                /// of 0.
                /// </summary>
                private int? _Attackedcount;
                /// <summary>
                /// MinLevel and MaxLevel are stored independently and nothing here compares them,
                /// so a pair such as 10 and 5 is accepted as given.
                /// </summary>
                private int? _Minlevel;
                private int? _Maxlevel;
                private int? _Miid;
                /// <summary>
                /// This is held as text, so any string, including null, is accepted without
                /// interpretation.
                /// </summary>
                private string _Isopen;
                private string _Keyv;
                /// <summary>
                /// The text is stored whole and never parsed here, and the 1000-character width
                /// from the summary is not checked by the setter.
                /// </summary>
                private string _Flexdata;
                /// <summary>
                /// The class never increments or compares this value; it only carries whatever
                /// number the caller assigns.
                /// </summary>
                private int? _Version;
                private string _Classname;
                /// <summary>
                /// INT(11)
                /// </summary>
                public int AGId
                {
                    // Setters store the incoming value directly with no null, range or length
                    // check, and getters return it unchanged. Every property in this class follows
                    // the same pattern.
                    set{ _Agid=value;}
                    get{return _Agid;}
                }
                /// <summary>
                /// VARCHAR(50)
                /// </summary>
                public string AGName
                {
                    set{ _Agname=value;}
                    get{return _Agname;}
                }
                /// <summary>
                /// VARCHAR(50)
                /// </summary>
                public string AGDes
                {
                    set{ _Agdes=value;}
                    get{return _Agdes;}
                }
                /// <summary>
                /// CHAR(1)
                /// </summary>
                public string IsMustLevel
                {
                    set{ _Ismustlevel=value;}
                    get{return _Ismustlevel;}
                }
                /// <summary>
                /// INT(11)
                /// </summary>
                public int? AttackedCount
                {
                    set{ _Attackedcount=value;}
                    get{return _Attackedcount;}
                }
                /// <summary>
                /// INT(11)
                /// </summary>
                public int? MinLevel
                {
                    set{ _Minlevel=value;}
                    get{return _Minlevel;}
                }
                /// <summary>
                /// INT(11)
                /// </summary>
                public int? MaxLevel
                {
                    set{ _Maxlevel=value;}
                    get{return _Maxlevel;}
                }
                /// <summary>
                /// INT(11)
                /// </summary>
                public int? MIId
                {
                    set{ _Miid=value;}
                    get{return _Miid;}
                }
                /// <summary>
                /// VARCHAR(36)
                /// </summary>
                public string IsOpen
                {
                    set{ _Isopen=value;}
                    get{return _Isopen;}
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
                /// VARCHAR(1000)
                /// </summary>
                public string FlexData
                {
                    set{ _Flexdata=value;}
                    get{return _Flexdata;}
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
                /// VARCHAE(255)
                /// </summary>
                public string ClassName
                {
                    set{ _Classname=value;}
                    get{return _Classname;}
                }
                #endregion Model

    }
}
