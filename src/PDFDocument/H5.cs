using System;
using System.Collections;
using System.Drawing;
using System.Text;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	internal partial class H5
	{
		private JalnoTra.DigitalDocumentCreation.T1 systemFont;
		private int fontObjectNumber;
		private int fontIndex;
		private bool isCharsetAnsi;
		private ArrayList usedGlyphs;

		public JalnoTra.DigitalDocumentCreation.T1 SysFont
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

		public H5(ref T1 f, int index, int objectNumber)
		{
			systemFont = f;
			fontObjectNumber = objectNumber;
			fontIndex = index;
			isCharsetAnsi = J1.IsCharsetANSI(f.DocumentFont.GdiCharSet);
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
			IntPtr hdc = T1.GetDC(IntPtr.Zero);
			IntPtr hFont = T1.SelectObject(hdc, font1.ToHfont());
			int mapMode = T1.GetMapMode(hdc);
			int f=0;
		  
			try
			{
				T1.SetMapMode(hdc, 1);
				T1.TEXTMETRIC textMetric;
				textMetric = default(T1.TEXTMETRIC);
			
				T1.GetTextMetrics(hdc, ref textMetric);
				f = A5.R0[Convert.ToByte((textMetric.tmPitchAndFamily & A5.X0) == 0)] 
					+ A5.S0[Convert.ToByte((textMetric.tmPitchAndFamily & A5.Y0) != 0)] 
					+ A5.T0[Convert.ToByte(textMetric.tmCharSet == 2)] 
					+ A5.U0[Convert.ToByte((textMetric.tmPitchAndFamily & A5.Z0) != 0)] 
					+ A5.V0[Convert.ToByte(textMetric.tmCharSet != 2)] 
					+ A5.W0[Convert.ToByte(textMetric.tmItalic != 0)];
			}
			finally
			{
				T1.SetMapMode(hdc, mapMode);
				T1.SelectObject(hdc, hFont);
				T1.ReleaseDC(IntPtr.Zero, hdc);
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
			new ASCIIEncoding();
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
			string pDF = "/Type /Font" + A1.j + "/Subtype /TrueType" + A1.j + "/Name /F" + fontNumber.ToString() + A1.j + "/BaseFont /" + baseFont + A1.j + "/Encoding /WinAnsiEncoding" + A1.j + "/FirstChar 32" + A1.j + "/LastChar 255" + A1.j + "/Widths [" + GetFontWidths() + "]" + A1.j;
			if (!isCharsetAnsi)
			{
			pDF = "/Type /Font" + A1.j + "/Subtype /Type0" + A1.j + "/Name /F" + fontNumber.ToString() + A1.j + "/BaseFont /ABCDEF+" + baseFont + A1.j + "/Encoding /Identity-H" + A1.j;
			}
			return pDF;
		}
  
		public string GetPDFFontDescriptor(string baseFont)
		{
			G5 attributesPDFFontDescriptor = GetPDFFontAttrib();
			string fontName = "";
			if (!isCharsetAnsi)
			{
				fontName = "ABCDEF+";
			}
			return string.Concat("/Type /FontDescriptor", A1.j, "/FontName /", fontName, baseFont, A1.j, "/Flags ", attributesPDFFontDescriptor.Flags, A1.j, string.Format("/FontBBox [{0} {1} {2} {3}]", new object[] { attributesPDFFontDescriptor.FontBBox.Left, attributesPDFFontDescriptor.FontBBox.Height, attributesPDFFontDescriptor.FontBBox.Width, attributesPDFFontDescriptor.FontBBox.Top }), A1.j, "/Ascent ", attributesPDFFontDescriptor.Ascent.ToString("0.0000"), A1.j, "/Descent ", attributesPDFFontDescriptor.Descent.ToString("0.0000"), A1.j, "/CapHeight ", attributesPDFFontDescriptor.CapHeight.ToString("0.0000"), A1.j, "/AvgWidth ", attributesPDFFontDescriptor.AvgWidth.ToString("0.0000"), A1.j, "/MaxWidth ", attributesPDFFontDescriptor.MaxWidth.ToString("0.0000"), A1.j, "/StemV ", attributesPDFFontDescriptor.StemV.ToString(), A1.j, "/ItalicAngle ", attributesPDFFontDescriptor.ItalicAngle.ToString("0.0000"), A1.j);
		}
  
		private string GetCidRanges(int rangStart, int length)
		{
			int num = rangStart;
			string str1 = "";
			for (int i = 1; i <= length; i++)
			{
				str1 = str1 + " <" + Convert.ToString(num, 16) + "> <" + Convert.ToString(num + 255, 16) + "> " + Convert.ToString(num, 10) + A1.j;
				num = num + 255 + 1;
			}
			return str1;
		}
  
		public string GetPDFToUnicode()
		{
			string str = "";
			string pDF = str + "%!PS-Adobe-3.0 Resource-CMap" + A1.j + "%%DocumentNeededResources: ProcSet (CIDInit)" + A1.j + "%%IncludeResource: ProcSet (CIDInit)" + A1.j + "%%BeginResource: CMap (Identity-H)" + A1.j + "%%Title: (Identity-H Adobe Identity 0)" + A1.j + "%%Version: 10.001" + A1.j + "%%Copyright: -----------------------------------------------------------" + A1.j + "%%Copyright: Copyright 1990-2000 Adobe Systems Incorporated." + A1.j + "%%Copyright: All Rights Reserved." + A1.j + "%%Copyright:" + A1.j + "%%Copyright: Patents Pending" + A1.j + "%%Copyright:" + A1.j + "%%Copyright: NOTICE: All information contained herein is the property" + A1.j + "%%Copyright: of Adobe Systems Incorporated." + A1.j + "%%Copyright:" + A1.j + "%%Copyright: PostScript and Display PostScript are trademarks of" + A1.j + "%%Copyright: Adobe Systems Incorporated which may be registered in" + A1.j + "%%Copyright: certain jurisdictions." + A1.j + "%%Copyright: -----------------------------------------------------------" + A1.j + "%%EndComments" + A1.j + A1.j + "/CIDInit /ProcSet findresource begin" + A1.j + A1.j + "12 dict begin" + A1.j + A1.j + "begincmap" + A1.j + A1.j + "/CIDSystemInfo 3 dict dup begin" + A1.j + " /Registry (Adobe) def" + A1.j + " /Ordering (Identity) def" + A1.j + " /Supplement 0 def" + A1.j + "end def" + A1.j + A1.j + "/CMapName /Identity-H def" + A1.j + "/CMapVersion 10.001 def" + A1.j + "/CMapType 1 def" + A1.j + A1.j + "/XUID [1 10 25404 9999] def" + A1.j + A1.j + "/WMode 0 def" + A1.j + A1.j + "1 begincodespacerange" + A1.j + " <0000> <FFFF>" + A1.j + "endcodespacerange" + A1.j + A1.j + "100 begincidrange" + A1.j + "";
			pDF = pDF + GetCidRanges(0, 100);
			pDF = pDF + "endcidrange" + A1.j + A1.j + "100 begincidrange" + A1.j + "";
			pDF = pDF + GetCidRanges(25600, 100);
			pDF = string.Concat(pDF, "endcidrange", A1.j, A1.j, "56 begincidrange", A1.j, "");
			pDF = pDF + GetCidRanges(51200, 56);
			pDF = pDF + "endcidrange" + A1.j + "endcmap" + A1.j + "CMapName currentdict /CMap defineresource pop" + A1.j + "end" + A1.j + "end" + A1.j + A1.j + "%%EndResource" + A1.j + "%%EOF" + A1.j;
			return pDF;
		}
  
		public string GetPDFDescendentFont(string baseFont)
		{
			string pDF = "/Type /Font" + A1.j + "/Subtype /CIDFontType2" + A1.j + "/BaseFont /ABCDEF+" + baseFont + A1.j + "/CIDSystemInfo <<" + A1.j + "/Registry (Adobe)" + A1.j + "/Ordering (Identity)" + A1.j + "/Supplement 0" + A1.j + ">>" + A1.j + "/CIDToGIDMap /Identity" + A1.j + "/W [" + GetFontWidths() + "]" + A1.j + "/DW 1000" + A1.j;
			return pDF;
		}
	
	
		
	}
}
