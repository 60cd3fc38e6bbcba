using System;
using System.Text;

namespace JalnoTra.DigitalDocumentCreation.Common
{
	internal sealed class Utils
	{
		internal static readonly string CRLF = CommonConstants.nl;

		/// <summary>
		/// The bytes as digits of the radix, two a byte for hexadecimal
		/// </summary>
		internal static string Convert(byte[] data, int radix)
		{
			StringBuilder text = new StringBuilder();
			// Width is the digit count of 255 in the radix: 2 for 16, 3 for 10, 8 for 2, so every
			// byte takes the same number of characters.
			int width = System.Convert.ToString(255, radix).Length;
			foreach (byte b in data)
			{
				// ToUpper gives hexadecimal digits as A to F.
				text.Append(System.Convert.ToString(b, radix).ToUpper().PadLeft(width, '0'));
			}
			return text.ToString();
		}
	}
}
