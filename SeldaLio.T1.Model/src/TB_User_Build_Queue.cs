/*
 * Serializable data object of six properties, each a direct pass-through to one private field.
 */
using System;
namespace SeldaLio.T1.Model
{
	/// <summary>
	///实体类TB_User_Build_Queue
	/// </summary>
	[Serializable]
    public class TB_User_Build_Queue
	{
		#region Model
		private long _queueId;
		public long QueueID
		{
			get{return _queueId;}
			set{_queueId=value;}
		}
		private Nullable<long> _cityId;
		public Nullable<long> CityID
		{
			get{return _cityId;}
			set{_cityId=value;}
		}
		/// <summary>
		/// QueueType is free text; the setter accepts any string or null.
		/// </summary>
		private string _queueType;
		public string QueueType
		{
			get{return _queueType;}
			set{_queueType=value;}
		}
		/// <summary>
		/// LastUsedTime is stored as given with its DateTime Kind untouched, and it stays null
		/// until assigned.
		/// </summary>
		private Nullable<DateTime> _lastUsedTime;
		public Nullable<DateTime> LastUsedTime
		{
			get{return _lastUsedTime;}
			set{_lastUsedTime=value;}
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
