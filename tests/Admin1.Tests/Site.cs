using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Admin1.Tests
{
    /// <summary>
    /// HTTP to the started site (bash start.sh); the port comes from start.conf. Requests carry the
    /// Accept-Language header a browser sends; redirects are not followed.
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

        public static HttpResponseMessage Send(string path, HttpContent content = null, string cookie = null)
        {
            HttpRequestMessage request = new HttpRequestMessage(content == null ? HttpMethod.Get : HttpMethod.Post, Url + "/" + path) { Content = content };
            request.Headers.Add("Accept-Language", "zh-cn,zh;q=0.9");
            if (cookie != null) request.Headers.Add("Cookie", cookie);
            return client.SendAsync(request).Result;
        }

        public static string Body(HttpResponseMessage response)
        {
            string body = response.Content.ReadAsStringAsync().Result;
            if (!response.IsSuccessStatusCode)
            {
                int at = body.IndexOf("<h1>");
                throw new Exception((int)response.StatusCode + " " + (at < 0 ? body : body.Substring(at, Math.Min(body.Length - at, 400))));
            }
            return body;
        }

        public static string Get(string path)
        {
            return Body(Send(path));
        }

        /// <summary>Posts name/value pairs as a browser posts a plain form.</summary>
        public static string Post(string path, params string[] pairs)
        {
            return Body(Send(path, new FormUrlEncodedContent(Enumerable.Range(0, pairs.Length / 2)
                .ToDictionary(i => pairs[2 * i], i => pairs[2 * i + 1]))));
        }

        /// <summary>Posts a multipart form with a picture in fileField; an empty fileName sends an empty file input.</summary>
        public static string PostFile(string path, string fileField, string fileName, params string[] pairs)
        {
            MultipartFormDataContent content = new MultipartFormDataContent();
            for (int i = 0; i < pairs.Length; i += 2) content.Add(new StringContent(pairs[i + 1]), pairs[i]);
            ByteArrayContent file = new ByteArrayContent(fileName == "" ? new byte[0] : new byte[] { 0x89, 0x50, 0x4E, 0x47 });
            file.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = "\"" + fileField + "\"", FileName = "\"" + fileName + "\"" };
            file.Headers.ContentType = new MediaTypeHeaderValue(fileName == "" ? "application/octet-stream" : "image/png");
            content.Add(file);
            return Body(Send(path, content));
        }
    }
}
