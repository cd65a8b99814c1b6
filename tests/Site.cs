using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;

namespace TestSupport
{
    /// <summary>
    /// HTTP to the started site (bash start.sh); the port comes from start.conf. Shared by the test
    /// projects that link it (&lt;Compile Include="../Site.cs" Link="Site.cs" /&gt;). Requests carry the
    /// Accept-Language header a browser sends; redirects are not followed. Fields go as a browser posts
    /// them: name/value pairs in order, a name repeated for each row of a list.
    /// </summary>
    public static class Site
    {
        public static readonly string Root = FindRoot();
        public static readonly string Url = "http://127.0.0.1:" + File.ReadAllLines(Path.Combine(Root, "start.conf"))
            .First(l => l.StartsWith("PORT=")).Substring(5).Trim();
        private static readonly HttpClient client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, UseCookies = false });

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "start.conf"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        /// <summary>Gets path, or posts content to it when content is given; cookie, when given, is sent as the Cookie header.</summary>
        public static HttpResponseMessage Send(string path, HttpContent content = null, string cookie = null)
        {
            HttpRequestMessage request = new HttpRequestMessage(content == null ? HttpMethod.Get : HttpMethod.Post, Url + "/" + path) { Content = content };
            request.Headers.Add("Accept-Language", "zh-CN,zh;q=0.9");
            if (cookie != null) request.Headers.Add("Cookie", cookie);
            return client.SendAsync(request).Result;
        }

        /// <summary>The body of a successful response; any other status throws with the status and the start of the error page.</summary>
        public static string Body(HttpResponseMessage response)
        {
            string body = response.Content.ReadAsStringAsync().Result;
            if (!response.IsSuccessStatusCode)
            {
                int at = Math.Max(0, body.IndexOf("<h1>"));
                throw new Exception((int)response.StatusCode + " " + body.Substring(at, Math.Min(body.Length - at, 2000)));
            }
            return body;
        }

        public static string Get(string path)
        {
            return Body(Send(path));
        }

        private static IEnumerable<KeyValuePair<string, string>> Pairs(string[] pairs)
        {
            for (int i = 0; i < pairs.Length; i += 2) yield return new KeyValuePair<string, string>(pairs[i], pairs[i + 1]);
        }

        /// <summary>Posts a plain form.</summary>
        public static string Post(string path, params string[] pairs)
        {
            return Body(Send(path, new FormUrlEncodedContent(Pairs(pairs))));
        }

        /// <summary>
        /// Posts a multipart form. A field named "@name" is a file input: its value is the file name
        /// (a small picture is sent), and an empty name sends the empty input a browser sends when no
        /// file is chosen.
        /// </summary>
        public static string PostMultipart(string path, params string[] pairs)
        {
            MultipartFormDataContent content = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> pair in Pairs(pairs))
            {
                if (!pair.Key.StartsWith("@"))
                {
                    content.Add(new StringContent(pair.Value), "\"" + pair.Key + "\"");
                    continue;
                }
                bool chosen = pair.Value != "";
                ByteArrayContent file = new ByteArrayContent(chosen ? new byte[] { 0x89, 0x50, 0x4E, 0x47 } : new byte[0]);
                file.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = "\"" + pair.Key.Substring(1) + "\"", FileName = "\"" + pair.Value + "\"" };
                file.Headers.ContentType = new MediaTypeHeaderValue(chosen ? "image/png" : "application/octet-stream");
                content.Add(file);
            }
            return Body(Send(path, content));
        }
    }
}
