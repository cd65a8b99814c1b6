/*
 * Fetches GetImage.aspx from the running site and expects a successful image/pjpeg response. Its
 * body must start with the JPEG start-of-image bytes FF D8, and its headers must set an ASP.NET
 * session cookie.
 */
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using TestSupport;
using Xunit;

namespace SeldaLio.T1.Common.Tests
{
    /// <summary>
    /// Runs against the started site (bash start.sh) through the shared tests/Site.cs.
    /// </summary>
    public class SiteTests
    {
        [Fact]
        public async Task GetImageSendsACaptchaJpegAndStartsASession()
        {
            using (HttpResponseMessage response = Site.Send("GetImage.aspx"))
            {
                response.EnsureSuccessStatusCode();
                byte[] body = await response.Content.ReadAsByteArrayAsync();
                Assert.Equal("image/pjpeg", response.Content.Headers.ContentType.ToString());
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, body.Take(2).ToArray());
                Assert.Contains("ASP.NET_SessionId", string.Join(",", response.Headers.GetValues("Set-Cookie")));
            }
        }
    }
}
