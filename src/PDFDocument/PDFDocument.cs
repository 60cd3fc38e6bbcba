/*
 * Declares internal value types for PDF output: PathPoints holds five coordinate pairs as doubles,
 * FontDescriptor groups a font's name, charset, bounding box and size metrics, and
 * PDFEncryptionLevel selects an RC4 key length.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D; 
using System.Drawing.Text;
using System.Drawing.Printing;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	internal struct PathPoints
	{
		public Double X1,Y1;
		public Double X2,Y2;
		public Double X3,Y3;
		public Double X4,Y4;
		public Double X5,Y5;
	}
	internal struct FontDescriptor
	{
		public string FontName;
	    public byte Charset;
		public string Flags;
		/// <summary>
		/// Stored as floats, unlike the integer and short metrics around it.
		/// </summary>
		public RectangleF FontBBox;
		public int Ascent;
		public int Descent;
		public int CapHeight;
		public int AvgWidth;
		public int MaxWidth;
		public int StemV;
	    public int ItalicAngle;
		public short UnderlineSize;
		public short UnderlinePosition;
		public short StrikeoutSize;
		public short StrikeoutPosition;
	}

	public enum PDFEncryptionLevel
	{
		/// <summary>
		/// RC4 (40-bit)
		/// </summary>
		el40bit,
		/// <summary>
		/// RC4 (128-bit)
		/// </summary>
		el128bit
	}
}
