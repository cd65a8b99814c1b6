/*
 * Generates a random verification code and renders it as a distorted bitmap. The constructor draws
 * the code through the Next helpers, which share one static cryptographic generator and buffer,
 * saves it in the session under VerifyCode, and then calls GenerateImage. GenerateImage paints
 * noise lines, colours each character separately and shifts pixels by a small wave; the caller
 * owns the resulting bitmap until Dispose releases it.
 */
using System;
using System.Web;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;

namespace SeldaLio.T1.Common.Security
{
	/// <summary>
	/// 验证码类
	/// </summary>
	public class VerifyImage
	{
		#region Properties
		private string text;
		private int width;
		private int height;
		private Bitmap image;
		public string Text
		{
			get{return text;}
		}
		public Bitmap Image
		{
			get{return image;}
		}

		public int Width
		{
			get{return width;}
		}

		public int Height
		{
			get{return height;}
		}
		/// <summary>
		/// 生成随机验证码
		/// </summary>
		/// <param name="len">验证码长度</param>
		/// <returns></returns>
		public static string CreateAuthStr(int len)
		{
			int number;
			System.Text.StringBuilder checkCode = new System.Text.StringBuilder();

			for(int i=0; i < len; i ++)
			{
				number = Next();

				// An even random number gives a digit from number % 10 and an odd one gives a
				// letter from number % 26: 42 gives '2', and 37 gives 'A' + 11, which is 'L'.
				if(number % 2 == 0)
				{
					checkCode.Append((char)('0' + (char)(number % 10)));
				}
				else
				{
					checkCode.Append((char)('A' + (char)(number % 26)));
				}
			}
			return checkCode.ToString();
		}

		/// <summary>
		/// 生成随机验证码
		/// </summary>
		/// <param name="len">验证码长度</param>
		/// <param name="OnlyNum">是否都为数字</param>
		/// <returns></returns>
		public static string CreateAuthStr(int len,bool OnlyNum)
		{
			if(!OnlyNum)
			{
				return CreateAuthStr(len);
			}
			else
			{
				int number;
				System.Text.StringBuilder checkCode = new System.Text.StringBuilder();

				for(int i=0; i < len; i ++)
				{
					number = Next();
						checkCode.Append((char)('0' + (char)(number % 10)));					
				}
				return checkCode.ToString();
			}
		
		}
		#endregion

		//字体数组
		private FontFamily[] fonts = { new FontFamily("Times New Roman") };


		#region Constructions
		public VerifyImage(int checkcodelength,bool checkcodetype,int width,int height)
		{
			// The code is generated and put in session before drawing, and width and height are
			// set first because GenerateImage reads them; a current HttpContext with a session is
			// required.
			this.text = CreateAuthStr(checkcodelength,checkcodetype);			
			System.Web.HttpContext.Current.Session.Add("VerifyCode",text);
            this.width=width;
			this.height=height;
            GenerateImage();
		}

		private VerifyImage(){Dispose(false);}

		#endregion

		#region Method IDisposable Members

		public void Dispose()
		{
			GC.SuppressFinalize(this);
			Dispose(true);
		}

		#endregion

		#region Method Helpers
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
				image.Dispose();
		}

		#region Version A
		static byte[] randb = new byte[4];
		static System.Security.Cryptography.RNGCryptoServiceProvider rand = new System.Security.Cryptography.RNGCryptoServiceProvider();

        /// <summary>
        /// 使用了强随机数生成器，返回一个非负随机数。
        /// </summary>
		public static int Next()
		{
			rand.GetBytes (randb);
			int value = BitConverter.ToInt32(randb,0);
			if (value < 0) value = -value;
			return value;
		}

        /// <summary>
        /// 使用了强随机数生成器，返回一个小于所指定最大值的非负随机数。
        /// </summary>
        /// <param name="max">随机数的上界。</param>
		public static int Next(int max)
		{
			rand.GetBytes (randb);
			int value = BitConverter.ToInt32(randb,0);
			// Taking the remainder by max + 1 makes max itself reachable, so the result lies in
			// 0..max; for example, Next(1) gives 0 or 1.
			value = value % (max+1);
			if (value < 0) value = -value;
			return value;
		}

