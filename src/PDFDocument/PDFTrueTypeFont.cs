using System;
using System.Collections;
using System.Drawing;
using System.Text;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	internal partial class PDFTrueTypeFont
	{
		private JalnoTra.DigitalDocumentCreation.SystemFont systemFont;
		private int fontObjectNumber;
		private int fontIndex;
		private bool isCharsetAnsi;
		private ArrayList usedGlyphs;

		public JalnoTra.DigitalDocumentCreation.SystemFont SysFont
		{
			get
			{
				return systemFont;
			}
		}

		public int FontObjectNumber
		{
			get
			{
				return fontObjectNumber;
			}
		}

		public int FontIndex
		{
			get
			{
				return fontIndex;
			}
		}

		public bool IsCharsetANSI
		{
			get
			{
				return isCharsetAnsi;
			}
			set
			{
				isCharsetAnsi = value;
			}
		}

		public PDFTrueTypeFont(ref SystemFont f, int index, int objectNumber)
		{
			systemFont = f;
			fontObjectNumber = objectNumber;
			fontIndex = index;
			isCharsetAnsi = CodePages.IsCharsetANSI(f.DocumentFont.GdiCharSet);
			usedGlyphs = new ArrayList();
		}
  
		public double GetPDFCharSpacing(string text, int fontSize, double textWidth)
		{
			double d = 0.0;
			if (text.Length == 0 | !systemFont.IsTrueTypeFont) return d;
			char[] c = text.ToCharArray();
			int i;
			double h1 = 0.0;
			int l = c.Length;
			for(i=0; i<=l-1;i++)
			{
				int h = systemFont.CMap.GetGlyphIndex(c[i]);
				if (h != -1) h1 = h1 + systemFont.Hmtx.GetGlyphWidth(h);
			}
			h1 = h1 * fontSize / 1000.0;
			d = (textWidth - h1) / text.Length;
			return d;
		}

		private int GetFontFlags(Font font)
		{
			Font font1 = new Font(font.Name, 1000f, font.Style, GraphicsUnit.Point, font.GdiCharSet, font.GdiVerticalFont);
			IntPtr hdc = SystemFont.GetDC(IntPtr.Zero);
			IntPtr hFont1 = font1.ToHfont();
			IntPtr hFont = SystemFont.SelectObject(hdc, hFont1);
			int mapMode = SystemFont.GetMapMode(hdc);
			int f=0;
		  
			try
			{
				SystemFont.SetMapMode(hdc, 1);
				SystemFont.TEXTMETRIC textMetric;
				textMetric = default(SystemFont.TEXTMETRIC);
			
				SystemFont.GetTextMetrics(hdc, ref textMetric);
				f = PDFConstants.FixedPitchFlag[Convert.ToByte((textMetric.tmPitchAndFamily & PDFConstants.TMPF_FIXED_PITCH) == 0)] 
					+ PDFConstants.SerifFlag[Convert.ToByte((textMetric.tmPitchAndFamily & PDFConstants.FF_ROMAN) != 0)] 
					+ PDFConstants.SymbolicFlag[Convert.ToByte(textMetric.tmCharSet == (byte)FontCharset.SYMBOL_CHARSET)] 
					+ PDFConstants.ScriptFlag[Convert.ToByte((textMetric.tmPitchAndFamily & PDFConstants.FF_SCRIPT) != 0)] 
					+ PDFConstants.NonsymbolicFlag[Convert.ToByte(textMetric.tmCharSet != (byte)FontCharset.SYMBOL_CHARSET)] 
					+ PDFConstants.ItalicFlag[Convert.ToByte(textMetric.tmItalic != 0)];
			}
			finally
			{
				SystemFont.SetMapMode(hdc, mapMode);
				SystemFont.SelectObject(hdc, hFont);
				SystemFont.DeleteObject(hFont1);
				SystemFont.ReleaseDC(IntPtr.Zero, hdc);
				font1.Dispose();
			}
			return f;
		}
  
		public string GetFontWidths()
		{
			string text = "";

			if (isCharsetAnsi)
			{
				for (int i = 32; i <= 255; i++)
				{
					int num1 = systemFont.CMap.GetGlyphIndex((char)i);
					int num2 = systemFont.Hmtx.GetGlyphWidth(num1);
					text = text + " " + num2.ToString();
				}
			}
			else
			{
				usedGlyphs.Sort();
				int num = usedGlyphs.Count;
				for (int i = 0; i <= num - 1; i++)
				{
					int num1;
					num1 = systemFont.Hmtx.GetGlyphWidth((int)usedGlyphs[i]);
					text = text + usedGlyphs[i].ToString() + " " + usedGlyphs[i].ToString() + " " + num1.ToString() + " ";
				}
			}
			return text;
		}
  
		public string GetPDFText(string text)
		{
			if (!systemFont.IsTrueTypeFont)
			{
				return text;
			}
			if (isCharsetAnsi)
			{
				return "";
			}
			char[] chrArray = text.ToCharArray();
			string str = "";
			int length = chrArray.Length;
			for (int i = 0; i <= length - 1; i++)
			{
				int glyphIndex = systemFont.CMap.GetGlyphIndex(chrArray[i]);
				if (glyphIndex != -1)
				{
					str = str + Convert.ToString(glyphIndex, 16).PadLeft(4, '0');
					int num2 = usedGlyphs.IndexOf(glyphIndex);
					if (num2 == -1)
					{
						usedGlyphs.Add(glyphIndex);
					}
				}
			}
			return string.Concat("<", str, ">");
		}
  
		public string GetPDFFontObject(int fontNumber, string baseFont)
		{
			string pDF = "/Type /Font" + CommonConstants.nl + "/Subtype /TrueType" + CommonConstants.nl + "/Name /F" + fontNumber.ToString() + CommonConstants.nl + "/BaseFont /" + baseFont + CommonConstants.nl + "/Encoding /WinAnsiEncoding" + CommonConstants.nl + "/FirstChar 32" + CommonConstants.nl + "/LastChar 255" + CommonConstants.nl + "/Widths [" + GetFontWidths() + "]" + CommonConstants.nl;
			if (!isCharsetAnsi)
			{
			pDF = "/Type /Font" + CommonConstants.nl + "/Subtype /Type0" + CommonConstants.nl + "/Name /F" + fontNumber.ToString() + CommonConstants.nl + "/BaseFont /ABCDEF+" + baseFont + CommonConstants.nl + "/Encoding /Identity-H" + CommonConstants.nl;
			}
			return pDF;
		}
  
		public string GetPDFFontDescriptor(string baseFont)
		{
			PDFFontAttributes attributesPDFFontDescriptor = GetPDFFontAttrib();
			string fontName = "";
			if (!isCharsetAnsi)
			{
				fontName = "ABCDEF+";
			}
			return string.Concat("/Type /FontDescriptor", CommonConstants.nl, "/FontName /", fontName, baseFont, CommonConstants.nl, "/Flags ", attributesPDFFontDescriptor.Flags, CommonConstants.nl, string.Format("/FontBBox [{0} {1} {2} {3}]", new object[] { attributesPDFFontDescriptor.FontBBox.Left, attributesPDFFontDescriptor.FontBBox.Height, attributesPDFFontDescriptor.FontBBox.Width, attributesPDFFontDescriptor.FontBBox.Top }), CommonConstants.nl, "/Ascent ", attributesPDFFontDescriptor.Ascent.ToString("0.0000"), CommonConstants.nl, "/Descent ", attributesPDFFontDescriptor.Descent.ToString("0.0000"), CommonConstants.nl, "/CapHeight ", attributesPDFFontDescriptor.CapHeight.ToString("0.0000"), CommonConstants.nl, "/AvgWidth ", attributesPDFFontDescriptor.AvgWidth.ToString("0.0000"), CommonConstants.nl, "/MaxWidth ", attributesPDFFontDescriptor.MaxWidth.ToString("0.0000"), CommonConstants.nl, "/StemV ", attributesPDFFontDescriptor.StemV.ToString(), CommonConstants.nl, "/ItalicAngle ", attributesPDFFontDescriptor.ItalicAngle.ToString("0.0000"), CommonConstants.nl);
		}
  
		private string GetCidRanges(int rangStart, int length)
		{
			int num = rangStart;
			string str1 = "";
			for (int i = 1; i <= length; i++)
			{
				str1 = str1 + " <" + Convert.ToString(num, 16).PadLeft(4, '0') + "> <" + Convert.ToString(num + 255, 16).PadLeft(4, '0') + "> " + Convert.ToString(num, 10) + CommonConstants.nl;
				num = num + 255 + 1;
			}
			return str1;
		}
  
		public string GetPDFToUnicode()
		{
			string str = "";
			string pDF = str + "%!PS-Adobe-3.0 Resource-CMap" + CommonConstants.nl + "%%DocumentNeededResources: ProcSet (CIDInit)" + CommonConstants.nl + "%%IncludeResource: ProcSet (CIDInit)" + CommonConstants.nl + "%%BeginResource: CMap (Identity-H)" + CommonConstants.nl + "%%Title: (Identity-H Adobe Identity 0)" + CommonConstants.nl + "%%Version: 10.001" + CommonConstants.nl + "%%Copyright: -----------------------------------------------------------" + CommonConstants.nl + "%%Copyright: Copyright 1990-2000 Adobe Systems Incorporated." + CommonConstants.nl + "%%Copyright: All Rights Reserved." + CommonConstants.nl + "%%Copyright:" + CommonConstants.nl + "%%Copyright: Patents Pending" + CommonConstants.nl + "%%Copyright:" + CommonConstants.nl + "%%Copyright: NOTICE: All information contained herein is the property" + CommonConstants.nl + "%%Copyright: of Adobe Systems Incorporated." + CommonConstants.nl + "%%Copyright:" + CommonConstants.nl + "%%Copyright: PostScript and Display PostScript are trademarks of" + CommonConstants.nl + "%%Copyright: Adobe Systems Incorporated which may be registered in" + CommonConstants.nl + "%%Copyright: certain jurisdictions." + CommonConstants.nl + "%%Copyright: -----------------------------------------------------------" + CommonConstants.nl + "%%EndComments" + CommonConstants.nl + CommonConstants.nl + "/CIDInit /ProcSet findresource begin" + CommonConstants.nl + CommonConstants.nl + "12 dict begin" + CommonConstants.nl + CommonConstants.nl + "begincmap" + CommonConstants.nl + CommonConstants.nl + "/CIDSystemInfo 3 dict dup begin" + CommonConstants.nl + " /Registry (Adobe) def" + CommonConstants.nl + " /Ordering (Identity) def" + CommonConstants.nl + " /Supplement 0 def" + CommonConstants.nl + "end def" + CommonConstants.nl + CommonConstants.nl + "/CMapName /Identity-H def" + CommonConstants.nl + "/CMapVersion 10.001 def" + CommonConstants.nl + "/CMapType 1 def" + CommonConstants.nl + CommonConstants.nl + "/XUID [1 10 25404 9999] def" + CommonConstants.nl + CommonConstants.nl + "/WMode 0 def" + CommonConstants.nl + CommonConstants.nl + "1 begincodespacerange" + CommonConstants.nl + " <0000> <FFFF>" + CommonConstants.nl + "endcodespacerange" + CommonConstants.nl + CommonConstants.nl + "100 begincidrange" + CommonConstants.nl + "";
			pDF = pDF + GetCidRanges(0, 100);
			pDF = pDF + "endcidrange" + CommonConstants.nl + CommonConstants.nl + "100 begincidrange" + CommonConstants.nl + "";
			pDF = pDF + GetCidRanges(25600, 100);
			pDF = string.Concat(pDF, "endcidrange", CommonConstants.nl, CommonConstants.nl, "56 begincidrange", CommonConstants.nl, "");
			pDF = pDF + GetCidRanges(51200, 56);
			pDF = pDF + "endcidrange" + CommonConstants.nl + "endcmap" + CommonConstants.nl + "CMapName currentdict /CMap defineresource pop" + CommonConstants.nl + "end" + CommonConstants.nl + "end" + CommonConstants.nl + CommonConstants.nl + "%%EndResource" + CommonConstants.nl + "%%EOF" + CommonConstants.nl;
			return pDF;
		}
  
		public string GetPDFDescendentFont(string baseFont)
		{
			string pDF = "/Type /Font" + CommonConstants.nl + "/Subtype /CIDFontType2" + CommonConstants.nl + "/BaseFont /ABCDEF+" + baseFont + CommonConstants.nl + "/CIDSystemInfo <<" + CommonConstants.nl + "/Registry (Adobe)" + CommonConstants.nl + "/Ordering (Identity)" + CommonConstants.nl + "/Supplement 0" + CommonConstants.nl + ">>" + CommonConstants.nl + "/CIDToGIDMap /Identity" + CommonConstants.nl + "/W [" + GetFontWidths() + "]" + CommonConstants.nl + "/DW 1000" + CommonConstants.nl;
			return pDF;
		}
	
	
		
	}
}
