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
			charWidths = new int[224];
			fontIndex = index;
		}

		private void MeasureCharWidths(Font font)
		{
			IntPtr hdc;
			Graphics hGraph;
			int c;
			char ch;
			hdc = SystemFont.GetDC(IntPtr.Zero);
			hGraph = Graphics.FromHdc(hdc);
			for( c=0; c<224; c++)
			{
				ch = Convert.ToChar(c+32); 
				charWidths[c] = (int)CommonConstants.PixelsToPoints(hGraph.MeasureString(ch.ToString(), font, int.MaxValue, CommonConstants.Typographic()).Width);
			}
			hGraph.Dispose();
			hGraph = null;
			SystemFont.ReleaseDC(IntPtr.Zero, hdc);
		}
		
		internal static PDFSimpleFont Create(Font font, int index, int fontObjectNumber, int fontDescriptorObjectNumber)
		{
			PDFSimpleFont c = new PDFSimpleFont(index);
			c.fontObjectNumber = fontObjectNumber;
			c.fontDescriptorObjectNumber = fontDescriptorObjectNumber;
			c.ReadMetrics(font);
			return c;
		}


		internal string GetPDFFontObject(string baseFont)
		{
			string s;
			int c;
			string s1;
			s="";
			for(c=0; c<224; c++)
			{
				s = s + charWidths[c].ToString() + " ";
			}
			s = s.Trim();
			s1 = "/Type /Font" + CommonConstants.nl + "/Subtype /TrueType" + CommonConstants.nl + "/Name /F" + fontIndex.ToString() + CommonConstants.nl + "/BaseFont /" + baseFont + CommonConstants.nl + "/Encoding /WinAnsiEncoding" + CommonConstants.nl + "/FirstChar 32" + CommonConstants.nl + "/LastChar 255" + CommonConstants.nl + "/Widths [" + s + "]" + CommonConstants.nl + "/FontDescriptor " + PDFConstants.ObjectReference(fontDescriptorObjectNumber);
			return s1;

		}

		internal string GetPDFFontDescriptor(string baseFont)
		{
			string s;
			s = "/Type /FontDescriptor" + CommonConstants.nl + "/FontName /" + baseFont + CommonConstants.nl + "/Flags " + flags.ToString() + CommonConstants.nl
				+ "/FontBBox [" + fontBBox.Left + " " + fontBBox.Height + " " + fontBBox.Width + " " + fontBBox.Top + "]" + CommonConstants.nl
				+ "/Ascent " + ascent.ToString() + CommonConstants.nl + "/Descent " + descent.ToString() + CommonConstants.nl + "/CapHeight " + capHeight.ToString() + CommonConstants.nl
				+ "/AvgWidth " + avgWidth.ToString() + CommonConstants.nl + "/MaxWidth " + maxWidth.ToString() + CommonConstants.nl + "/StemV " + stemV.ToString() + CommonConstants.nl + "/ItalicAngle " + italicAngle.ToString();
			return s;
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
