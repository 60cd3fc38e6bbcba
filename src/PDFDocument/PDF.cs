/*
 * Writes a PDF file or stream in one forward pass as the base Document drives it: BeginDoc opens
 * the output and writes the header, each BeginPage/EndPage pair turns the page's collected
 * operators into a content stream plus a page object, and EndDoc writes the shared objects, the
 * cross-reference table and the trailer. Object numbers come from nextObject, starting after the
 * fixed numbers PDFConstants reserves for objects written only at the end, so those can list every
 * page, font and image. Each object's byte offset is recorded in offsets as it is written, which
 * is what lets EndDoc build the xref table. Drawing calls belong between BeginPage and EndPage
 * because they append to that page's content builder.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using JalnoTra.DigitalDocumentCreation.ZLIB;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	/// <summary>
	/// PDF 1.4 writer: one content stream a page, drawn in pixels (96 per inch) on a flipped page
	/// </summary>
	[Serializable]
	public sealed partial class PDF : Document
	{
		/// <summary>
		/// The settings objects are serialized with the exporter, while the per-export state below
		/// is NonSerialized and rebuilt in BeginDoc.
		/// </summary>
		private PDFCompression compression;
		private PDFFontEmbedding fontEmbedding;
		private PDFDocumentSecurity documentSecurity;
		private PDFViewerPreferences viewerPreferences;
		private PDFSlideShow slideShow;

		[NonSerialized] private Stream output;
		/// <summary>
		/// Byte position of each object, indexed by object number; numbers with no object stay null
		/// and become free entries in the xref table.
		/// </summary>
		[NonSerialized] private ArrayList offsets;
		/// <summary>
		/// Object numbers of finished pages in the order EndPage wrote them, later listed as /Kids.
		/// </summary>
		[NonSerialized] private ArrayList pageObjects;
		[NonSerialized] private ArrayList fonts;
		/// <summary>
		/// Collects a name and reference for every placed image, written into the single resources
		/// dictionary in EndDoc, so all pages share one XObject table.
		/// </summary>
		[NonSerialized] private StringBuilder xObjects;
		[NonSerialized] private StringBuilder content;
		[NonSerialized] private StringBuilder annotations;
		[NonSerialized] private System.Drawing.Graphics measure;
		[NonSerialized] private Bitmap measureBitmap;
		/// <summary>
		/// Next free object number; each new object takes it and increments it, so at the end it
		/// equals the trailer's /Size.
		/// </summary>
		private int nextObject;
		private int pageObject;
		private int imageCount;

		internal PDF()
		{
			this.Save.FileNameFilter = "*." + PDFConstants.strDefaultPDFExt;
			this.strDialogFilter = PDFConstants.strDialogFilter;
			this.compression = new PDFCompression();
			this.fontEmbedding = new PDFFontEmbedding();
			this.documentSecurity = new PDFDocumentSecurity();
			this.viewerPreferences = new PDFViewerPreferences();
			this.slideShow = new PDFSlideShow();
		}

		#region Settings

		[TypeConverter(typeof(ExpandableObjectConverter))]
		public PDFCompression Compression
		{
			get { return this.compression; }
		}

		[TypeConverter(typeof(ExpandableObjectConverter))]
		public PDFFontEmbedding FontEmbedding
		{
			get { return this.fontEmbedding; }
		}

		[TypeConverter(typeof(ExpandableObjectConverter))]
		public PDFDocumentSecurity DocumentSecurity
		{
			get { return this.documentSecurity; }
		}

		[TypeConverter(typeof(ExpandableObjectConverter))]
		public PDFViewerPreferences ViewerPreferences
		{
			get { return this.viewerPreferences; }
		}

		[TypeConverter(typeof(ExpandableObjectConverter))]
		public PDFSlideShow SlideShow
		{
			get { return this.slideShow; }
		}

		protected override bool RestrictPropertyChange
		{
			get
			{
				return base.RestrictPropertyChange;
			}
			// Locks or unlocks every settings object together, including the nested permissions,
			// so none of them can change while restricted.
			set
			{
				base.RestrictPropertyChange = value;
				this.compression.IsReadOnly = value;
				this.fontEmbedding.IsReadOnly = value;
				this.documentSecurity.IsReadOnly = value;
				this.documentSecurity.Permissions.IsReadOnly = value;
				this.viewerPreferences.IsReadOnly = value;
				this.slideShow.IsReadOnly = value;
			}
		}

		protected internal override bool ShowSetupModal()
		{
			PDFDlg dialog = new PDFDlg();
			dialog.ExportFilter = this;
			dialog.SaveDialogFilter = PDFConstants.strDialogFilter + "|*." + PDFConstants.strDefaultPDFExt;
			dialog.Text = PDFConstants.strDialogText;
			// True only when the dialog closes with OK; the dialog is disposed either way.
			bool result = dialog.ShowDialog() == DialogResult.OK;
			dialog.Dispose();
			return result;
		}

		#endregion

		#region Document and pages

		protected internal override void BeginDoc()
		{
			base.BeginDoc();
			if (this.IsExportCanceled) return;
			this.ReportFileNames.Add(this.Save.FileName);
			try
			{
				// A caller's stream is truncated to empty so no earlier content survives; a file
				// is created or overwritten.
				this.output = this.ExportToStream ? this.UserStrm : new FileStream(this.Save.FileName, FileMode.Create, FileAccess.Write);
				if (this.ExportToStream)
				{
					this.output.SetLength(0);
				}
			}
			catch (Exception exception)
			{
				// On failure the error goes through RaiseError and the per-export lists below are
				// not created.
				this.RaiseError(CommonConstants.strOutputFileError + " " + exception.Message);
				return;
			}
			this.offsets = new ArrayList();
			this.pageObjects = new ArrayList();
			this.fonts = new ArrayList();
			this.xObjects = new StringBuilder();
			// Objects 1 to FixedObjects are reserved for catalog, pages, info, ProcSet and
			// resources, all written in EndDoc; with FixedObjects = 5 the first dynamic object is
			// 6.
			this.nextObject = PDFConstants.FixedObjects + 1;
			this.imageCount = 0;
			this.measureBitmap = new Bitmap(1, 1);
			this.measure = System.Drawing.Graphics.FromImage(this.measureBitmap);
			// Encryption state is started before anything is written, since WriteStream and Text
			// encrypt with it.
			this.documentSecurity.BeginEncrypt();
			// The second comment line holds bytes above 127, which marks the file as binary for
			// tools that inspect the header.
			this.Write("%PDF-1.4" + CommonConstants.nl + "%\u00E2\u00E3\u00CF\u00D3" + CommonConstants.nl);
		}

		protected internal override void BeginPage()
		{
			base.BeginPage();
			if (this.IsExportCanceled) return;
			// The page number is taken before any of the page's own objects, so its images and
			// content stream get higher numbers; e.g. with nextObject 6 the page is 6, an image on
			// it 7 and the content stream 8.
			this.pageObject = this.nextObject++;
			this.content = new StringBuilder();
			this.annotations = new StringBuilder();
			// Scales by 0.75 and flips y, translating by the page height in points, so all later
			// operators use pixel coordinates with y growing downward from the page top.
			this.content.Append("0.75 0 0 -0.75 0 " + N(CommonConstants.PixelsToPoints(this.PageProperties.PageHeight)) + " cm" + CommonConstants.nl);
		}

		protected internal override void EndPage()
		{
			if (this.IsExportCanceled) return;
			base.EndPage();
			// The content goes out one byte per character, so characters above 255 become '?'.
			int contentObject = this.WriteStream(Latin1(this.content.ToString()), "", true);
			string page = "<< /Type /Page /Parent " + PDFConstants.ObjectReference(PDFConstants.PagesObject) + " /Resources " + PDFConstants.ObjectReference(PDFConstants.ResourcesObject) +
				" /MediaBox [0 0 " + N(CommonConstants.PixelsToPoints(this.PageProperties.PageWidth)) + " " + N(CommonConstants.PixelsToPoints(this.PageProperties.PageHeight)) + "]" +
				" /Contents " + PDFConstants.ObjectReference(contentObject);
			// The effect's integer value indexes TransitionStyles, so the enum order and that
			// array must match.
			if (this.slideShow.TransitionEffects != PDFSlideShow.PDFTransitionEffects.None)
			{
				page += " /Trans << /Type /Trans /D " + this.slideShow.EffectsDuration + " /S " + PDFConstants.TransitionStyles[(int)this.slideShow.TransitionEffects] + " >>";
			}
			if (this.annotations.Length > 0)
			{
				page += " /Annots [" + this.annotations + "]";
			}
			// The page object follows its content stream in the file, which works because the xref
			// stores offsets, not order.
			this.WriteObject(this.pageObject, page + " >>");
			this.pageObjects.Add(this.pageObject);
			this.content = null;
		}

		protected internal override void EndDoc()
		{
			if (this.IsExportCanceled) return;
			StringBuilder fontResources = new StringBuilder();
			// Fonts are written under the invariant culture so number formatting inside WriteFont
			// uses '.' decimals; the finally restores the caller's culture even if writing throws.
			CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			try
			{
				foreach (PDFFont font in this.fonts)
				{
					// Each font is written before the resources dictionary, which references its
					// object number under the name /F plus its index.
					this.WriteFont(font);
					fontResources.Append(" /F" + font.Index + " " + PDFConstants.ObjectReference(font.ObjectNumber));
				}
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
			// Every page points to this one resources object, so all fonts and images of the
			// document are available on every page.
			this.WriteObject(PDFConstants.ResourcesObject, "<< /ProcSet " + PDFConstants.ObjectReference(PDFConstants.ProcSetObject) + " /Font <<" + fontResources + " >> /XObject <<" + this.xObjects + " >> >>");
			this.WriteObject(PDFConstants.ProcSetObject, "[/PDF /Text /ImageB /ImageC]");
			StringBuilder kids = new StringBuilder();
			foreach (int page in this.pageObjects)
			{
				kids.Append(PDFConstants.ObjectReference(page) + " ");
			}
			// e.g. pages 6 and 9 give '/Kids [6 0 R 9 0 R] /Count 2'.
			this.WriteObject(PDFConstants.PagesObject, "<< /Type /Pages /Kids [" + kids.ToString().Trim() + "] /Count " + this.pageObjects.Count + " >>");
			// Null info fields become empty strings; each goes through Text with the info object's
			// number, which encryption uses when enabled.
			this.WriteObject(PDFConstants.InfoObject, "<< /Title " + this.Text(this.DocumentInfo.Title, PDFConstants.InfoObject) + " /Author " + this.Text(this.DocumentInfo.Author, PDFConstants.InfoObject) +
				" /Subject " + this.Text(this.DocumentInfo.Subject, PDFConstants.InfoObject) + " /Keywords " + this.Text(this.DocumentInfo.Keywords, PDFConstants.InfoObject) +
				" /Creator " + this.Text(CommonConstants.strProductName, PDFConstants.InfoObject) + " /Producer " + this.Text(CommonConstants.strProductName, PDFConstants.InfoObject) +
				" /CreationDate " + this.Text("D:" + DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture), PDFConstants.InfoObject) + " >>");
			// Layout and mode names are looked up by enum value, and each flag by Convert.ToByte,
			// 0 for false and 1 for true.
			this.WriteObject(PDFConstants.CatalogObject, "<< /Type /Catalog /Pages " + PDFConstants.ObjectReference(PDFConstants.PagesObject) +
				" /PageLayout /" + PDFConstants.PageLayoutNames[(int)this.viewerPreferences.PageLayout] + " /PageMode /" + PDFConstants.PageModeNames[(int)this.viewerPreferences.PageMode] +
				" /ViewerPreferences << /HideToolbar " + PDFConstants.BooleanNames[Convert.ToByte(this.viewerPreferences.HideToolbar)] +
				" /HideMenubar " + PDFConstants.BooleanNames[Convert.ToByte(this.viewerPreferences.HideMenubar)] +
				" /HideWindowUI " + PDFConstants.BooleanNames[Convert.ToByte(this.viewerPreferences.HideWindowsUI)] +
				" /FitWindow " + PDFConstants.BooleanNames[Convert.ToByte(this.viewerPreferences.FitWindow)] +
				" /CenterWindow " + PDFConstants.BooleanNames[Convert.ToByte(this.viewerPreferences.CenterWindow)] + " >> >>");
			// /Size is one past the highest object number, counting the free object 0.
			string trailer = "/Size " + this.nextObject + " /Root " + PDFConstants.ObjectReference(PDFConstants.CatalogObject) + " /Info " + PDFConstants.ObjectReference(PDFConstants.InfoObject);
			if (this.documentSecurity.EncryptDocument)
			{
				// The encrypt dictionary takes the last number, so the trailer is rebuilt after
				// the increment to keep /Size correct.
				int encryptObject = this.nextObject++;
				this.SetOffset(encryptObject);
				this.Write(this.documentSecurity.GetDictionary(encryptObject));
				string id = Common.Utils.Convert(this.documentSecurity.FileID, 16);
				trailer = "/Size " + this.nextObject + " /Root " + PDFConstants.ObjectReference(PDFConstants.CatalogObject) + " /Info " + PDFConstants.ObjectReference(PDFConstants.InfoObject) +
					" /Encrypt " + PDFConstants.ObjectReference(encryptObject) + " /ID [<" + id + "> <" + id + ">]";
			}
			this.documentSecurity.EndEncrypt();

			// startxref must point at the 'xref' keyword, so the position is taken before the
			// table is written.
			long xref = this.output.Position;
			StringBuilder table = new StringBuilder("xref" + CommonConstants.nl + "0 " + this.nextObject + CommonConstants.nl + "0000000000 65535 f" + CommonConstants.nl);
			// One entry per number from 1 to nextObject - 1; a number never given an offset, null
			// or beyond the list, is written as a free entry with offset 0.
			for (int i = 1; i < this.nextObject; i++)
			{
				long offset = i < this.offsets.Count && this.offsets[i] != null ? (long)this.offsets[i] : 0;
				table.Append(offset.ToString("0000000000") + (offset == 0 ? " 65535 f" : " 00000 n") + CommonConstants.nl);
			}
			table.Append("trailer" + CommonConstants.nl + "<< " + trailer + " >>" + CommonConstants.nl + "startxref" + CommonConstants.nl + xref + CommonConstants.nl + "%%EOF" + CommonConstants.nl);
			this.Write(table.ToString());
			this.output.Flush();
			// A caller's stream is flushed but left open; only the file created in BeginDoc is
			// closed.
			if (!this.ExportToStream)
			{
				this.output.Close();
			}
			this.output = null;
			this.measure.Dispose();
			this.measureBitmap.Dispose();
			base.EndDoc();
		}

		#endregion

		#region Objects

		/// <summary>
		/// At most three decimals, trailing zeros dropped, '.' always: 792.0 gives '792', 12.3456
		/// gives '12.346'.
		/// </summary>
		private static string N(double value)
		{
			return value.ToString("0.###", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// A string whose characters are bytes, as bytes
		/// </summary>
		private static byte[] Latin1(string text)
		{
			byte[] bytes = new byte[text.Length];
			for (int i = 0; i < text.Length; i++)
			{
				// Characters outside 0 to 255 can't fit one byte and become '?'.
				bytes[i] = text[i] < 256 ? (byte)text[i] : (byte)'?';
			}
			return bytes;
		}

		/// <summary>
		/// Bytes as a string whose characters are bytes
		/// </summary>
		private static string Bytes(byte[] bytes)
		{
			// Each byte becomes the character of the same value, so Latin1(Bytes(b)) returns b
			// unchanged.
			StringBuilder text = new StringBuilder(bytes.Length);
			foreach (byte b in bytes)
			{
				text.Append((char)b);
			}
			return text.ToString();
		}

		/// <summary>
		/// A string object: a literal, or hexadecimal when the document is encrypted
		/// </summary>
		private string Text(string text, int objectNumber)
		{
			return this.documentSecurity.Encrypt(text == null ? "" : text, objectNumber, 0);
		}

		private void Write(string text)
		{
			byte[] bytes = Latin1(text);
			this.output.Write(bytes, 0, bytes.Length);
		}

		private void SetOffset(int objectNumber)
		{
			// Pads with nulls up to the object number so objects can be written in any order.
			while (this.offsets.Count <= objectNumber)
			{
				this.offsets.Add(null);
			}
			this.offsets[objectNumber] = this.output.Position;
		}

		private void WriteObject(int objectNumber, string body)
		{
			this.SetOffset(objectNumber);
			this.Write(PDFConstants.ObjectHeader(objectNumber) + CommonConstants.nl + body + CommonConstants.nl + "endobj" + CommonConstants.nl);
		}

		/// <summary>
		/// Writes a stream object, deflated when the document is compressed and the data is not already, then encrypted
		/// </summary>
		private int WriteStream(byte[] data, string entries, bool compressible)
		{
			// The number is taken first because the encryption call below needs it.
			int objectNumber = this.nextObject++;
			// Compression runs before encryption, and /Length is taken from data after both steps.
			if (compressible && this.compression.CompressDocument)
			{
				data = Deflater.Deflate(data, PDFConstants.CompressionLevels[(int)this.compression.CompressionLevel]);
				entries += " /Filter /FlateDecode";
			}
			if (this.documentSecurity.EncryptDocument)
			{
				MemoryStream source = new MemoryStream(data);
				MemoryStream encrypted = new MemoryStream();
				this.documentSecurity.Encrypt(ref source, ref encrypted, objectNumber, 0);
				data = encrypted.ToArray();
			}
			this.SetOffset(objectNumber);
			this.Write(PDFConstants.ObjectHeader(objectNumber) + CommonConstants.nl + "<< /Length " + data.Length + entries + " >>" + CommonConstants.nl + "stream" + CommonConstants.nl);
			// Written directly rather than through Write, so the binary data is not re-encoded.
			this.output.Write(data, 0, data.Length);
			this.Write(CommonConstants.nl + "endstream" + CommonConstants.nl + "endobj" + CommonConstants.nl);
			return objectNumber;
		}

		#endregion

		#region Images

		/// <summary>
		/// Writes the image as an XObject, JPEG or deflated RGB as Image.ImageFormat says, and places it
		/// </summary>
		private void PlaceImage(Image image, float x, float y, float width, float height)
		{
			// Placements smaller than one pixel in either direction are skipped; a zero-size
			// source image is treated as 1x1.
			if (width < 1 || height < 1) return;
			int pixelsWide = Math.Max(1, image.Width), pixelsHigh = Math.Max(1, image.Height);
			byte[] data;
			string entries = " /Type /XObject /Subtype /Image /Width " + pixelsWide + " /Height " + pixelsHigh +
				" /ColorSpace /DeviceRGB /BitsPerComponent 8";
			// JPEG data is passed to WriteStream as not compressible, so it is never deflated
			// again.
			if (this.Image.ImageFormat == ExportImageFormat.JPEG)
			{
				data = Encode(image, ImageFormat.Jpeg);
				entries += " /Filter /DCTDecode";
			}
			else using (Bitmap bitmap = new Bitmap(pixelsWide, pixelsHigh, PixelFormat.Format24bppRgb))
			{
				using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
				{
					// Painting on white first makes transparent areas come out white, since the
					// RGB image has no alpha.
					graphics.Clear(Color.White);
					graphics.DrawImage(image, 0, 0, pixelsWide, pixelsHigh);
				}
				// Three bytes a pixel with no row padding, as /Width, /Height and 8 bits per
				// component describe.
				data = new byte[pixelsWide * pixelsHigh * 3];
				BitmapData pixels = bitmap.LockBits(new Rectangle(0, 0, pixelsWide, pixelsHigh), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
				byte[] row = new byte[pixels.Stride];
				for (int line = 0; line < pixelsHigh; line++)
				{
					// Locked rows are Stride bytes apart, which can exceed width * 3 because of
					// padding, so each row is copied separately.
					System.Runtime.InteropServices.Marshal.Copy(new IntPtr(pixels.Scan0.ToInt64() + (long)line * pixels.Stride), row, 0, row.Length);
					for (int i = 0; i < pixelsWide; i++)
					{
						// The 24bpp bitmap stores each pixel as blue, green, red; the bytes are
						// swapped into the RGB order /DeviceRGB expects.
						data[(line * pixelsWide + i) * 3] = row[i * 3 + 2];
						data[(line * pixelsWide + i) * 3 + 1] = row[i * 3 + 1];
						data[(line * pixelsWide + i) * 3 + 2] = row[i * 3];
					}
				}
				bitmap.UnlockBits(pixels);
			}
			int imageObject = this.WriteStream(data, entries, this.Image.ImageFormat != ExportImageFormat.JPEG);
			string name = "Im" + this.imageCount++;
			this.xObjects.Append(" /" + name + " " + PDFConstants.ObjectReference(imageObject));
			// Image space is a unit square drawn bottom-up, so on the flipped page the negative
			// height turns it upright; e.g. x 10, y 20, width 100, height 50 gives 'q 100 0 0 -50
			// 10 70 cm', top at y 20 and bottom at y 70, and q/Q keep the transform local.
			this.content.Append("q " + N(width) + " 0 0 " + N(-height) + " " + N(x) + " " + N(y + height) + " cm /" + name + " Do Q" + CommonConstants.nl);
		}

		protected internal override void DrawImage(Image image, float x, float y, float width, float height)
		{
			if (!this.Image.IncludeImages) return;
			this.PlaceImage(image, x, y, width, height);
		}

		#endregion
	}
}
