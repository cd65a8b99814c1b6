/*
 * Holds one entry of scene content: its ID, a SceneId, the Coutent text, a NextID, the Event, Url
 * and KeyV strings, and Version and ClassName. The class is serializable and has no logic, so each
 * property only reads or writes its backing field.
 */
using System;
namespace SeldaLio.T1.Model
{
	/// <summary>
	/// 场景内容信息（包括：myavi/myhtm/mysel/mving/mzz/mzmv/mspec）
	/// </summary>
	[Serializable]
	public class TB_Scene_Sel_Info
	{
		public TB_Scene_Sel_Info()
		{}
		#region Model
		/// <summary>
		/// ID is the only non-nullable field, so it reads 0 until set, while SceneId, NextID and
		/// Version stay null when unassigned.
		/// </summary>
		private long _id;
		private long? _sceneid;
		private string _coutent;
		private long? _nextid;
		private string _event;
		private string _url;
		private string _keyv;
		private int? _version;
		private string _classname;
		public long ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public long? SceneId
		{
			set{ _sceneid=value;}
			get{return _sceneid;}
		}
		public string Coutent
		{
			set{ _coutent=value;}
			get{return _coutent;}
		}
		public long? NextID
		{
			set{ _nextid=value;}
			get{return _nextid;}
		}
		public string Event
		{
			set{ _event=value;}
			get{return _event;}
		}
		public string Url
		{
			set{ _url=value;}
			get{return _url;}
		}
		public string KeyV
		{
			set{ _keyv=value;}
			get{return _keyv;}
		}
		public int? Version
		{
			set{ _version=value;}
			get{return _version;}
		}
		public string ClassName
		{
			set{ _classname=value;}
			get{return _classname;}
		}
		#endregion Model

	}
}
