/*
 * Describes one font as a simple PDF TrueType font with WinAnsi encoding. It holds the font's
 * resource index, the object numbers of its font dictionary and descriptor, its metrics, and a
 * 224-entry width table for codes 32 through 255. Create sets the object numbers and then calls
 * ReadMetrics with the font. GetPDFFontObject and GetPDFFontDescriptor turn these fields into
 * dictionary bodies, and the font object points to the descriptor by its object number.
 */
using System;
using System.Drawing;
using System.Text;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	using Graphics = System.Drawing.Graphics;

	internal partial class PDFSimpleFont 
	{
		private int fontIndex;
		private int fontObjectNumber;
		private int fontDescriptorObjectNumber;
		
		private int flags;
		private int ascent;
		private int descent;
		private int capHeight;
		private int avgWidth;
		private int maxWidth;
		private int stemV;
		private int italicAngle;
		private int reservedMetric;
		private int strikeoutSize;
		private int strikeoutPosition;
		private int underscoreSize;
		private int underscorePosition;

		private int[] charWidths;
		private Rectangle fontBBox;

		internal PDFSimpleFont(int index)
		{
			// One slot per character code from 32 to 255 inclusive (255 - 32 + 1 = 224); slot c
			// holds the width of code c + 32.
			charWidths = new int[224];
			fontIndex = index;
		}

		/// <summary>
		/// Measures each character on a screen device context with the typographic string format
		/// and converts the pixel width to points, truncated to an int. For example, c = 0 measures
		/// the space (code 32) and c = 223 measures code 255. The Graphics is disposed before the
		/// DC is released, because it was created from that DC.
		/// </summary>
		private void MeasureCharWidths(Font font)
		{
			IntPtr hdc;
			Graphics graphics;
			int c;
			char ch;
			hdc = SystemFont.GetDC(IntPtr.Zero);
			graphics = Graphics.FromHdc(hdc);
			for( c=0; c<224; c++)
			{
				ch = Convert.ToChar(c+32); 
				charWidths[c] = (int)CommonConstants.PixelsToPoints(graphics.MeasureString(ch.ToString(), font, int.MaxValue, CommonConstants.Typographic()).Width);
			}
			graphics.Dispose();
			graphics = null;
			SystemFont.ReleaseDC(IntPtr.Zero, hdc);
		}
		
		/// <summary>
		/// The object numbers are stored before ReadMetrics runs, so the returned font can
		/// immediately produce a dictionary that references its descriptor.
		/// </summary>
		internal static PDFSimpleFont Create(Font font, int index, int fontObjectNumber, int fontDescriptorObjectNumber)
		{
			PDFSimpleFont simpleFont = new PDFSimpleFont(index);
			simpleFont.fontObjectNumber = fontObjectNumber;
			simpleFont.fontDescriptorObjectNumber = fontDescriptorObjectNumber;
			simpleFont.ReadMetrics(font);
			return simpleFont;
		}


		internal string GetPDFFontObject(string baseFont)
		{
			string widths;
			int c;
			string font;
			widths="";
			for(c=0; c<224; c++)
			{
				widths = widths + charWidths[c].ToString() + " ";
			}
			// Trim drops the trailing space left by the loop, so the array holds exactly 224
			// space-separated numbers matching FirstChar 32 and LastChar 255.
			widths = widths.Trim();
			// The /FontDescriptor entry refers to fontDescriptorObjectNumber, so the text from
			// GetPDFFontDescriptor must be written as the object with that number.
			font = "/Type /Font" + CommonConstants.nl + "/Subtype /TrueType" + CommonConstants.nl + "/Name /F" + fontIndex.ToString() + CommonConstants.nl + "/BaseFont /" + baseFont + CommonConstants.nl + "/Encoding /WinAnsiEncoding" + CommonConstants.nl + "/FirstChar 32" + CommonConstants.nl + "/LastChar 255" + CommonConstants.nl + "/Widths [" + widths + "]" + CommonConstants.nl + "/FontDescriptor " + PDFConstants.ObjectReference(fontDescriptorObjectNumber);
			return font;

		}

		internal string GetPDFFontDescriptor(string baseFont)
		{
			string descriptor;
			descriptor = "/Type /FontDescriptor" + CommonConstants.nl + "/FontName /" + baseFont + CommonConstants.nl + "/Flags " + flags.ToString() + CommonConstants.nl
				+ "/FontBBox [" + fontBBox.Left + " " + fontBBox.Height + " " + fontBBox.Width + " " + fontBBox.Top + "]" + CommonConstants.nl
				+ "/Ascent " + ascent.ToString() + CommonConstants.nl + "/Descent " + descent.ToString() + CommonConstants.nl + "/CapHeight " + capHeight.ToString() + CommonConstants.nl
				+ "/AvgWidth " + avgWidth.ToString() + CommonConstants.nl + "/MaxWidth " + maxWidth.ToString() + CommonConstants.nl + "/StemV " + stemV.ToString() + CommonConstants.nl + "/ItalicAngle " + italicAngle.ToString();
			return descriptor;
		}


		internal int FontIndex
		{
			get
			{
				return fontIndex;
			}
		}

		internal int FontObjectNumber
		{
			get
			{
				return fontObjectNumber;
			}
		}

		internal int FontDescriptorObjectNumber
		{
			get
			{
				return fontDescriptorObjectNumber;
			}
		}

		internal int StrikeoutSize
		{
			get
			{
				return strikeoutSize;
			}
		}

		internal int StrikeoutPosition
		{
			get
			{
				return strikeoutPosition;
			}
		}

		internal int UnderscoreSize
		{
			get
			{
				return underscoreSize;
			}
		}

		internal int UnderscorePosition
		{
			get
			{
				return underscorePosition;
			}
		}

	}
}
