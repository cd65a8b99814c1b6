/*
 * Builds a JSON-like text from a list by reflecting over the public properties of T, writing each
 * item as an object of name/value pairs in which every value is a string in single quotes.
 */
using System;
using System.Data;
using System.Web;
using System.Reflection;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class CJson
{
    /// <summary>
    /// T needs a public parameterless constructor, because one instance is created per item only to
    /// read its property list, and every item in IL must be a T for GetValue to read it. An empty
    /// list yields {name:[]}, with jsonName left unquoted.
    /// </summary>
    public string ToJsonString<T>(string jsonName, System.Collections.IList IL)
    {
        StringBuilder Json = new StringBuilder();
        Json.Append("{" + jsonName + ":[");
        if (IL.Count > 0)
        {

            for (int i = 0; i < IL.Count; i++)
            {
                T obj = Activator.CreateInstance<T>();
                Type t = obj.GetType();
                PropertyInfo[] pi = t.GetProperties();
                Json.Append("{");
                for (int j = 0; j < pi.Length; j++)
                {

                    string str = "";
                    if (pi[j].GetValue(IL[i], null) != null)
                    {
                        // Single quotes become double quotes, line breaks are dropped and
                        // backslashes are doubled, so the value a'b is written as 'Name':'a"b'.
                        str = pi[j].GetValue(IL[i], null).ToString().Replace("'", "\"").Replace("\r", "").Replace("\n", "").Replace("\\","\\\\");
                    }
                    Json.Append("'" + pi[j].Name.ToString() + "':'" + str + "'");
                    if (j < pi.Length - 1)
                    {
                        Json.Append(",");
                    }
                }
                Json.Append("}");
                if (i < IL.Count - 1)
                {
                    Json.Append(",");
                }
            }

        }
        Json.Append("]}");
        return Json.ToString();

    }
}
