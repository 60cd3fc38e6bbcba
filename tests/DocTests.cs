/*
 * Tests the DOC export, which writes RTF text. Export runs a silent export through
 * CoreTests.Export with the given settings and pages and returns the file as a string. The tests
 * search that string for control words: page breaks, shape positions, paragraph indents, font and
 * colour tables, and hyperlink fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NUnit.Framework;
using JalnoTra.DigitalDocumentCreation.WordDocument;

namespace JalnoTra.DigitalDocumentCreation.Tests
{
	[TestFixture]
	public class DocTests
	{
		private static string Export(Action<Doc> settings, params Action<Graphics>[] pages)
		{
			// The file is read as text because the output is RTF.
			return File.ReadAllText(CoreTests.Export(DocumentFormats.DOC, "doc.doc", delegate(Graphics g) { return g.DOCProperties; }, settings, pages)
				.DOCProperties.Save.FileName);
		}

		private static Action<Graphics> Text(string text, float x, float y)
		{
			return delegate(Graphics g) { g.DrawString(text, new Font("DejaVu Sans", 12), Brushes.Black, x, y); };
		}

		[Test]
		public void DocExportWritesRtfWithTheTextsOnTwoPages()
		{
			string rtf = Export(delegate(Doc doc) { doc.DocumentInfo.Title = "Minutes"; }, Text("first page", 40, 40), Text("second page", 40, 40));

			StringAssert.StartsWith("{\\rtf1\\ansi", rtf);
			StringAssert.Contains("{\\title Minutes}", rtf);
			int first = rtf.IndexOf("first page"), page = rtf.IndexOf("\\page"), second = rtf.IndexOf("second page");
			Assert.IsTrue(first > 0 && first < page && page < second);
			// Two pages give exactly one \page, between the two texts.
			Assert.AreEqual(page, rtf.LastIndexOf("\\page"));
		}

		[Test]
		public void PositionalAccuracyPlacesFramesAndEaseOfEditingOrdersParagraphs()
		{
			Action<Graphics> page = delegate(Graphics g)
			{
				Text("lower", 40, 80)(g);
				Text("upper", 60, 30)(g);
				Text("left", 40, 152)(g);
				Text("right", 300, 150)(g);
			};
			string positioned = Export(delegate(Doc doc) { doc.OutputAccuracy.OutputMode = OptimizationMode.PositionalAccuracy; }, page);
			// Positions become twips at 15 per unit: "upper" at (60, 30) gives 900 and 450,
			// "lower" at (40, 80) gives 600 and 1200.
			StringAssert.Contains("\\shpleft900\\shptop450", positioned);
			StringAssert.Contains("\\shpleft600\\shptop1200", positioned);

			string flowing = Export(delegate(Doc doc) { doc.OutputAccuracy.OutputMode = OptimizationMode.EaseOfEditing; }, page);
			StringAssert.DoesNotContain("\\shp", flowing);
			// Without frames, texts run top to bottom, and "left" at y 152 and "right" at y 150
			// share a line, ordered by x.
			Assert.Less(flowing.IndexOf("upper"), flowing.IndexOf("lower"));
			Assert.Less(flowing.IndexOf("left"), flowing.IndexOf("right"));
			// The x of 60 of "upper" becomes a 900-twip left indent.
			StringAssert.Contains("\\pard\\li900", flowing);
		}

		[Test]
		public void FontAndColourTablesListWhatTheTextsUse()
		{
			string rtf = Export(delegate(Doc doc) { }, delegate(Graphics g)
			{
				g.DrawString("blue", new Font("DejaVu Sans", 12, FontStyle.Bold), new SolidBrush(Color.FromArgb(0, 8, 255)), 40, 40);
				g.DrawString("\u03a9", new Font("DejaVu Serif", 10, FontStyle.Regular, GraphicsUnit.Point, 161), Brushes.Black, 40, 80);
			});

			// Fonts are numbered in order of first use; fcharset comes from the font's GdiCharSet,
			// 1 by default and 161 when given.
			StringAssert.Contains("{\\f0\\fnil\\fcharset1 DejaVu Sans;}{\\f1\\fnil\\fcharset161 DejaVu Serif;}", rtf);
			// The empty first entry is the automatic colour, so black is \cf1 and the blue is
			// \cf2.
			StringAssert.Contains("{\\colortbl;\\red0\\green0\\blue0;\\red0\\green8\\blue255;}", rtf);
			// \fs counts half-points: 12 pt gives 24.
			StringAssert.Contains("{\\f0\\fs24\\b\\cf2 blue}", rtf);
			StringAssert.Contains("{\\f1\\fs20\\cf1 \\u937?}", rtf);
		}

		[Test]
		public void HyperlinkFieldFollowsIncludeHyperLink()
		{
			Action<Graphics> link = delegate(Graphics g)
			{
				g.DrawHyperlink("site", "http://localhost/doc", new Font("DejaVu Sans", 10), Brushes.Blue, 40, 40, new StringFormat());
			};
			// With IncludeHyperLink at its default, the link becomes a HYPERLINK field. Turned
			// off, only the visible text remains.
			StringAssert.Contains("{\\field{\\*\\fldinst HYPERLINK \"http://localhost/doc\"}{\\fldrslt ", Export(delegate(Doc doc) { }, link));
			string without = Export(delegate(Doc doc) { doc.DocumentInfo.IncludeHyperLink = false; }, link);
			StringAssert.DoesNotContain("HYPERLINK", without);
			StringAssert.Contains(" site}", without);
		}
	}
}
