/*
 * Checks the HTML export end to end: each test drives a two-page document through Export with its
 * own filter settings, then reads back the written page files, stylesheet or image folder. Export
 * draws the same page on both pages, so the text differs only by page number and each page carries
 * one 20 by 10 bitmap. Read decodes HTML entities before the string assertions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using NUnit.Framework;
using JalnoTra.DigitalDocumentCreation.HTMLDocument;

namespace JalnoTra.DigitalDocumentCreation.Tests
{
	[TestFixture]
	public class HtmlTests
	{
		private static Graphics Export(string name, Action<HTML> settings)
		{
			// Used for both pages, so the page number in the string is what tells the two outputs
			// apart. The blank 20 by 10 bitmap gives the expected WIDTH and HEIGHT.
			Action<Graphics> page = delegate(Graphics g)
			{
				g.DrawString("Text of page " + g.HTMLProperties.CurrentPageNumber, new Font("DejaVu Sans", 12), new SolidBrush(Color.FromArgb(0, 8, 255)), 40, 30);
				g.DrawImage(new Bitmap(20, 10), 40, 80);
			};
			return CoreTests.Export(DocumentFormats.HTML, name, delegate(Graphics g) { return g.HTMLProperties; }, settings, page, page);
		}

		private static string Read(string file)
		{
			return WebUtility.HtmlDecode(File.ReadAllText(file));
		}

		[Test]
		public void HtmlExportWritesTheTextAndTheImageOfEachPage()
		{
			Graphics g = Export("out.html", delegate(HTML html) { });
			string folder = Path.GetDirectoryName(g.HTMLProperties.Save.FileName);

			Assert.AreEqual(2, g.GetOutputFileNames().Count);
			string first = Read(g.GetOutputFileNames()[0]);
			StringAssert.Contains("Text of page 1", first);
			// The image goes into a folder named after the output file with _Files appended, is
			// numbered from 1, and is referenced relative to the page.
			StringAssert.Contains("<IMG SRC=\"out_Files/image1.jpg\" WIDTH=\"20\" HEIGHT=\"10\">", first);
			Assert.IsTrue(File.Exists(Path.Combine(folder, "out_Files/image1.jpg")));
			StringAssert.Contains("Text of page 2", Read(g.GetOutputFileNames()[1]));
		}

		[Test]
		public void NavigatorLinksThePageFilesAndOneFileHoldsAllPages()
		{
			Graphics g = Export("book.html", delegate(HTML html) { html.Navigator.NavigatorType = HTMLPageNavigation.HTMLNavigatorType.FixedToPage; });
			string first = Read(g.GetOutputFileNames()[0]), second = Read(g.GetOutputFileNames()[1]);
			// With FixedToPage each page gets its own file, the second named book_2.html. The
			// first page has a Next link but no link back to itself.
			StringAssert.Contains("<A HREF=\"book_2.html\" TITLE=\"Next\"", first);
			StringAssert.DoesNotContain("HREF=\"book.html\"", first);
			StringAssert.Contains("<A HREF=\"book.html\" TITLE=\"Previous\"", second);

			Graphics single = Export("all.html", delegate(HTML html) { html.Pages.AllPagesInSingleFile = true; });
			Assert.AreEqual(1, single.GetOutputFileNames().Count);
			string all = Read(single.GetOutputFileNames()[0]);
			StringAssert.Contains("Text of page 2", all);
			// All pages share one file, so the second page's text drawn at y 30 sits one page
			// height lower, at PageHeight + 30 px.
			StringAssert.Contains("top:" + (single.HTMLProperties.PageProperties.PageHeight + 30) + "px", all);
			StringAssert.DoesNotContain("TITLE=\"Next\"", all);
		}

		[Test]
		public void ImageFolderFollowsTheFileNameUnlessSet()
		{
			Graphics g = Export("report.html", delegate(HTML html) { });
			string folder = Path.GetDirectoryName(g.HTMLProperties.Save.FileName);
			Assert.IsTrue(File.Exists(Path.Combine(folder, "report_Files/report.css")));

			Graphics set = Export("other.html", delegate(HTML html) { html.ImageFolder = "pictures"; });
			StringAssert.Contains("SRC=\"pictures/image1.jpg\"", Read(set.GetOutputFileNames()[0]));
			Assert.IsTrue(Directory.Exists(Path.Combine(Path.GetDirectoryName(set.HTMLProperties.Save.FileName), "pictures")));
		}

		[Test]
		public void TextColourIsWrittenAsSixHexDigits()
		{
			Graphics g = Export("css.html", delegate(HTML html) { });
			string css = File.ReadAllText(Path.Combine(Path.GetDirectoryName(g.HTMLProperties.Save.FileName), "css_Files/css.css"));
			// Color.FromArgb(0, 8, 255) must come out as 00, 08 and FF, so each component is
			// padded to two digits.
			StringAssert.Contains("color: #0008FF", css);
			Graphics plain = Export("plain.html", delegate(HTML html) { html.StyleSheet.DefaultFont = new Font("DejaVu Sans", 12); });
			StringAssert.Contains("color: #0008FF", File.ReadAllText(Path.Combine(Path.GetDirectoryName(plain.HTMLProperties.Save.FileName), "plain_Files/plain.css")));

			// With OptimizeStyles off, the colour lands inline in the element's style attribute.
			Graphics inline = Export("inline.html", delegate(HTML html) { html.StyleSheet.OptimizeStyles = false; });
			StringAssert.Contains("; color: #0008FF\">", Read(inline.GetOutputFileNames()[0]));
		}
	}
}
