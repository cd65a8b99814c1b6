/*
 * Holds a resource's id, name, description, Vesion number and ClassName as a serializable object
 * whose properties only read and write backing fields.
 */
using System;
namespace SeldaLio.T1.Model
{
	/// <summary>
	/// 资源信息
	/// </summary>
	[Serializable]
	public class TB_Res
	{
		public TB_Res()
		{}
		#region Model
		/// <summary>
		/// Being a plain int, ResId reads 0 on a new instance, unlike the nullable Vesion, which
		/// reads null.
		/// </summary>
		private int _resid;
		private string _resname;
		private string _resdesc;
		private int? _vesion;
		private string _classname;
		public int ResId
		{
			set{ _resid=value;}
			get{return _resid;}
		}
		public string ResName
		{
			set{ _resname=value;}
			get{return _resname;}
		}
		public string ResDesc
		{
			set{ _resdesc=value;}
			get{return _resdesc;}
		}
		public int? Vesion
		{
			set{ _vesion=value;}
			get{return _vesion;}
		}
		public string ClassName
		{
			set{ _classname=value;}
			get{return _classname;}
		}
		#endregion Model

	}
}
