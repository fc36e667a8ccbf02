using System;
using System.Drawing;

namespace VALVOBEX.NorbeRix.Monitor.Utils
{
	/// <summary>
	/// Summary description for BitmapConvertor.
	/// </summary>
	public class BitmapConverter
	{
		/// <summary>
		/// Write each byte as 8 bits inverted int. XAML is very bad regarding this conversion.
		/// </summary>
		/// <param name="img"></param>
		/// <returns></returns>
		public static byte[] ConvertToByteArray(Bitmap img)
		{
			int size = img.Width*img.Height;
			// One bit per pixel, rounded up to whole bytes. For example, a 10x3 image has 30
			// pixels and needs 4 bytes.
			int byteSize = (size + 7)/8;

			byte[] data = new byte[byteSize];
			DateTime dt1 = DateTime.Now;
			int count = 0;	
			for(int y = 0; y < img.Height; ++y)
				{
					for(int x = 0; x < img.Width; ++x)
					{
						int index = count/8;
						// Bits fill each byte from the least significant end, in row-major pixel
						// order.
						int power = (int)Math.Pow(2,(count%8));
						// Only fully transparent pixels set their bit. Any nonzero alpha leaves it
						// clear.
						if (img.GetPixel(x,y).A == 0) // if transparent write zero
							data[index] += (byte)power;
						count++;
					}
				}

			TimeSpan a = dt1 - DateTime.Now;
			System.Diagnostics.Trace.WriteLine("Conversion time was:" + a.ToString());
			return data;
		}
	}
}
