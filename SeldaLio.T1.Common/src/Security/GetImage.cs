/*
 * Page that answers with a captcha picture: on init it builds a four-character letter-and-digit
 * code on a 60 by 17 image and writes it to the response as JPEG.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;

namespace SeldaLio.T1.Common.Security
{
	public class GetImage:Page
	{
		override protected void OnInit(EventArgs e)
		{
			base.OnInit(e);

			//创建 VerifyImage 对象，每次生成4位数字和字母和组合
			VerifyImage vi = new VerifyImage(4,false,60,17);
			//取得验证图片对象
			System.Drawing.Bitmap bmp = vi.Image;

			//设置图片的文件类型
			HttpContext.Current.Response.ContentType = "image/pjpeg";

			//显示图片
			bmp.Save(Response.OutputStream,ImageFormat.Jpeg);
		}
	}
}
