/*
 * Tests the Excel export by reading the written .xls back. Workbook takes the "Book" stream out of
 * the OLE2 compound file, walks its records and collects sheets, text cells, number cells, their
 * format indices and picture sizes, keyed "row,col". The tests export pages through a silent
 * component and check where texts land, how they are typed, sheet and file modes, stream output,
 * pictures, line breaks and line spacing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using NUnit.Framework;
using JalnoTra.DigitalDocumentCreation.ExcelDocument;

namespace JalnoTra.DigitalDocumentCreation.Tests
{
	[TestFixture]
	public class ExcelTests
	{
		/// <summary>
		/// The cells of a BIFF5 workbook in an OLE2 file: sheet count, and "row,col" to text or number with its format
		/// </summary>
		internal class Workbook
		{
			internal int Sheets;
			internal Dictionary<string, string> Labels = new Dictionary<string, string>();
			internal Dictionary<string, double> Numbers = new Dictionary<string, double>();
			internal Dictionary<string, int> Formats = new Dictionary<string, int>();
			internal List<Size> Pictures = new List<Size>();

			internal Workbook(byte[] file)
			{
				byte[] book = BookStream(file);
				List<int> xfFormats = new List<int>();
				// Each record is a 2-byte type, a 2-byte length, then length bytes of data.
				for (int i = 0; i + 4 <= book.Length; )
				{
					int type = BitConverter.ToUInt16(book, i), length = BitConverter.ToUInt16(book, i + 2);
					int data = i + 4;
					// An all-zero header ends the walk, as padding would.
					if (length == 0 && type == 0) break;
					// Cell records start with row then column; shorter records get an empty key
					// that no cell check uses.
					string cell = length < 4 ? "" : BitConverter.ToUInt16(book, data) + "," + BitConverter.ToUInt16(book, data + 2);
					if (type == 0x0085) Sheets++;
					if (type == 0x00E0) xfFormats.Add(BitConverter.ToUInt16(book, data + 2));
					// Type 0x0204 carries the text's length at offset 6 and its bytes from offset
					// 8.
					if (type == 0x0204) Labels[cell] = Encoding.ASCII.GetString(book, data + 8, BitConverter.ToUInt16(book, data + 6));
					if (type == 0x0203) Numbers[cell] = BitConverter.ToDouble(book, data + 6);
					if (type == 0x007F) Pictures.Add(new Size(BitConverter.ToUInt16(book, data + 12), BitConverter.ToUInt16(book, data + 14)));
					// Offset 4 indexes the 0x00E0 records in file order, and that record's field
					// at offset 2 is the format index. An XF index 0 cell maps to the first of
					// those.
					if (type == 0x0203 || type == 0x0204) Formats[cell] = xfFormats[BitConverter.ToUInt16(book, data + 4)];
					i = data + length;
				}
			}

			private static byte[] BookStream(byte[] file)
			{
				// The first four bytes must be the compound-file signature.
				Assert.AreEqual(0xE011CFD0u, BitConverter.ToUInt32(file, 0));
				// Sector n starts after the 512-byte header, assuming 512-byte sectors.
				Func<int, int> sector = delegate(int n) { return 512 + n * 512; };
				List<int> fat = new List<int>();
				// Offset 44 holds the FAT sector count and offset 76 the list of those sectors,
				// each adding 128 entries.
				for (int i = 0; i < BitConverter.ToInt32(file, 44); i++)
				{
					int fatSector = BitConverter.ToInt32(file, 76 + 4 * i);
					for (int j = 0; j < 128; j++) fat.Add(BitConverter.ToInt32(file, sector(fatSector) + 4 * j));
				}
				int directory = sector(BitConverter.ToInt32(file, 48));
				// Only the first directory sector is scanned: four 128-byte entries whose names
				// begin in UTF-16.
				for (int entry = directory; entry < directory + 512; entry += 128)
				{
					if (Encoding.Unicode.GetString(file, entry, 8) == "Book")
					{
						int size = BitConverter.ToInt32(file, entry + 120);
						MemoryStream book = new MemoryStream();
						// Starting at the entry's first sector (offset 116), each next sector
						// comes from the FAT until a negative end marker. The result is cut to the
						// size at offset 120.
						for (int s = BitConverter.ToInt32(file, entry + 116); s >= 0; s = fat[s]) book.Write(file, sector(s), 512);
						book.SetLength(size);
						return book.ToArray();
					}
				}
				throw new InvalidDataException("no Book stream");
			}
		}

		private Graphics ExcelComponent(List<string> errors)
		{
			Graphics g = CoreTests.Component(DocumentFormats.EXCEL, errors);
			g.ExcelProperties.Save.FileName = CoreTests.TempFile("book.xls");
			return g;
		}

		private static void TextPage(Graphics g, params string[] texts)
		{
			g.BeginPage();
			Font font = new Font("DejaVu Sans", 10);
			for (int i = 0; i < texts.Length; i++)
			{
				// Texts at x 64, 128 and so on at y 34 are expected in row 0, columns 1, 2 and so
				// on.
				g.DrawString(texts[i], font, Brushes.Black, 64 * (i + 1), 34);
			}
			g.DrawLine(Pens.Blue, 0, 100, 200, 100);
			g.EndPage();
		}

		[TestCase("AllPagesInOne", 1, 1)]
		[TestCase("OneSheetPerPage", 1, 2)]
		[TestCase("SeparateFilePerPage", 2, 1)]
		public void ExcelExportWritesTheCellsOfBothPages(string mode, int files, int sheets)
		{
			List<string> errors = new List<string>();
			Graphics g = ExcelComponent(errors);
			// The mode's property is set by name, since the three modes share one test.
			typeof(SheetProperties).GetProperty(mode).SetValue(g.ExcelProperties.Sheets, true, null);
			g.BeginDoc();
			TextPage(g, "first", "123");
			TextPage(g, "second", "456");
			g.EndDoc();

			Assert.IsEmpty(errors);
			Assert.AreEqual(files, g.GetOutputFileNames().Count);
			Workbook book = new Workbook(File.ReadAllBytes(g.GetOutputFileNames()[0]));
			Assert.AreEqual(sheets, book.Sheets);
			Assert.AreEqual("first", book.Labels["0,1"]);
			Assert.AreEqual(123.0, book.Numbers["0,2"]);
			// The last output file holds the second page in all three modes.
			Workbook last = new Workbook(File.ReadAllBytes(g.GetOutputFileNames()[files - 1]));
			CollectionAssert.Contains(last.Labels.Values, "second");
			CollectionAssert.Contains(last.Numbers.Values, 456.0);
		}

		[Test]
		public void ExcelExportWritesIntoTheCallersStream()
		{
			List<string> errors = new List<string>();
			Graphics g = ExcelComponent(errors);
			MemoryStream stream = new MemoryStream();
			g.OutputToStream = true;
			g.UserStream = stream;
			g.BeginDoc();
			TextPage(g, "streamed");
			g.EndDoc();

			// The caller's stream must stay open after EndDoc, and no file is written.
			Assert.IsTrue(stream.CanWrite);
			Assert.AreEqual("streamed", new Workbook(stream.ToArray()).Labels["0,1"]);
			Assert.IsFalse(File.Exists(g.ExcelProperties.Save.FileName));
		}

		[Test]
		public void TextsAreTypedAsNumbersCurrencyPercentOrText()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// A fixed culture makes "56.78", "$12.50" and "15%" parse the same on every machine.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			try
			{
				List<string> errors = new List<string>();
				Graphics g = ExcelComponent(errors);
				g.BeginDoc();
				TextPage(g, "1234", "56.78", "$12.50", "15%", "abc");
				g.EndDoc();
				Workbook best = new Workbook(File.ReadAllBytes(g.GetOutputFileNames()[0]));
				Assert.AreEqual(1234.0, best.Numbers["0,1"]);
				Assert.AreEqual(1, best.Formats["0,1"]);
				Assert.AreEqual(56.78, best.Numbers["0,2"]);
				Assert.AreEqual(2, best.Formats["0,2"]);
				Assert.AreEqual(12.5, best.Numbers["0,3"]);
				Assert.AreEqual(7, best.Formats["0,3"]);
				// "15%" is stored as the fraction 0.15.
				Assert.AreEqual(0.15, best.Numbers["0,4"], 1e-9);
				Assert.AreEqual(10, best.Formats["0,4"]);
				Assert.AreEqual("abc", best.Labels["0,5"]);

				// The second export reuses the file name, so the file read back is the new one;
				// every text becomes a label with format 0.
				g.ExcelProperties.Cells.AllTextInGeneralFormat = true;
				g.BeginDoc();
				TextPage(g, "1234", "$12.50");
				g.EndDoc();
				Workbook text = new Workbook(File.ReadAllBytes(g.GetOutputFileNames()[0]));
				Assert.IsEmpty(text.Numbers);
				Assert.AreEqual("$12.50", text.Labels["0,2"]);
				Assert.AreEqual(0, text.Formats["0,2"]);
				Assert.IsEmpty(errors);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Test]
		public void SheetModesExcludeEachOther()
		{
			SheetProperties sheets = new SheetProperties();
			// Setting one mode clears the others, and setting the current mode false leaves it
			// set, so one mode always holds.
			sheets.OneSheetPerPage = true;
			Assert.IsFalse(sheets.AllPagesInOne);
			sheets.SeparateFilePerPage = true;
			Assert.IsFalse(sheets.OneSheetPerPage);
			sheets.SeparateFilePerPage = false;
			Assert.IsTrue(sheets.SeparateFilePerPage);
		}

		[Test]
		public void AMetafileDrawnToASizeIsAPictureOfThatSize()
		{
			Metafile metafile;
			using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
			using (System.Drawing.Graphics screen = form.CreateGraphics())
			{
				IntPtr hdc = screen.GetHdc();
				// A metafile needs a device context as its reference; the form's screen graphics
				// supplies one.
				metafile = new Metafile(new MemoryStream(), hdc, new Rectangle(0, 0, 50, 50), MetafileFrameUnit.Pixel);
				screen.ReleaseHdc(hdc);
			}
			using (System.Drawing.Graphics canvas = System.Drawing.Graphics.FromImage(metafile))
			{
				canvas.FillRectangle(Brushes.Green, 0, 0, 50, 50);
			}
			List<string> errors = new List<string>();
			Graphics g = ExcelComponent(errors);
			g.BeginDoc();
			g.BeginPage();
			g.DrawImage(metafile, 100, 400, 200, 100);
			g.DrawImage(new Bitmap(10, 10, PixelFormat.Format8bppIndexed), 100, 600, 40, 30);
			g.EndPage();
			g.EndDoc();

			Assert.IsEmpty(errors);
			List<Size> pictures = new Workbook(File.ReadAllBytes(g.GetOutputFileNames()[0])).Pictures;
			// The metafile drawn at 200x100 must come out at that size within 4; the indexed
			// bitmap must come out exactly at 40x30.
			Assert.AreEqual(200, pictures[0].Width, 4);
			Assert.AreEqual(100, pictures[0].Height, 4);
			Assert.AreEqual(new Size(40, 30), pictures[1]);
		}

		/// <summary>
		/// The timeout ends the test if wrapping into a 2-wide rectangle never finishes.
		/// </summary>
		[Test, Timeout(20000)]
		public void EveryLineOfABrokenOrWrappedTextIsACell()
		{
			List<string> errors = new List<string>();
			Graphics g = ExcelComponent(errors);
			g.BeginDoc();
			g.BeginPage();
			Font font = new Font("DejaVu Sans", 10);
			// The leading and the doubled line breaks must each take a row, putting "first" at row
			// 3 and "third" at row 5.
			g.DrawString("\nfirst\n\nthird", font, Brushes.Black, 64, 34);
			// A 2-unit-wide rectangle forces each character onto its own line and cell.
			g.DrawString("ab", font, Brushes.Black, new RectangleF(320, 34, 2, 200));
			g.EndPage();
			g.EndDoc();

			Assert.IsEmpty(errors);
			Workbook book = new Workbook(File.ReadAllBytes(g.GetOutputFileNames()[0]));
			Assert.AreEqual("first", book.Labels["3,1"]);
			Assert.AreEqual("third", book.Labels["5,1"]);
			CollectionAssert.IsSubsetOf(new string[] {"a", "b"}, book.Labels.Values);
		}

		/// <summary>
		/// The texts are 68 units apart: Actual keeps the gap as rows (row 6), NoBlank packs them
		/// (row 1) and TwoBlank puts two empty rows between them (row 3).
		/// </summary>
		[TestCase(TextSpacing.Actual, 6)]
		[TestCase(TextSpacing.NoBlank, 1)]
		[TestCase(TextSpacing.TwoBlank, 3)]
		public void LineSpacingSetsTheRowsBetweenLines(TextSpacing spacing, int secondRow)
		{
			List<string> errors = new List<string>();
			Graphics g = ExcelComponent(errors);
			g.ExcelProperties.Objects.LineSpacing = spacing;
			g.BeginDoc();
			g.BeginPage();
			Font font = new Font("DejaVu Sans", 10);
			g.DrawString("one", font, Brushes.Black, 64, 34);
			g.DrawString("two", font, Brushes.Black, 64, 102);
			g.EndPage();
			g.EndDoc();

			Workbook book = new Workbook(File.ReadAllBytes(g.GetOutputFileNames()[0]));
			Assert.AreEqual("one", book.Labels["0,1"]);
			Assert.AreEqual("two", book.Labels[secondRow + ",1"]);
		}
	}
}
