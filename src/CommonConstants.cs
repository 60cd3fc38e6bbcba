using System;

namespace JalnoTra.DigitalDocumentCreation
{
	/// <summary>
	/// Texts and conversions shared by the formats
	/// </summary>
	internal class CommonConstants
	{
		internal static readonly string strProductName = "JalnoTra Digital Document Creation";
		internal static readonly string CR = "\r";
		internal static readonly string LF = "\n";
		internal static readonly string nl = CR + LF;
		internal static readonly string strOutputFileError = "The output file could not be created.";

		/// <summary>
		/// Measures text by its advances, without the padding around a drawn string
		/// </summary>
		internal static System.Drawing.StringFormat Typographic()
		{
			System.Drawing.StringFormat format = new System.Drawing.StringFormat(System.Drawing.StringFormat.GenericTypographic);
			// GenericTypographic leaves trailing spaces out of a measurement; with this flag "a "
			// measures wider than "a".
			format.FormatFlags |= System.Drawing.StringFormatFlags.MeasureTrailingSpaces;
			return format;
		}

		/// <summary>
		/// Pixels (96 per inch) to points
		/// </summary>
		internal static float PixelsToPoints(float pixels)
		{
			// 96 pixels make 72 points, so 40 pixels are 30 points.
			return pixels * 72f / 96f;
		}
	}
}
