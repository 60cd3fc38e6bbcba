using System.Globalization;

namespace JalnoTra.DigitalDocumentCreation
{
	/// <summary>
	/// The system's ANSI code page and character sets
	/// </summary>
	internal sealed class CodePages
	{
		internal static int DefaultANSICodePage
		{
			get { return CultureInfo.CurrentCulture.TextInfo.ANSICodePage; }
		}

		/// <summary>
		/// Whether text in a font of this GDI character set is written in the ANSI code page
		/// </summary>
		internal static bool IsCharsetANSI(byte gdiCharSet)
		{
			// DEFAULT_CHARSET counts as ANSI only when the current culture's ANSI code page is
			// 1252.
			return gdiCharSet == (byte)FontCharset.ANSI_CHARSET
				|| (gdiCharSet == (byte)FontCharset.DEFAULT_CHARSET && DefaultANSICodePage == 1252);
		}
	}
}
