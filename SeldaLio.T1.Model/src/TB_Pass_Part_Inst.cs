/*
 * Carries a set of identifiers, a PPIState string, a Versioin number and a ClassName as a
 * serializable object. Each property only reads or writes its backing field, and no value is
 * checked.
 */
using System;
namespace SeldaLio.T1.Model
{
	/// <summary>
	/// 战斗者实例信息
	/// </summary>
	[Serializable]
	public class TB_Pass_Part_Inst
	{
		public TB_Pass_Part_Inst()
		{}
		#region Model
		/// <summary>
		/// Only this key is non-nullable, so it reads 0 until assigned, while PIId, PPId and
		/// Versioin stay null.
		/// </summary>
		private long _ppiid;
		private long? _piid;
		private int? _ppid;
		private string _ppistate;
		private int? _versioin;
		private string _classname;
		public long PPIId
		{
			set{ _ppiid=value;}
			get{return _ppiid;}
		}
		public long? PIId
		{
			set{ _piid=value;}
			get{return _piid;}
		}
		public int? PPId
		{
			set{ _ppid=value;}
			get{return _ppid;}
		}
		public string PPIState
		{
			set{ _ppistate=value;}
			get{return _ppistate;}
		}
		public int? Versioin
		{
			set{ _versioin=value;}
			get{return _versioin;}
		}
		public string ClassName
		{
			set{ _classname=value;}
			get{return _classname;}
		}
		#endregion Model

	}
}
