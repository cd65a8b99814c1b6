/*
 * Converts strings to and from Base64 through the system default encoding, so text only
 * round-trips between machines that share the same default code page.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Security.Cryptography;
using System.Text;

namespace SeldaLio.T1.Common.Security 
{
	/// <summary>
	/// Base64编码和解码类 
	/// </summary>
	public class Base64 
	{
		public static string Encode(string decryptString)
		{
			string result = "";
			// Null or empty input returns an empty string; for example, abc encodes to YWJj.
			if (decryptString != null && decryptString != "")
			{
				// Encode result
				result = Convert.ToBase64String(Encoding.Default.GetBytes (decryptString));
			}
			return result;
		}


		public static string Decode(string decryptString)
		{
			string result = "";
			if (decryptString != null && decryptString != "")
			{
				// Decode result
				result = Encoding.Default.GetString (Convert.FromBase64String (decryptString));

			}
			return result;
		}


	}
}
