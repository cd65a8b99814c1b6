/*
 * Serializable data object of fifteen properties, each reading and writing one private field
 * without checks. SIId is a non-nullable long, and NpcdId, TaskID and Version are nullable
 * numbers. The other eleven members are strings that accept any text or null.
 */
using System;
namespace SeldaLio.T1.Model
{
	/// <summary>
	///实体类TB_Scene_Info
	/// </summary>
	[Serializable]
    public class TB_Scene_Info
	{
		#region Model
        private long _siId;
		public long SIId
		{
			get{return _siId;}
			set{_siId=value;}
		}
        private Nullable<int> _npcdId;
		public Nullable<int> NpcdId
		{
			get{return _npcdId;}
			set{_npcdId=value;}
		}
		private string _type;
		public string Type
		{
			get{return _type;}
			set{_type=value;}
		}
		private string _startSay;
		public string StartSay
		{
			get{return _startSay;}
			set{_startSay=value;}
		}
		private string _template;
		public string Template
		{
			get{return _template;}
			set{_template=value;}
		}
		private string _sayType;
		public string SayType
		{
			get{return _sayType;}
			set{_sayType=value;}
		}
        /// <summary>
        /// TaskID is a Nullable&lt;long&gt;, so it can hold values beyond the int range as well as
        /// null.
        /// </summary>
        private Nullable<long> _taskId;
		public Nullable<long> TaskID
		{
			get{return _taskId;}
			set{_taskId=value;}
		}
		/// <summary>
		/// VidioUrl and PicUrl are plain strings; nothing here checks that they form valid URIs.
		/// </summary>
		private string _vidioUrl;
		public string VidioUrl
		{
			get{return _vidioUrl;}
			set{_vidioUrl=value;}
		}
		private string _picUrl;
		public string PicUrl
		{
			get{return _picUrl;}
			set{_picUrl=value;}
		}
		private string _remark;
		public string Remark
		{
			get{return _remark;}
			set{_remark=value;}
		}
		/// <summary>
		/// The property keeps the lowercase name coutent, and under serialization the field name
		/// _coutent is what gets stored.
		/// </summary>
		private string _coutent;
		public string coutent
		{
			get{return _coutent;}
			set{_coutent=value;}
		}
		private string _des;
		public string Des
		{
			get{return _des;}
			set{_des=value;}
		}
		private string _keyV;
		public string KeyV
		{
			get{return _keyV;}
			set{_keyV=value;}
		}
		private Nullable<int> _version;
		public Nullable<int> Version
		{
			get{return _version;}
			set{_version=value;}
		}
		private string _className;
		public string ClassName
		{
			get{return _className;}
			set{_className=value;}
		}
		#endregion Model

	}
}
