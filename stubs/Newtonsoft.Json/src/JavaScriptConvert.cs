// Stand-in for the old Newtonsoft.Json (Json.NET 1.x-3.x) class Newtonsoft.Json.JavaScriptConvert: written
// from this project's callers (SeldaLio.T1.Sockets.Common Message, SeldaLio.T1.Controller controllers); hands on to Newtonsoft.Json 13's JsonConvert.
namespace Newtonsoft.Json
{
    /// <summary>The old name of JsonConvert.SerializeObject.</summary>
    public static class JavaScriptConvert
    {
        public static string SerializeObject(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
