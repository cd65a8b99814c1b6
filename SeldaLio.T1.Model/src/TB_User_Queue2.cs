/*
 * Serializable data object holding a single int, UserId, which reads as 0 until set.
 */
using System;
namespace SeldaLio.T1.Model
{
	/// <summary>
	///实体类TB_User_Queue2
	/// </summary>
	[Serializable]
    public class TB_User_Queue2
	{
		#region Model
		private int _userId;
		public int UserId
		{
			get{return _userId;}
			set{_userId=value;}
		}
		#endregion Model

	}
}
