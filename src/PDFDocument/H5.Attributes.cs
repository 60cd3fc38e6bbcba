using System;
using System.Drawing;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	internal partial class H5
	{
		/// <summary>
		/// The font descriptor's figures, in 1/1000 em, from the font's head, hhea, OS/2 and post tables;
		/// the flags from its text metrics
		/// </summary>
		private G5 GetPDFFontAttrib()
		{
			byte[] head = systemFont.ReadTable("head");
			byte[] hhea = systemFont.ReadTable("hhea");
			byte[] os2 = systemFont.ReadTable("OS/2");
			byte[] post = systemFont.ReadTable("post");
			double scale = 1000.0 / T1.UnitsPerEm(head);
			G5 attributes = new G5();
			attributes.Flags = GetFontFlags(systemFont.DocumentFont);
			attributes.FontBBox = new Rectangle((int)(T1.Int16(head, 36) * scale), (int)(T1.Int16(head, 42) * scale),
				(int)(T1.Int16(head, 40) * scale), (int)(T1.Int16(head, 38) * scale));
			attributes.Ascent = T1.Int16(hhea, 4) * scale;
			attributes.Descent = T1.Int16(hhea, 6) * scale;
			attributes.MaxWidth = T1.UInt16(hhea, 10) * scale;
			int weight = 400;
			attributes.CapHeight = attributes.Ascent;
			if (os2 != null)
			{
				attributes.AvgWidth = T1.Int16(os2, 2) * scale;
				weight = T1.UInt16(os2, 4);
				if (T1.UInt16(os2, 0) >= 2 && os2.Length >= 90)
				{
					attributes.CapHeight = T1.Int16(os2, 88) * scale;
				}
			}
			attributes.StemV = 50 + (int)Math.Pow(weight / 65.0, 2);
			if (post != null)
			{
				attributes.ItalicAngle = T1.Int16(post, 4) + T1.UInt16(post, 6) / 65536.0;
			}
			return attributes;
		}
	}
}
