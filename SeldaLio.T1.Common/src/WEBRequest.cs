/*
 * Reads a named value from the current HTTP request, taking the form first and then the query
 * string, either as a string or as an int with a default.
 */
using System.Web;

namespace SeldaLio.T1.Common
{
    /// <summary>
    /// 读取当前请求的表单和查询字符串
    /// </summary>
    public class WEBRequest
    {
        /// <summary>
        /// 取表单值，没有时取查询字符串值，都没有时返回""
        /// </summary>
        public static string GetString(string strName)
        {
            HttpRequest request = HttpContext.Current.Request;
            string value = request.Form[strName];
            // Only a missing form key falls back to the query string; an empty form value "" is
            // kept.
            if (value == null)
                value = request.QueryString[strName];
            return value ?? "";
        }

        /// <summary>
        /// 取整数值，没有或不是整数时返回defValue
        /// </summary>
        public static int GetInt(string strName, int defValue)
        {
            int value;
            // TryParse fails on "", so a missing value also yields defValue: "12" gives 12, and
            // "abc" gives defValue.
            if (int.TryParse(GetString(strName), out value))
                return value;
            return defValue;
        }
    }
}
