/*
 * Serializable data object of five properties, each a direct pass-through to one private field.
 */
using System;
namespace SeldaLio.T1.Model
{
	/// <summary>
	///实体类TB_Science_Tribe
	/// </summary>
	[Serializable]
    public class TB_Science_Tribe
	{
		#region Model
        private int _id;
		public int ID
		{
			get{return _id;}
			set{_id=value;}
		}
        private Nullable<int> _countryId;
		public Nullable<int> CountryId
		{
			get{return _countryId;}
			set{_countryId=value;}
		}
		private int _scienceTypeId;
        public int ScienceTypeID
		{
			get{return _scienceTypeId;}
			set{_scienceTypeId=value;}
		}
        /// <summary>
        /// The field _version is exposed through the property named Vesion, so code reading this
        /// type must use that property name.
        /// </summary>
        private Nullable<int> _version;
		public Nullable<int> Vesion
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
