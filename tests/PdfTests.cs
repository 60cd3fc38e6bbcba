/*
 * Holds the shared PDF helpers and the core PDF output checks. Export renders the given pages
 * through CoreTests.Export and returns the saved file name. Run starts an external tool and
 * returns its combined output, and Latin1 loads the file one char per byte so binary streams
 * survive as text. Tests either inspect that raw text, usually with compression off so operators
 * stay readable, or ask pdfinfo and pdftotext.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using NUnit.Framework;
using JalnoTra.DigitalDocumentCreation.PDFDocument;

namespace JalnoTra.DigitalDocumentCreation.Tests
{
	[TestFixture]
	public class PdfTests
	{
		/// <summary>
		/// Output of a command-line tool
		/// </summary>
		internal static string Run(string tool, string arguments)
		{
			ProcessStartInfo start = new ProcessStartInfo(tool, arguments);
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			using (Process process = Process.Start(start))
			{
				// Both streams are read to the end before waiting. Error text is appended so
				// checks can match tool error messages.
				string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
				process.WaitForExit();
				return output;
			}
		}

		internal static string Latin1(string file)
		{
			// Code page 28591 maps bytes 0 to 255 to the same char codes, so GetBytes with it
			// gives back the original bytes.
			return Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(file));
		}

		/// <summary>
		/// A PDF export of the pages drawn by the action, with the settings made on the PDF filter
		/// </summary>
		internal static string Export(Action<PDF> settings, params Action<Graphics>[] pages)
		{
			return CoreTests.Export(DocumentFormats.PDF, "doc.pdf", delegate(Graphics g) { return g.PDFProperties; }, settings, pages).PDFProperties.Save.FileName;
		}

		private static void Uncompressed(PDF pdf)
		{
			pdf.Compression.CompressDocument = false;
		}

		[Test]
		public void PdfExportWritesTheTextOfBothPages()
		{
			string file = Export(delegate(PDF pdf) { pdf.DocumentInfo.Title = "Report"; },
				delegate(Graphics g) { g.DrawString("First page text", new Font("DejaVu Sans", 12), Brushes.Black, 40, 40); },
				delegate(Graphics g) { g.DrawString("Second page text", new Font("DejaVu Sans", 12), Brushes.Black, 40, 40); });

			string info = Run("pdfinfo", file);
			StringAssert.Contains("Pages:           2", info);
			StringAssert.Contains("Title:           Report", info);
			string text = Run("pdftotext", file + " -");
			StringAssert.Contains("First page text", text);
			StringAssert.Contains("Second page text", text);
		}

		[Test]
		public void StreamsAreDeflatedOnlyWhenCompressing()
		{
			Action<Graphics> page = delegate(Graphics g) { g.DrawString("Deflated", new Font("DejaVu Sans", 12), Brushes.Black, 40, 40); };
			string plain = Latin1(Export(Uncompressed, page));
			StringAssert.DoesNotContain("/FlateDecode", plain);
			StringAssert.Contains("(Deflated) Tj", plain);

			string deflated = Latin1(Export(delegate(PDF pdf) { }, page));
			Match stream = Regex.Match(deflated, "/Filter /FlateDecode >>\r\nstream\r\n");
			Assert.IsTrue(stream.Success);
			int start = stream.Index + stream.Length;
			// The stream data begins with a two-byte zlib header that DeflateStream cannot read,
			// so those two bytes are skipped. The text up to endstream is turned back into bytes.
			byte[] data = Encoding.GetEncoding(28591).GetBytes(deflated.Substring(start + 2, deflated.IndexOf("endstream", start) - start - 2));
			StreamReader inflated = new StreamReader(new DeflateStream(new MemoryStream(data), CompressionMode.Decompress), Encoding.GetEncoding(28591));
			StringAssert.Contains("(Deflated) Tj", inflated.ReadToEnd());
		}

		[Test]
		public void ViewerPreferencesAndTransitionAreWritten()
		{
			string pdf = Latin1(Export(delegate(PDF settings)
			{
				settings.ViewerPreferences.HideToolbar = true;
				settings.ViewerPreferences.PageLayout = PDFViewerPreferences.PDFPageLayout.TwoColumnLeft;
				settings.ViewerPreferences.PageMode = PDFViewerPreferences.PDFPageMode.FullScreen;
				settings.SlideShow.TransitionEffects = PDFSlideShow.PDFTransitionEffects.WipeBottomToTop;
				settings.SlideShow.EffectsDuration = 3;
			}, delegate(Graphics g) { }));

			StringAssert.Contains("/PageLayout /TwoColumnLeft /PageMode /FullScreen", pdf);
			StringAssert.Contains("/HideToolbar true /HideMenubar false", pdf);
			// WipeBottomToTop maps to /S /Wipe with direction 90, and EffectsDuration 3 maps to /D
			// 3.
			StringAssert.Contains("/Trans << /Type /Trans /D 3 /S /Wipe /Di 90 >>", pdf);
		}

		[Test]
		public void HyperlinkAnnotationFollowsIncludeHyperLink()
		{
			Action<Graphics> link = delegate(Graphics g)
			{
				g.DrawHyperlink("site", "http://localhost/doc", new Font("DejaVu Sans", 10), Brushes.Blue, 40, 40, new StringFormat());
			};
			string with = Latin1(Export(Uncompressed, link));
			StringAssert.Contains("/Subtype /Link", with);
			StringAssert.Contains("/URI (http://localhost/doc)", with);
			string without = Latin1(Export(delegate(PDF pdf) { pdf.Compression.CompressDocument = false; pdf.DocumentInfo.IncludeHyperLink = false; }, link));
			// With IncludeHyperLink off, the text is still drawn but no annotation array is
			// written.
			StringAssert.DoesNotContain("/Annots", without);
			StringAssert.Contains("(site) Tj", without);
		}

		[Test]
		public void ArcsAndCurvesBecomeBeziersThroughTheirPoints()
		{
			string pdf = Latin1(Export(Uncompressed, delegate(Graphics g)
			{
				g.DrawArc(Pens.Black, 0, 0, 100, 100, 0, 90);
				g.DrawCurve(Pens.Black, new PointF[] {new PointF(0, 0), new PointF(30, 30), new PointF(60, 0)});
			}));

			// The 90 degree arc of the 100 by 100 ellipse runs from (100, 50) to (50, 100). 77.614
			// is 50 + 50 × 0.55228, the usual quarter-circle control factor.
			StringAssert.Contains("100 50 m\r\n100 77.614 77.614 100 50 100 c", pdf);
			// The curve uses tension 0.5, so each control point lies a sixth of a neighbour chord
			// away. For example, (0,0) + (30,30)/6 = (5,5), and (30,30) − ((60,0) − (0,0))/6 =
			// (20,30).
			StringAssert.Contains("0 0 m\r\n5 5 20 30 30 30 c\r\n40 30 55 5 60 0 c", pdf);
		}
	}
}
