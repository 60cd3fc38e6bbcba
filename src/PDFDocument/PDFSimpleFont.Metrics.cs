/*
 * Builds a simple font's descriptor figures from GDI text metrics of a 1000-point copy of the
 * font, so that a figure in points equals the figure in thousandths of an em. Widths are measured
 * first. The screen DC then holds the copy only while its metrics are read, and the finally block
 * restores and releases every handle.
 */
using System;
using System.Drawing;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	internal partial class PDFSimpleFont
	{
		/// <summary>
		/// Fills the widths and metrics, in 1/1000 em, from a 1000-point copy of the font selected in the screen DC
		/// </summary>
		private void ReadMetrics(Font font)
		{
			Font font1000 = new Font(font.Name, 1000f, font.Style, GraphicsUnit.Point, font.GdiCharSet, font.GdiVerticalFont);
			MeasureCharWidths(font1000);
			IntPtr hdc = SystemFont.GetDC(IntPtr.Zero);
			IntPtr hFont1000 = font1000.ToHfont();
			IntPtr hFont = SystemFont.SelectObject(hdc, hFont1000);
			int mapMode = SystemFont.GetMapMode(hdc);
			try
			{
				// Map mode 1 is MM_TEXT, one logical unit per device pixel, so the metrics come
				// back in pixels for PixelsToPoints to convert.
				SystemFont.SetMapMode(hdc, 1);
				SystemFont.TEXTMETRIC textMetric = default(SystemFont.TEXTMETRIC);
				SystemFont.GetTextMetrics(hdc, ref textMetric);
				// GDI sets TMPF_FIXED_PITCH for variable-pitch fonts, so a clear bit picks index 1
				// of FixedPitchFlag. Each flag array is indexed 0 or 1 by its own test.
				flags = PDFConstants.FixedPitchFlag[Convert.ToByte((textMetric.tmPitchAndFamily & PDFConstants.TMPF_FIXED_PITCH) == 0)]
					+ PDFConstants.SerifFlag[Convert.ToByte((textMetric.tmPitchAndFamily & 0xF0) == PDFConstants.FF_ROMAN)]
					+ PDFConstants.SymbolicFlag[Convert.ToByte(textMetric.tmCharSet == (byte)FontCharset.SYMBOL_CHARSET)]
					+ PDFConstants.ScriptFlag[Convert.ToByte((textMetric.tmPitchAndFamily & 0xF0) == PDFConstants.FF_SCRIPT)]
					+ PDFConstants.NonsymbolicFlag[Convert.ToByte(textMetric.tmCharSet != (byte)FontCharset.SYMBOL_CHARSET)]
					+ PDFConstants.ItalicFlag[Convert.ToByte(textMetric.tmItalic != 0)];
				ascent = (int)CommonConstants.PixelsToPoints(textMetric.tmAscent);
				descent = -(int)CommonConstants.PixelsToPoints(textMetric.tmDescent);
				capHeight = (int)CommonConstants.PixelsToPoints(textMetric.tmAscent - textMetric.tmInternalLeading);
				avgWidth = (int)CommonConstants.PixelsToPoints(textMetric.tmAveCharWidth);
				maxWidth = (int)CommonConstants.PixelsToPoints(textMetric.tmMaxCharWidth);
				reservedMetric = (int)CommonConstants.PixelsToPoints(textMetric.tmExternalLeading);
				// Heavier weights give wider stems: weight 400 gives 50 + (int)37.9 = 87, and
				// weight 700 gives 50 + 115 = 165.
				stemV = 50 + (int)Math.Pow(textMetric.tmWeight / 65.0, 2);
				italicAngle = textMetric.tmItalic != 0 ? -12 : 0;
				fontBBox = new Rectangle(0, ascent, maxWidth, descent);
				// The line thickness is half the stem but at least 50: a stem of 87 gives 43,
				// which is raised to 50.
				underscoreSize = strikeoutSize = Math.Max(50, stemV / 2);
				underscorePosition = descent / 2;
				strikeoutPosition = capHeight * 2 / 5;
			}
			finally
			{
				SystemFont.SetMapMode(hdc, mapMode);
				SystemFont.SelectObject(hdc, hFont);
				// The copy is deleted only after SelectObject has put the previous font back,
				// because a font still selected into a DC is in use.
				SystemFont.DeleteObject(hFont1000);
				SystemFont.ReleaseDC(IntPtr.Zero, hdc);
				font1000.Dispose();
			}
		}
	}
}
