/*
 * Exercises the Graphics component end to end. Helpers build a silent component whose OnError
 * messages go into a list, point the chosen format's Save.FileName into a fresh temp directory,
 * and drive BeginDoc, BeginPage, drawing, EndPage and EndDoc in that order. The tests read the
 * written files back to check page layout, per-page file naming, image logging, assigned format
 * objects, call-order errors and Abort.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using NUnit.Framework;

namespace JalnoTra.DigitalDocumentCreation.Tests
{
	[TestFixture]
	public class CoreTests
	{
		internal static string TempFile(string name)
		{
			// A new GUID directory per call keeps equal names from different tests or runs apart,
			// so the File.Exists checks see only this test's output.
			string dir = Path.Combine(Path.GetTempPath(), "ddc-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return Path.Combine(dir, name);
		}

		/// <summary>
		/// A silent component for the format, its errors collected
		/// </summary>
		internal static Graphics Component(DocumentFormats format, List<string> errors)
		{
			Graphics g = new Graphics();
			g.SelectedFormat = format;
			g.SilentMode = true;
			g.ShowPropertiesDialog = false;
			g.ShowProgressDialog = false;
			// Errors reach the list instead of a dialog, so a test can assert on them.
			g.OnError += delegate(string message) { errors.Add(message); };
			return g;
		}

		/// <summary>
		/// A silent export of the pages drawn by the actions, with the settings made on the format's filter
		/// </summary>
		internal static Graphics Export<T>(DocumentFormats format, string name, Func<Graphics, T> filter, Action<T> settings, params Action<Graphics>[] pages) where T : Main
		{
			List<string> errors = new List<string>();
			Graphics g = Component(format, errors);
			// filter runs twice, so it must yield the same object both times. The file name is set
			// first, so settings may still override it.
			filter(g).Save.FileName = TempFile(name);
			settings(filter(g));
			g.BeginDoc();
			foreach (Action<Graphics> page in pages)
			{
				g.BeginPage();
				page(g);
				g.EndPage();
			}
			g.EndDoc();
			// Every Export caller thus fails on any reported error, not only on its own asserts.
			Assert.IsEmpty(errors);
			return g;
		}

		/// <summary>
		/// Draws one text and one line, so each page adds one DrawString and one DrawLine entry.
		/// </summary>
		internal static void DrawPage(Graphics g, string text)
		{
			g.BeginPage();
			g.DrawString(text, new Font("DejaVu Sans", 12), Brushes.Black, 40, 40);
			g.DrawLine(Pens.Red, 10, 10, 200, 10);
			g.EndPage();
		}

		[Test]
		public void XmlExportWritesBothPagesUnderTheRootCaption()
		{
			List<string> errors = new List<string>();
			Graphics g = Component(DocumentFormats.XML, errors);
			string file = TempFile("out.xml");
			g.XMLProperties.Save.FileName = file;
			g.XMLProperties.XMLSettings.RootCaption = "Report";
			g.BeginDoc();
			DrawPage(g, "first page");
			DrawPage(g, "second page");
			g.EndDoc();

			CollectionAssert.AreEqual(new string[] {file}, g.GetOutputFileNames());
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			Assert.AreEqual("Report", doc.DocumentElement.Name);
			// Both pages' texts sit directly under the root, the second page's text second.
			XmlNodeList texts = doc.SelectNodes("/Report/DrawString/Text");
			Assert.AreEqual(2, texts.Count);
			Assert.AreEqual("second page", texts[1].InnerText);
			Assert.AreEqual(2, doc.SelectNodes("/Report/DrawLine").Count);
			Assert.IsEmpty(errors);
		}

		[Test]
		public void SeparateFilesPerPageAreNamedAfterTheFile()
		{
			List<string> errors = new List<string>();
			Graphics g = Component(DocumentFormats.XML, errors);
			string file = TempFile("doc.xml");
			g.XMLProperties.Save.FileName = file;
			g.XMLProperties.XMLSettings.AllPagesInSingleFile = false;
			g.BeginDoc();
			DrawPage(g, "one");
			DrawPage(g, "two");
			g.EndDoc();

			// With one file per page, the first page keeps the given name and page 2 gets "_2"
			// before the extension.
			string second = Path.Combine(Path.GetDirectoryName(file), "doc_2.xml");
			CollectionAssert.AreEqual(new string[] {file, second}, g.GetOutputFileNames());
			XmlDocument doc = new XmlDocument();
			doc.Load(second);
			Assert.AreEqual("two", doc.SelectSingleNode("//DrawString/Text").InnerText);
			Assert.AreEqual("2", doc.SelectSingleNode("//BeginPage/PageNo").InnerText);
		}

		[Test]
		public void XmlLogsAnImageDrawnToASizeAsAnImageAtItsPlace()
		{
			Bitmap bitmap = new Bitmap(40, 30);
			using (System.Drawing.Graphics canvas = System.Drawing.Graphics.FromImage(bitmap))
			{
				canvas.Clear(Color.Red);
			}
			// The 40x30 bitmap is drawn into an 80x60 rectangle at (400, 500), so the log must
			// carry the target size, not the source size.
			Graphics g = Export(DocumentFormats.XML, "image.xml", delegate(Graphics c) { return c.XMLProperties; }, delegate(XMLDocument.XML xml) { },
				delegate(Graphics c) { c.DrawImage(bitmap, new Rectangle(400, 500, 80, 60)); });

			XmlDocument doc = new XmlDocument();
			doc.Load(g.XMLProperties.Save.FileName);
			XmlNode node = doc.SelectSingleNode("//DrawImage");
			Assert.AreEqual("400", node.SelectSingleNode("X").InnerText);
			Assert.AreEqual("500", node.SelectSingleNode("Y").InnerText);
			// The Image node holds the picture base64 encoded; size is checked within 4 pixels and
			// colour at the centre.
			using (Bitmap image = new Bitmap(new MemoryStream(Convert.FromBase64String(node.SelectSingleNode("Image").InnerText))))
			{
				Assert.AreEqual(80, image.Width, 4);
				Assert.AreEqual(60, image.Height, 4);
				Assert.AreEqual(Color.Red.ToArgb(), image.GetPixel(image.Width / 2, image.Height / 2).ToArgb());
			}
		}

		[Test]
		public void AFormatObjectAssignedToTheComponentIsTheOneThatExports()
		{
			PDFDocument.PDF pdf = new PDFDocument.PDF();
			pdf.DocumentInfo.Title = "Assigned";
			// The filter swaps in a prepared PDF object and sets SilentMode again. The title found
			// by pdfinfo proves the assigned object, not a default, wrote the file.
			Export(DocumentFormats.PDF, "doc.pdf", delegate(Graphics c) { c.PDFProperties = pdf; c.SilentMode = true; return c.PDFProperties; }, delegate(PDFDocument.PDF p) { }, delegate(Graphics c) { });
			StringAssert.Contains("Title:           Assigned", PdfTests.Run("pdfinfo", pdf.Save.FileName));

			Images.Images png = new Images.Images(10);
			png.PageProperties.PageWidth = 300;
			// The width set on the assigned image object must reach the PNG, which is 300 pixels
			// wide.
			Graphics g = Export(DocumentFormats.PNG, "page.png", delegate(Graphics c) { c.ImageProperties = png; c.SilentMode = true; return c.ImageProperties; }, delegate(Images.Images p) { }, delegate(Graphics c) { });
			using (Bitmap page = new Bitmap(g.GetOutputFileNames()[0]))
			{
				Assert.AreEqual(300, page.Width);
			}
		}

		[Test]
		public void BeginPageBeforeBeginDocIsACallOrderError()
		{
			List<string> errors = new List<string>();
			Graphics g = Component(DocumentFormats.XML, errors);
			g.XMLProperties.Save.FileName = TempFile("order.xml");
			// No BeginDoc came first, so the whole sequence must report the call-order error and
			// write nothing.
			g.BeginPage();
			g.DrawString("never", new Font("DejaVu Sans", 12), Brushes.Black, 0, 0);
			g.EndPage();
			g.EndDoc();

			CollectionAssert.Contains(errors, Constants.CallOrderError);
			Assert.IsFalse(File.Exists(g.XMLProperties.Save.FileName));
		}

		[Test]
		public void AbortStopsTheExportAndTheNextOneRuns()
		{
			List<string> errors = new List<string>();
			Graphics g = Component(DocumentFormats.XML, errors);
			string file = TempFile("aborted.xml");
			g.XMLProperties.Save.FileName = file;
			g.BeginDoc();
			g.BeginPage();
			// After Abort the remaining drawing and the End calls are ignored, without an error
			// and without a file.
			g.Abort();
			g.DrawString("lost", new Font("DejaVu Sans", 12), Brushes.Black, 0, 0);
			g.EndPage();
			g.EndDoc();
			Assert.IsFalse(File.Exists(file));

			// The same component must run a full export again after the abort, with the new root
			// name.
			g.XMLProperties.XMLSettings.RootCaption = "Again";
			g.BeginDoc();
			DrawPage(g, "kept");
			g.EndDoc();
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			Assert.AreEqual("kept", doc.SelectSingleNode("/Again/DrawString/Text").InnerText);
			Assert.IsEmpty(errors);
		}
	}
}