        /// <summary>
        /// 使用了强随机数生成器，返回一个指定范围的非负随机数。
        /// </summary>
        /// <param name="min">返回的随机数的下界。</param>
        /// <param name="max">返回的随机数的上界。</param>
		public static int Next(int min, int max)
		{
			// The range is min..max inclusive, so Next(1,1) always gives 1.
			int value = Next(max-min) + min;
			return value;
		}
		#endregion

		private void GenerateImage()
		{
			//创建一个位图对象
            Bitmap image = new Bitmap(this.width, this.height, PixelFormat.Format32bppArgb);
			//从位图创建Graphics对象
			Graphics g = Graphics.FromImage(image);
			Rectangle r2 = new Rectangle(0, 0,width,height);	
			//设置抗锯齿
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.Clear(Color.White);
			//随机生成验证码字体大小
			int fontsize = Next(1) + 10;			
			//随机取得验证码字体
			FontFamily font = fonts[Next(fonts.Length - 1)];			
			//生成Font对象
			Font ff = new Font(font, fontsize, FontStyle.Bold);
			SizeF totalSize = new SizeF(0, 0);
			SizeF ImageSize = new SizeF(width, height);
			while ((fontsize > 20 && (totalSize = g.MeasureString(text, ff)).Width > ImageSize.Width) ||
				totalSize.Height > ImageSize.Height)
			{
				ff.Dispose();
				ff = new Font(font, fontsize = fontsize - 20);
			}
			//对象实例化
			System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(Next(180), Next(150), Next(200)));
			// Each noise line starts within 5 pixels of the left edge at a random height and ends
			// at a random point.
			for (int k = 0;k<3;k++)
			{
				System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(Next(100),Next(100),Next(100)),1);
				//绘制干扰线		
				g.DrawLine(pen,new PointF(0+ Next(5) ,0+ Next(height)),new PointF(0+Next(width),0+ Next(height)));
			}

			//随机变换验证码字体颜色
			for (int i = 0; i < text.Length; i++)
			{
				// The channels stay dark: red 20..70, green 20..120, blue 20..170.
				brush.Color = System.Drawing.Color.FromArgb(Next(50) + 20, Next(100) + 20, Next(150) + 20);
				// Characters sit 13 pixels apart from x = 2, so four characters start at 2, 15, 28
				// and 41 and fit the 60-pixel width; y is 0 or 1.
				PointF p = new PointF(2 + i * 13, 0 + Next(1));
				g.DrawString(text[i].ToString(), ff, brush, p);

			}
			//Create random Phase
			double distortionRadian = Next(1,1) * (Next(10) == 1 ? 1 : -1);						
			// Pixels are read from this copy so that values already moved in image are not moved
			// again.
			Bitmap backupImage = (Bitmap)image.Clone();						
			try
			{
				for (int y = 0; y < height; y++)
				{
					for (int x = 0; x < width; x++)
					{
						// With such large divisors the sine term stays under 0.05 while the cosine
						// term stays near 1; for example, at x = 0 with a phase of -1, pixel (0,5)
						// takes its colour from (0,4).
						int newX = (int)(x + (distortionRadian * Math.Sin(Math.PI * y / 1184)));
						int newY = (int)(y + (distortionRadian * Math.Cos(Math.PI * x / 1154)));
						// A source coordinate outside the image falls back to 0, not to the
						// nearest edge.
						if (newX < 0 || newX >= width) newX = 0;
						if (newY < 0 || newY >= height) newY = 0;
						image.SetPixel(x, y, backupImage.GetPixel(newX, newY));
					}
				}
			}
			finally
			{
				//释放位图资源
				if (backupImage != null)
					backupImage.Dispose();
			}
			// Subtracting 1 keeps the right and bottom border lines inside the bitmap.
			g.DrawRectangle(
				new System.Drawing.Pen(System.Drawing.Color.Silver),
				0,
				0,
				image.Width-1,
				image.Height-1);
			// The font, brush and graphics are released here, but the bitmap is kept and exposed
			// through Image.
			ff.Dispose();
			brush.Dispose();
			g.Dispose();
			this.image = image;
		}




		#endregion
	}
}
