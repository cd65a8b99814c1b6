using System;
using System.IO;
using System.Linq;
using System.Net;
using Xunit;

namespace SeldaLio.T1.Common.Tests
{
    /// <summary>
    /// Runs against the started site (bash start.sh); the port comes from start.conf.
    /// </summary>
    public class SiteTests
    {
        static string Site()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "start.conf")))
                dir = dir.Parent;
            string port = File.ReadAllLines(Path.Combine(dir.FullName, "start.conf")).First(l => l.StartsWith("PORT=")).Substring(5).Trim();
            return "http://127.0.0.1:" + port;
        }

        [Fact]
        public void GetImageSendsACaptchaJpegAndStartsASession()
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Site() + "/GetImage.aspx");
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (MemoryStream body = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(body);
                Assert.Equal("image/pjpeg", response.ContentType);
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, body.ToArray().Take(2).ToArray());
                Assert.Contains("ASP.NET_SessionId", response.Headers["Set-Cookie"]);
            }
        }
    }
}
