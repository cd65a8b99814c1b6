/*
 * Holds an ArmysId and CountryId pairing as a serializable object with no logic, where each
 * property only reads and writes its own backing field.
 */
using System;
namespace SeldaLio.T1.Model
{
	/// <summary>
	/// 军种和国家
	/// </summary>
	[Serializable]
	public class TB_Army_Country
	{
		public TB_Army_Country()
		{}
		#region Model
		/// <summary>
		/// Only this key is non-nullable, so a new instance reads 0 here until it is set, while the
		/// other fields start as null.
		/// </summary>
		private long _acid;
		private long? _armysid;
		private long? _countryid;
		private int? _version;
		private string _classname;
		public long ACId
		{
			set{ _acid=value;}
			get{return _acid;}
		}
		/// <summary>
		/// 军种
		/// </summary>
		public long? ArmysId
		{
			set{ _armysid=value;}
			get{return _armysid;}
		}
		/// <summary>
		/// 国家
		/// </summary>
		public long? CountryId
		{
			set{ _countryid=value;}
			get{return _countryid;}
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
