using System.Drawing;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	/// <summary>
	/// Figures of a font descriptor, in 1/1000 em; FontBBox holds llx as X, ury as Y, urx as Width and lly as Height
	/// </summary>
	internal sealed class PDFFontAttributes
	{
		/// <summary>
		/// Sum of PDFConstants flag picks. Each pick is zero or a distinct bit, so the sum equals
		/// their bitwise OR.
		/// </summary>
		internal int Flags;
		internal Rectangle FontBBox;
		internal double Ascent;
		internal double Descent;
		internal double CapHeight;
		internal double AvgWidth;
		internal double MaxWidth;
		internal double ItalicAngle;
		internal int StemV;
	}
}
