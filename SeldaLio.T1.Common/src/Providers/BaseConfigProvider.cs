/*
 * Deserializes BaseConfigInfo from the config file anew on every call, with no caching, so edits
 * show up at the next call.
 */
using System.IO;
using System.Xml.Serialization;
using SeldaLio.T1.Common.Component;

namespace SeldaLio.T1.Common.Providers
{
	/// <summary>
	/// 基础配置提供类，读取 /config/baseconfig.config
	/// </summary>
	public class BaseConfigProvider
	{
		public static BaseConfigInfo Instance()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(BaseConfigInfo));
			// FileShare.ReadWrite lets the read succeed while another process holds the file open
			// for writing.
			using (Stream s = new FileStream(Utils.GetMapPath("/config/baseconfig.config"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				return (BaseConfigInfo)serializer.Deserialize(s);
			}
		}
	}
}
