/*
 * Holds three database connection strings as plain settable properties, and the Serializable
 * attribute lets the runtime serialize the whole object.
 */
using System;

namespace SeldaLio.T1.Common.Component
{
	/// <summary>
	/// 基础配置信息实体类
	/// </summary>
	[Serializable]    
	public class BaseConfigInfo
	{
		public BaseConfigInfo()
		{}

		#region Model
        /// <summary>
        /// These field initialisers stay in place until a setter overwrites them, so an object
        /// built with the empty constructor already carries a main connection string template.
        /// </summary>
        private string m_dbconnectstring = "Data Source=;User ID=appadmin;Password=;Initial Catalog=;Pooling=true";
        private string m_dbconnectstring_adsclick = "";
        private string m_dbconnectstring_NM_member = "";

        public string Dbconnectstring
        {
            set { m_dbconnectstring = value; }
            get { return m_dbconnectstring; }
        }

        public string Dbconnectstring_Adsclick
        {
            set { m_dbconnectstring_adsclick = value; }
            get { return m_dbconnectstring_adsclick; }
        }

        public string Dbconnectstring_NM_member
        {
            set { m_dbconnectstring_NM_member = value; }
            get { return m_dbconnectstring_NM_member; }
        }
        #endregion Model

	}
}
