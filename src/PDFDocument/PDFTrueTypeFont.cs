/*
 * Turns a system TrueType font into PDF font objects in one of two forms, chosen by its GDI
 * character set. For ANSI sets it writes a simple TrueType font with WinAnsi encoding and a width
 * for every code from 32 to 255. Otherwise it writes a Type0 font with Identity-H encoding. In
 * that case GetPDFText converts each string to hex glyph indices and records every glyph it sees.
 * GetFontWidths, used by GetPDFDescendentFont, lists widths only for the recorded glyphs, so all
 * text must pass through GetPDFText before the descendant font is written.
 */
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
		/// <summary>
		/// Chooses between the simple WinAnsi output and the Type0/Identity-H output in every
		/// method below; it can be changed after construction.
		/// </summary>
		private bool isCharsetAnsi;
		/// <summary>
		/// Distinct glyph indices collected by GetPDFText, in first-seen order until GetFontWidths
		/// sorts the list in place.
		/// </summary>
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

		public PDFTrueTypeFont(ref SystemFont font, int index, int objectNumber)
		{
			systemFont = font;
			fontObjectNumber = objectNumber;
			fontIndex = index;
			isCharsetAnsi = CodePages.IsCharsetANSI(font.DocumentFont.GdiCharSet);
			usedGlyphs = new ArrayList();
		}
  
		/// <summary>
		/// Returns the extra spacing per character that stretches the text to textWidth. Glyph
		/// widths are summed in 1/1000 em units and scaled by fontSize. For example, glyph widths
		/// 500 and 600 at size 12 give 1100 * 12 / 1000 = 13.2; with textWidth 20 the result is (20
		/// - 13.2) / 2 = 3.4.
		/// </summary>
		public double GetPDFCharSpacing(string text, int fontSize, double textWidth)
		{
			double spacing = 0.0;
			// An empty string or a non-TrueType font yields 0, which also keeps the division below
			// away from a zero length.
			if (text.Length == 0 | !systemFont.IsTrueTypeFont) return spacing;
			char[] chars = text.ToCharArray();
			int i;
			double glyphsWidth = 0.0;
			int length = chars.Length;
			for(i=0; i<=length-1;i++)
			{
				int glyph = systemFont.CMap.GetGlyphIndex(chars[i]);
				// A character with no glyph (-1) adds no width but still counts in the divisor, so
				// it receives a share of the spacing.
				if (glyph != -1) glyphsWidth = glyphsWidth + systemFont.Hmtx.GetGlyphWidth(glyph);
			}
			glyphsWidth = glyphsWidth * fontSize / 1000.0;
			spacing = (textWidth - glyphsWidth) / text.Length;
			return spacing;
		}

		/// <summary>
		/// Builds the descriptor flag value from GDI text metrics of the font at 1000 points.
		/// </summary>
		private int GetFontFlags(Font font)
		{
			Font font1000 = new Font(font.Name, 1000f, font.Style, GraphicsUnit.Point, font.GdiCharSet, font.GdiVerticalFont);
			IntPtr hdc = SystemFont.GetDC(IntPtr.Zero);
			IntPtr hFont1000 = font1000.ToHfont();
			IntPtr hFont = SystemFont.SelectObject(hdc, hFont1000);
			int mapMode = SystemFont.GetMapMode(hdc);
			int flags=0;
		  
			try
			{
				// Map mode 1 is MM_TEXT, so the metrics come back in device units; the previous
				// mode is restored in the finally block.
				SystemFont.SetMapMode(hdc, 1);
				SystemFont.TEXTMETRIC textMetric;
				textMetric = default(SystemFont.TEXTMETRIC);
			
				SystemFont.GetTextMetrics(hdc, ref textMetric);
				// Each flag table is indexed by 0 or 1 from a boolean test. GDI sets
				// TMPF_FIXED_PITCH for variable-pitch fonts, so a clear bit selects the
				// fixed-pitch entry. The symbolic and nonsymbolic entries are chosen by the same
				// charset test, inverted.
				flags = PDFConstants.FixedPitchFlag[Convert.ToByte((textMetric.tmPitchAndFamily & PDFConstants.TMPF_FIXED_PITCH) == 0)] 
					+ PDFConstants.SerifFlag[Convert.ToByte((textMetric.tmPitchAndFamily & PDFConstants.FF_ROMAN) != 0)] 
					+ PDFConstants.SymbolicFlag[Convert.ToByte(textMetric.tmCharSet == (byte)FontCharset.SYMBOL_CHARSET)] 
					+ PDFConstants.ScriptFlag[Convert.ToByte((textMetric.tmPitchAndFamily & PDFConstants.FF_SCRIPT) != 0)] 
					+ PDFConstants.NonsymbolicFlag[Convert.ToByte(textMetric.tmCharSet != (byte)FontCharset.SYMBOL_CHARSET)] 
					+ PDFConstants.ItalicFlag[Convert.ToByte(textMetric.tmItalic != 0)];
			}
			finally
			{
				// The previous font is selected back into the DC before the 1000-point HFONT is
				// deleted, so the deleted object is never still selected.
				SystemFont.SetMapMode(hdc, mapMode);
				SystemFont.SelectObject(hdc, hFont);
				SystemFont.DeleteObject(hFont1000);
				SystemFont.ReleaseDC(IntPtr.Zero, hdc);
				font1000.Dispose();
			}
			return flags;
		}
  
		/// <summary>
		/// In the ANSI form, returns 224 widths, one for each code from 32 to 255, each preceded by
		/// a space. Otherwise, returns a triple "g g w" for each recorded glyph, where the range
		/// from g to g has width w. For example, glyph 36 of width 556 gives "36 36 556 ". Glyphs
		/// not yet recorded by GetPDFText are not listed.
		/// </summary>
		public string GetFontWidths()
		{
			string widths = "";

			if (isCharsetAnsi)
			{
				for (int i = 32; i <= 255; i++)
				{
					int glyph = systemFont.CMap.GetGlyphIndex((char)i);
					int width = systemFont.Hmtx.GetGlyphWidth(glyph);
					widths = widths + " " + width.ToString();
				}
			}
			else
			{
				// Sorting puts the triples in ascending glyph order.
				usedGlyphs.Sort();
				int count = usedGlyphs.Count;
				for (int i = 0; i <= count - 1; i++)
				{
					int width = systemFont.Hmtx.GetGlyphWidth((int)usedGlyphs[i]);
					widths = widths + usedGlyphs[i].ToString() + " " + usedGlyphs[i].ToString() + " " + width.ToString() + " ";
				}
			}
			return widths;
		}
  
		/// <summary>
		/// Returns the text unchanged for a non-TrueType font and an empty string in the ANSI form.
		/// Otherwise it returns a hex string of four-digit glyph indices in angle brackets, for
		/// example glyph 36 becomes "0024". Characters without a glyph are dropped.
		/// </summary>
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
			char[] chars = text.ToCharArray();
			string glyphs = "";
			int length = chars.Length;
			for (int i = 0; i <= length - 1; i++)
			{
				int glyphIndex = systemFont.CMap.GetGlyphIndex(chars[i]);
				if (glyphIndex != -1)
				{
					glyphs = glyphs + Convert.ToString(glyphIndex, 16).PadLeft(4, '0');
					// Each glyph index is recorded once, so that GetFontWidths emits one width
					// entry for it.
					int used = usedGlyphs.IndexOf(glyphIndex);
					if (used == -1)
					{
						usedGlyphs.Add(glyphIndex);
					}
				}
			}
			return string.Concat("<", glyphs, ">");
		}
  
		/// <summary>
		/// The WinAnsi dictionary, including its width list, is always built first and is then
		/// replaced in the non-ANSI form. The Type0 form carries the same "ABCDEF+" prefix as the
		/// descriptor and the descendant font, so their names agree.
		/// </summary>
		public string GetPDFFontObject(int fontNumber, string baseFont)
		{
			string font = "/Type /Font" + CommonConstants.nl + "/Subtype /TrueType" + CommonConstants.nl + "/Name /F" + fontNumber.ToString() + CommonConstants.nl + "/BaseFont /" + baseFont + CommonConstants.nl + "/Encoding /WinAnsiEncoding" + CommonConstants.nl + "/FirstChar 32" + CommonConstants.nl + "/LastChar 255" + CommonConstants.nl + "/Widths [" + GetFontWidths() + "]" + CommonConstants.nl;
			if (!isCharsetAnsi)
			{
			font = "/Type /Font" + CommonConstants.nl + "/Subtype /Type0" + CommonConstants.nl + "/Name /F" + fontNumber.ToString() + CommonConstants.nl + "/BaseFont /ABCDEF+" + baseFont + CommonConstants.nl + "/Encoding /Identity-H" + CommonConstants.nl;
			}
			return font;
		}
  
		/// <summary>
		/// Takes the metrics from GetPDFFontAttrib. Most values are written with four decimals;
		/// Flags and StemV use their default string form. The name gets the "ABCDEF+" prefix only
		/// in the non-ANSI form, matching GetPDFFontObject.
		/// </summary>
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
  
		/// <summary>
		/// Emits length lines, each mapping 256 consecutive codes to CIDs that start at the same
		/// number. For example, rangeStart 0 and length 2 give "&lt;0000&gt; &lt;00ff&gt; 0" and
		/// "&lt;0100&gt; &lt;01ff&gt; 256".
		/// </summary>
		private string GetCidRanges(int rangeStart, int length)
		{
			int cid = rangeStart;
			string ranges = "";
			for (int i = 1; i <= length; i++)
			{
				ranges = ranges + " <" + Convert.ToString(cid, 16).PadLeft(4, '0') + "> <" + Convert.ToString(cid + 255, 16).PadLeft(4, '0') + "> " + Convert.ToString(cid, 10) + CommonConstants.nl;
				cid = cid + 255 + 1;
			}
			return ranges;
		}
  
		/// <summary>
		/// Builds the Identity-H CMap, in which every two-byte code maps to the CID of equal value.
		/// </summary>
		public string GetPDFToUnicode()
		{
			string cmap = "%!PS-Adobe-3.0 Resource-CMap" + CommonConstants.nl + "%%DocumentNeededResources: ProcSet (CIDInit)" + CommonConstants.nl + "%%IncludeResource: ProcSet (CIDInit)" + CommonConstants.nl + "%%BeginResource: CMap (Identity-H)" + CommonConstants.nl + "%%Title: (Identity-H Adobe Identity 0)" + CommonConstants.nl + "%%Version: 10.001" + CommonConstants.nl + "%%Copyright: -----------------------------------------------------------" + CommonConstants.nl + "%%Copyright: Copyright 1990-2000 Adobe Systems Incorporated." + CommonConstants.nl + "%%Copyright: All Rights Reserved." + CommonConstants.nl + "%%Copyright:" + CommonConstants.nl + "%%Copyright: Patents Pending" + CommonConstants.nl + "%%Copyright:" + CommonConstants.nl + "%%Copyright: NOTICE: All information contained herein is the property" + CommonConstants.nl + "%%Copyright: of Adobe Systems Incorporated." + CommonConstants.nl + "%%Copyright:" + CommonConstants.nl + "%%Copyright: PostScript and Display PostScript are trademarks of" + CommonConstants.nl + "%%Copyright: Adobe Systems Incorporated which may be registered in" + CommonConstants.nl + "%%Copyright: certain jurisdictions." + CommonConstants.nl + "%%Copyright: -----------------------------------------------------------" + CommonConstants.nl + "%%EndComments" + CommonConstants.nl + CommonConstants.nl + "/CIDInit /ProcSet findresource begin" + CommonConstants.nl + CommonConstants.nl + "12 dict begin" + CommonConstants.nl + CommonConstants.nl + "begincmap" + CommonConstants.nl + CommonConstants.nl + "/CIDSystemInfo 3 dict dup begin" + CommonConstants.nl + " /Registry (Adobe) def" + CommonConstants.nl + " /Ordering (Identity) def" + CommonConstants.nl + " /Supplement 0 def" + CommonConstants.nl + "end def" + CommonConstants.nl + CommonConstants.nl + "/CMapName /Identity-H def" + CommonConstants.nl + "/CMapVersion 10.001 def" + CommonConstants.nl + "/CMapType 1 def" + CommonConstants.nl + CommonConstants.nl + "/XUID [1 10 25404 9999] def" + CommonConstants.nl + CommonConstants.nl + "/WMode 0 def" + CommonConstants.nl + CommonConstants.nl + "1 begincodespacerange" + CommonConstants.nl + " <0000> <FFFF>" + CommonConstants.nl + "endcodespacerange" + CommonConstants.nl + CommonConstants.nl + "100 begincidrange" + CommonConstants.nl + "";
			// The three blocks hold 100, 100 and 56 ranges, starting at 0, 25600 (100 * 256) and
			// 51200 (200 * 256). Together they give 256 ranges * 256 codes = 65536, covering
			// <0000> to <FFFF>, with every block staying within the 100-entry limit of CMap range
			// blocks. Each block's count must equal the number of lines that GetCidRanges produces
			// for it.
			cmap = cmap + GetCidRanges(0, 100);
			cmap = cmap + "endcidrange" + CommonConstants.nl + CommonConstants.nl + "100 begincidrange" + CommonConstants.nl + "";
			cmap = cmap + GetCidRanges(25600, 100);
			cmap = string.Concat(cmap, "endcidrange", CommonConstants.nl, CommonConstants.nl, "56 begincidrange", CommonConstants.nl, "");
			cmap = cmap + GetCidRanges(51200, 56);
			cmap = cmap + "endcidrange" + CommonConstants.nl + "endcmap" + CommonConstants.nl + "CMapName currentdict /CMap defineresource pop" + CommonConstants.nl + "end" + CommonConstants.nl + "end" + CommonConstants.nl + CommonConstants.nl + "%%EndResource" + CommonConstants.nl + "%%EOF" + CommonConstants.nl;
			return cmap;
		}
  
		/// <summary>
		/// With CIDToGIDMap set to Identity, each CID is used directly as a glyph index, which
		/// matches the glyph indices written by GetPDFText. The /W array lists only the recorded
		/// glyphs; all other glyphs take the default width of 1000.
		/// </summary>
		public string GetPDFDescendentFont(string baseFont)
		{
			string font = "/Type /Font" + CommonConstants.nl + "/Subtype /CIDFontType2" + CommonConstants.nl + "/BaseFont /ABCDEF+" + baseFont + CommonConstants.nl + "/CIDSystemInfo <<" + CommonConstants.nl + "/Registry (Adobe)" + CommonConstants.nl + "/Ordering (Identity)" + CommonConstants.nl + "/Supplement 0" + CommonConstants.nl + ">>" + CommonConstants.nl + "/CIDToGIDMap /Identity" + CommonConstants.nl + "/W [" + GetFontWidths() + "]" + CommonConstants.nl + "/DW 1000" + CommonConstants.nl;
			return font;
		}
	
	
		
	}
}
