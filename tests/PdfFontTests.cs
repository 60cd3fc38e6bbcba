/*
 * Checks how the PDF filter handles fonts: embedding rules, glyph-coded output for non-ANSI text,
 * and widths read through SystemFont from the TrueType tables. Results are judged from the raw
 * file and from the pdffonts and pdftotext tools that PdfTests.Run starts.
 */
using System;
using System.Drawing;
using NUnit.Framework;
using JalnoTra.DigitalDocumentCreation.PDFDocument;

namespace JalnoTra.DigitalDocumentCreation.Tests
{
	[TestFixture]
	public class PdfFontTests
	{
		private static readonly Action<Graphics> SansPage = delegate(Graphics g)
		{
			g.DrawString("Embedded sans text", new Font("DejaVu Sans", 12), Brushes.Black, 40, 40);
		};

		[Test]
		public void EmbeddedTrueTypeFontAndItsTextReadBack()
		{
			string file = PdfTests.Export(delegate(PDF pdf) { pdf.FontEmbedding.EmbedAllUsedFonts = true; }, SansPage);

			// pdffonts pads its columns with spaces, hence the + in the pattern.
			StringAssert.IsMatch("DejaVuSans +TrueType +WinAnsi +yes", PdfTests.Run("pdffonts", file));
			StringAssert.Contains("Embedded sans text", PdfTests.Run("pdftotext", file + " -"));
		}

		/// <summary>
		/// In the third case Never wins over EmbedAllUsedFonts. In the fourth the lowercase Always
		/// entry still matches, and the never list has no effect because NeverEmbedFonts is off.
		/// </summary>
		[TestCase(false, false, false, false)]
		[TestCase(true, false, false, true)]
		[TestCase(true, false, true, false)]
		[TestCase(false, true, false, true)]
		public void EmbeddingFollowsAllAlwaysAndNever(bool all, bool always, bool never, bool embedded)
		{
			string pdf = PdfTests.Latin1(PdfTests.Export(delegate(PDF settings)
			{
				settings.Compression.CompressDocument = false;
				settings.FontEmbedding.EmbedAllUsedFonts = all;
				settings.FontEmbedding.AlwaysEmbedFonts = always;
				settings.FontEmbedding.AlwaysEmbedFontsList.Add("dejavu sans");
				settings.FontEmbedding.NeverEmbedFonts = never;
				settings.FontEmbedding.NeverEmbedFontsList.Add("DejaVu Sans");
			}, SansPage));

			// /FontFile2 is the key under which an embedded TrueType font program is stored.
			Assert.AreEqual(embedded, pdf.Contains("/FontFile2"));
		}

		[Test]
		public void NonAnsiTextGoesOutAsGlyphsOfAnEmbeddedFont()
		{
			Font greek = new Font("DejaVu Sans", 12, FontStyle.Regular, GraphicsUnit.Point, 161);
			SystemFont font = new SystemFont(greek);
			// Each glyph index is written as four hex digits, which is how the two-byte Identity-H
			// codes appear in the hex string passed to Tj.
			string glyphs = font.CMap.GetGlyphIndex('\u03a9').ToString("x4") + font.CMap.GetGlyphIndex('\u03b1').ToString("x4");
			string file = PdfTests.Export(delegate(PDF pdf) { pdf.Compression.CompressDocument = false; },
				delegate(Graphics g) { g.DrawString("\u03a9\u03b1", greek, Brushes.Black, 40, 40); });

			string pdfText = PdfTests.Latin1(file);
			StringAssert.Contains("<" + glyphs + "> Tj", pdfText);
			StringAssert.Contains("/Encoding /Identity-H", pdfText);
			StringAssert.Contains("/FontFile2", pdfText);
			StringAssert.Contains("\u03a9\u03b1", PdfTests.Run("pdftotext", "-enc UTF-8 " + file + " -"));
		}

		[Test]
		public void WidthsComeFromTheHorizontalMetrics()
		{
			SystemFont font = new SystemFont(new Font("DejaVu Sans", 10));

			Assert.IsTrue(font.IsTrueTypeFont);
			Assert.AreEqual(613, font.Hmtx.GetGlyphWidth(font.CMap.GetGlyphIndex('a')));
			Assert.AreEqual(318, font.Hmtx.GetGlyphWidth(font.CMap.GetGlyphIndex(' ')));
			// A character the font's cmap does not map gives -1.
			Assert.AreEqual(-1, font.CMap.GetGlyphIndex('\uE000'));
			Assert.IsFalse(new SystemFont(new Font("Nimbus Roman", 10)).IsTrueTypeFont);
		}
	}
}
