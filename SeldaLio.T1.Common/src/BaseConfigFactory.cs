/*
 * Static accessors that hand out the base configuration object and its three database connection
 * strings, each read through BaseConfigProvider.Instance() at the moment of the call.
 */
namespace SeldaLio.T1.Common
{
    using SeldaLio.T1.Common.Component;

	/// <summary>
	/// 基础配置工厂类
	/// </summary>
	public class BaseConfigFactory 
	{
        public static BaseConfigInfo GetBaseConfig()
		{
            return SeldaLio.T1.Common.Providers.BaseConfigProvider.Instance();
        }
        /// <summary>
        /// Nothing is stored here; every read asks the provider again, so callers see whatever
        /// instance it returns at that time.
        /// </summary>
        public static string GetDBConnectString
        {
            get {
                return GetBaseConfig().Dbconnectstring;
            }
        }

        public static string GetDBConnectString_Adsclick
        {
            get
            {
                return GetBaseConfig().Dbconnectstring_Adsclick;
            }
        }

        public static string GetDBConnectString_NM_member
        {
            get
            {
                return GetBaseConfig().Dbconnectstring_NM_member;
            }
        }
	}
}
