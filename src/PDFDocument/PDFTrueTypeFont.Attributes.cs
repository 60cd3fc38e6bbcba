/*
 * Reads a TrueType font's descriptor figures straight from its tables, scaling font units to
 * thousandths of an em, while GetFontFlags supplies the flags. Without an OS/2 table the weight
 * stays 400, AvgWidth stays 0 and CapHeight stays the ascent. Without a post table the italic
 * angle stays 0.
 */
using System;
using System.Drawing;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	internal partial class PDFTrueTypeFont
	{
		/// <summary>
		/// The font descriptor's figures, in 1/1000 em, from the font's head, hhea, OS/2 and post tables;
		/// the flags from its text metrics
		/// </summary>
		private PDFFontAttributes GetPDFFontAttrib()
		{
			byte[] head = systemFont.ReadTable("head");
			byte[] hhea = systemFont.ReadTable("hhea");
			byte[] os2 = systemFont.ReadTable("OS/2");
			byte[] post = systemFont.ReadTable("post");
			// A font of 2048 units per em gives a scale of about 0.488, so an xMin of -1000
			// becomes -488.
			double scale = 1000.0 / SystemFont.UnitsPerEm(head);
			PDFFontAttributes attributes = new PDFFontAttributes();
			attributes.Flags = GetFontFlags(systemFont.DocumentFont);
			// The head table holds xMin, yMin, xMax and yMax at offsets 36, 38, 40 and 42. They
			// are placed as llx, ury, urx and lly, as PDFFontAttributes expects.
			attributes.FontBBox = new Rectangle((int)(SystemFont.Int16(head, 36) * scale), (int)(SystemFont.Int16(head, 42) * scale),
				(int)(SystemFont.Int16(head, 40) * scale), (int)(SystemFont.Int16(head, 38) * scale));
			attributes.Ascent = SystemFont.Int16(hhea, 4) * scale;
			attributes.Descent = SystemFont.Int16(hhea, 6) * scale;
			attributes.MaxWidth = SystemFont.UInt16(hhea, 10) * scale;
			int weight = 400;
			attributes.CapHeight = attributes.Ascent;
			if (os2 != null)
			{
				attributes.AvgWidth = SystemFont.Int16(os2, 2) * scale;
				weight = SystemFont.UInt16(os2, 4);
				if (SystemFont.UInt16(os2, 0) >= 2 && os2.Length >= 90)
				{
					attributes.CapHeight = SystemFont.Int16(os2, 88) * scale;
				}
			}
			attributes.StemV = 50 + (int)Math.Pow(weight / 65.0, 2);
			if (post != null)
			{
				// italicAngle is a 16.16 fixed number: the bytes FFF3 8000 give -13 + 0.5 = -12.5.
				attributes.ItalicAngle = SystemFont.Int16(post, 4) + SystemFont.UInt16(post, 6) / 65536.0;
			}
			return attributes;
		}
	}
}
