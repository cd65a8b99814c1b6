using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Admin2.Tests
{
    /// <summary>
    /// HTTP to the started site (bash start.sh); the port comes from start.conf. Fields go as a
    /// browser posts them: name/value pairs in order, a name repeated for each row of a list.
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

        private static string Send(string path, HttpContent content)
        {
            HttpRequestMessage request = new HttpRequestMessage(content == null ? HttpMethod.Get : HttpMethod.Post, Url + "/" + path) { Content = content };
            request.Headers.Add("Accept-Language", "zh-cn,zh;q=0.9");
            HttpResponseMessage response = client.SendAsync(request).Result;
            string body = response.Content.ReadAsStringAsync().Result;
            if (!response.IsSuccessStatusCode) throw new Exception((int)response.StatusCode + " " + body.Substring(0, Math.Min(body.Length, 2000)));
            return body;
        }

        public static string Get(string path)
        {
            return Send(path, null);
        }

        private static IEnumerable<KeyValuePair<string, string>> Pairs(string[] pairs)
        {
            for (int i = 0; i < pairs.Length; i += 2) yield return new KeyValuePair<string, string>(pairs[i], pairs[i + 1]);
        }

        /// <summary>Posts a plain form.</summary>
        public static string Post(string path, params string[] pairs)
        {
            return Send(path, new FormUrlEncodedContent(Pairs(pairs)));
        }

        /// <summary>
        /// Posts a multipart form. A field named "@name" is a file input: its value is the file
        /// name, and an empty name sends the empty input a browser sends when no file is chosen.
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
                ByteArrayContent file = new ByteArrayContent(pair.Value == "" ? new byte[0] : new byte[] { 0x89, 0x50, 0x4E, 0x47 });
                file.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = "\"" + pair.Key.Substring(1) + "\"", FileName = "\"" + pair.Value + "\"" };
                file.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                content.Add(file);
            }
            return Send(path, content);
        }
    }
}
