/*
 * Collects the text and pictures drawn on each page and, at EndDoc, writes them as one RTF
 * document to the user stream or the save file. BeginDoc starts the page list and the font and
 * colour tables, and BeginPage opens a fresh item list. The Draw methods add TextItem and Picture
 * entries to that list with positions in twips. Rtf writes every page body before the font and
 * colour tables, because the runs fill those tables as they are written.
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

namespace JalnoTra.DigitalDocumentCreation.WordDocument
{
	/// <summary>
	/// Word writer: a document in Rich Text Format, saved with the .doc extension. Texts go in positioned
	/// frames (PositionalAccuracy) or in paragraphs in reading order (EaseOfEditing); images and shapes as pictures
	/// </summary>
	[Serializable]
	public sealed class Doc : Document
	{
		/// <summary>
		/// A picture of a page: its position and size in twips and its RTF
		/// </summary>
		private sealed class Picture
		{
			internal long X;
			internal long Y;
			internal long Width;
			internal long Height;
			internal string Rtf;
		}

		/// <summary>
		/// Twips per pixel at 96 dpi (1440 / 96), so 100 pixels become 1500 twips.
		/// </summary>
		private const int Twips = 15;

		private DocOutputAccuracy outputAccuracy;
		/// <summary>
		/// pages holds one item list per page, and items is the current page's list. fonts holds
		/// "name;charset" keys whose index is the \f number.
		/// </summary>
		[NonSerialized] private ArrayList pages;
		[NonSerialized] private ArrayList items;
		[NonSerialized] private ArrayList fonts;
		/// <summary>
		/// colors starts with black at BeginDoc. Entry n is written as \cf n+1 because the colour
		/// table opens with an empty automatic entry.
		/// </summary>
		[NonSerialized] private ArrayList colors;

		internal Doc()
		{
			this.Save.FileNameFilter = "*.doc";
			this.strDialogFilter = "Microsoft Word Document (*.doc)";
			this.outputAccuracy = new DocOutputAccuracy();
		}

		/// <summary>
		/// Whether texts keep their positions or flow as paragraphs
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DocOutputAccuracy OutputAccuracy
		{
			get { return this.outputAccuracy; }
		}

		protected override bool RestrictPropertyChange
		{
			get
			{
				return base.RestrictPropertyChange;
			}
			set
			{
				base.RestrictPropertyChange = value;
				// Locking the document also locks its output accuracy options.
				this.outputAccuracy.IsReadOnly = value;
			}
		}

		protected internal override bool ShowSetupModal()
		{
			DocumentDlg dialog = new DocumentDlg();
			dialog.ExportFilter = this;
			dialog.SaveDialogFilter = this.strDialogFilter + "|*.doc";
			dialog.DialogText = "DOC";
			bool result = dialog.ShowDialog() == DialogResult.OK;
			dialog.Dispose();
			return result;
		}

		#region Document and pages

		protected internal override void BeginDoc()
		{
			base.BeginDoc();
			// When the base has canceled the export, nothing is set up here, and BeginPage,
			// EndPage and EndDoc then return at once.
			if (this.IsExportCanceled) return;
			this.ReportFileNames.Add(this.Save.FileName);
			this.pages = new ArrayList();
			this.fonts = new ArrayList();
			this.colors = new ArrayList();
			this.colors.Add(Color.FromArgb(0, 0, 0));
		}

		protected internal override void BeginPage()
		{
			base.BeginPage();
			if (this.IsExportCanceled) return;
			this.items = new ArrayList();
			this.pages.Add(this.items);
		}

		protected internal override void EndPage()
		{
			if (this.IsExportCanceled) return;
			base.EndPage();
		}

		protected internal override void EndDoc()
		{
			if (this.IsExportCanceled) return;
			try
			{
				byte[] rtf = Encoding.ASCII.GetBytes(this.Rtf());
				if (this.ExportToStream)
				{
					this.UserStrm.SetLength(0);
					this.UserStrm.Write(rtf, 0, rtf.Length);
				}
				else
				{
					File.WriteAllBytes(this.Save.FileName, rtf);
				}
			}
			catch (Exception exception)
			{
				// On a write error, base.EndDoc is skipped and the error is reported through
				// RaiseError.
				this.RaiseError(CommonConstants.strOutputFileError + " " + exception.Message);
				return;
			}
			base.EndDoc();
		}

		#endregion

		#region RTF

		/// <summary>
		/// The text escaped for RTF, characters past ASCII as \u
		/// </summary>
		private static string Escape(string text)
		{
			StringBuilder escaped = new StringBuilder();
			foreach (char c in text)
			{
				if (c == '\\' || c == '{' || c == '}') escaped.Append("\\" + c);
				else if (c == '\n') escaped.Append("\\line ");
				else if (c == '\t') escaped.Append("\\tab ");
				else if (c > 126) escaped.Append("\\u" + (short)c + "?");
				else if (c >= 32) escaped.Append(c);
			}
			return escaped.ToString();
		}

		private int FontIndex(Font font)
		{
			string key = font.Name + ";" + font.GdiCharSet;
			int index = this.fonts.IndexOf(key);
			// ArrayList.Add returns the new index, so a font's first use appends it and returns
			// its place. Style is not part of the key, so bold and plain text share an entry.
			return index >= 0 ? index : this.fonts.Add(key);
		}

		private int ColorIndex(Color color)
		{
			// Alpha is dropped so that colours differing only in transparency share one entry.
			Color opaque = Color.FromArgb(color.R, color.G, color.B);
			int index = this.colors.IndexOf(opaque);
			return (index >= 0 ? index : this.colors.Add(opaque)) + 1;
		}

		/// <summary>
		/// The text with its font, size, style and colour, in a HYPERLINK field when it links
		/// </summary>
		private string Run(TextItem item)
		{
			// \fs counts half-points, so 10.5 points gives \fs21.
			string format = "\\f" + this.FontIndex(item.Font) + "\\fs" + (int)Math.Round(item.Font.SizeInPoints * 2) +
				(item.Font.Bold ? "\\b" : "") + (item.Font.Italic ? "\\i" : "") + (item.Font.Underline ? "\\ul" : "") +
				(item.Font.Strikeout ? "\\strike" : "") + "\\cf" + this.ColorIndex(item.Color) + " ";
			string run = "{" + format + Escape(item.WideText) + "}";
			if (item.IsHyperlink)
			{
				// Quotes are stripped from the link so that it stays inside the quoted field
				// instruction; the formatted run is the visible result.
				run = "{\\field{\\*\\fldinst HYPERLINK \"" + Escape(item.linkText).Replace("\"", "") + "\"}{\\fldrslt " + run + "}}";
			}
			return run;
		}

		private string Alignment(StringFormat format)
		{
			// Near, or no format at all, gives left alignment, Center gives centred, and anything
			// else (Far) gives right.
			if (format == null || format.Alignment == StringAlignment.Near) return "\\ql";
			return format.Alignment == StringAlignment.Center ? "\\qc" : "\\qr";
		}

		/// <summary>
		/// A page of positioned frames: each text in a text box and each picture in a picture frame at its
		/// place on the page, all anchored in one paragraph
		/// </summary>
		private void PositionedPage(StringBuilder rtf, ArrayList page)
		{
			rtf.Append("\\pard ");
			for (int i = 0; i < page.Count; i++)
			{
				TextItem text = page[i] as TextItem;
				Picture picture = page[i] as Picture;
				long x = text != null ? text.X : picture.X, y = text != null ? text.Y : picture.Y;
				// Text positions are already in twips but their rect is in pixels, so only the
				// width and height are multiplied here.
				long width = text != null ? text.rect.Width * Twips : picture.Width;
				long height = text != null ? text.rect.Height * Twips : picture.Height;
				// Each shape is placed relative to the page, without wrapping (\shpwr3), and \shpz
				// stacks the shapes in their order on the page.
				rtf.Append("{\\shp{\\*\\shpinst\\shpleft" + x + "\\shptop" + y + "\\shpright" + (x + width) + "\\shpbottom" + (y + height) +
					"\\shpfhdr0\\shpbxpage\\shpbxignore\\shpbypage\\shpbyignore\\shpwr3\\shpz" + i);
				if (text != null)
				{
					// Shape type 202 is a text box, here with no fill, line or inner margins, so
					// the text starts exactly at its position; type 75 below is a picture frame.
					rtf.Append("{\\sp{\\sn shapeType}{\\sv 202}}{\\sp{\\sn fFilled}{\\sv 0}}{\\sp{\\sn fLine}{\\sv 0}}" +
						"{\\sp{\\sn dxTextLeft}{\\sv 0}}{\\sp{\\sn dyTextTop}{\\sv 0}}{\\sp{\\sn dxTextRight}{\\sv 0}}{\\sp{\\sn dyTextBottom}{\\sv 0}}" +
						"{\\shptxt \\pard" + Alignment(text.format) + " " + this.Run(text) + "\\par}}}" + CommonConstants.nl);
				}
				else
				{
					rtf.Append("{\\sp{\\sn shapeType}{\\sv 75}}{\\sp{\\sn pib}{\\sv " + picture.Rtf + "}}}}" + CommonConstants.nl);
				}
			}
			// The single paragraph after the shapes is their anchor.
			rtf.Append("\\par" + CommonConstants.nl);
		}

		/// <summary>
		/// A page as paragraphs in reading order: the items of a line on tab stops, the gaps as space before
		/// </summary>
		private void FlowingPage(StringBuilder rtf, ArrayList page)
		{
			ArrayList sorted = new ArrayList(page);
			sorted.Sort(new ReadingOrder());
			long bottom = 0;
			for (int i = 0; i < sorted.Count; )
			{
				long top = Top(sorted[i]), lineBottom = top + Height(sorted[i]);
				int end = i + 1;
				// An item joins the current line while its top lies above the line's lowest bottom
				// so far. Pictures always stand alone, because both the first item and the next
				// one must be text.
				while (end < sorted.Count && sorted[end] is TextItem && sorted[i] is TextItem && Top(sorted[end]) < lineBottom)
				{
					lineBottom = Math.Max(lineBottom, Top(sorted[end]) + Height(sorted[end]));
					end++;
				}
				sorted.Sort(i, end - i, new LineOrder());
				StringBuilder tabs = new StringBuilder(), line = new StringBuilder();
				for (int j = i; j < end; j++)
				{
					TextItem text = sorted[j] as TextItem;
					if (j > i)
					{
						// Later items of a line sit on tab stops at their own X, which matches
						// their place on the page because the page margins are zero.
						tabs.Append("\\tx" + text.X);
						line.Append("\\tab ");
					}
					line.Append(text != null ? this.Run(text) : ((Picture)sorted[j]).Rtf);
				}
				// Space before is the gap from the previous line's bottom: a previous bottom of
				// 3000 and a top of 3300 give \sb300, and overlapping lines give 0.
				rtf.Append("\\pard\\li" + Left(sorted[i]) + "\\sb" + Math.Max(0, top - bottom) + tabs + " " + line + "\\par" + CommonConstants.nl);
				bottom = lineBottom;
				i = end;
			}
		}

		private static long Left(object item)
		{
			return item is TextItem ? ((TextItem)item).X : ((Picture)item).X;
		}

		private static long Top(object item)
		{
			return item is TextItem ? ((TextItem)item).Y : ((Picture)item).Y;
		}

		private static long Height(object item)
		{
			return item is TextItem ? ((TextItem)item).rect.Height * Twips : ((Picture)item).Height;
		}

		/// <summary>
		/// Items by their top, then their left
		/// </summary>
		private sealed class ReadingOrder : IComparer
		{
			public int Compare(object a, object b)
			{
				int top = Top(a).CompareTo(Top(b));
				return top != 0 ? top : Left(a).CompareTo(Left(b));
			}
		}

		/// <summary>
		/// Items of a line by their left
		/// </summary>
		private sealed class LineOrder : IComparer
		{
			public int Compare(object a, object b)
			{
				return Left(a).CompareTo(Left(b));
			}
		}

		private string Rtf()
		{
			StringBuilder body = new StringBuilder();
			for (int i = 0; i < this.pages.Count; i++)
			{
				if (i > 0) body.Append("\\page" + CommonConstants.nl);
				if (this.outputAccuracy.OutputMode == OptimizationMode.PositionalAccuracy)
				{
					this.PositionedPage(body, (ArrayList)this.pages[i]);
				}
				else
				{
					this.FlowingPage(body, (ArrayList)this.pages[i]);
				}
			}
			StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\ansicpg" + CodePages.DefaultANSICodePage + "\\deff0\\uc1" + CommonConstants.nl + "{\\fonttbl");
			for (int i = 0; i < this.fonts.Count; i++)
			{
				string[] font = ((string)this.fonts[i]).Split(';');
				// \fnil leaves the font family unknown; the charset is the font's GDI character
				// set.
				rtf.Append("{\\f" + i + "\\fnil\\fcharset" + font[1] + " " + Escape(font[0]) + ";}");
			}
			rtf.Append("}" + CommonConstants.nl + "{\\colortbl;");
			foreach (Color color in this.colors)
			{
				rtf.Append("\\red" + color.R + "\\green" + color.G + "\\blue" + color.B + ";");
			}
			rtf.Append("}" + CommonConstants.nl + "{\\info{\\title " + Escape(this.DocumentInfo.Title) + "}{\\subject " + Escape(this.DocumentInfo.Subject) +
				"}{\\author " + Escape(this.DocumentInfo.Author) + "}{\\keywords " + Escape(this.DocumentInfo.Keywords) + "}}" + CommonConstants.nl);
			// The page size is in twips with zero margins, so shape and tab positions count from
			// the page edge: an A4 width of 794 pixels gives 11910.
			rtf.Append("\\paperw" + this.PageProperties.PageWidth * Twips + "\\paperh" + this.PageProperties.PageHeight * Twips +
				"\\margl0\\margr0\\margt0\\margb0" + CommonConstants.nl + body + "}" + CommonConstants.nl);
			return rtf.ToString();
		}

		#endregion

		#region Text

		private void AddText(string s, string href, Font font, Brush brush, RectangleF layout, StringFormat format)
		{
			TextItem item = new TextItem();
			item.X = (long)Math.Round(layout.X * Twips);
			item.Y = (long)Math.Round(layout.Y * Twips);
			SizeF size;
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
			{
				// Measuring needs a Graphics, so a 1x1 bitmap provides one; when there is a layout
				// width, the text wraps within it.
				size = layout.Width > 0 ? graphics.MeasureString(s, font, (int)layout.Width) : graphics.MeasureString(s, font);
			}
			// Without a layout width, the box is the measured width plus 10% and 4 pixels, so a
			// measured 100 gives 114.
			item.rect = new Rectangle((int)layout.X, (int)layout.Y, (int)Math.Ceiling(layout.Width > 0 ? layout.Width : size.Width * 1.1f + 4),
				(int)Math.Ceiling(size.Height));
			item.Color = GetColor(brush);
			// Removing \r turns \r\n into \n, which Escape writes as \line.
			item.WideText = s.Replace("\r", "");
			item.Font = font;
			item.format = format;
			// A link stays plain text unless the document info includes hyperlinks.
			item.IsHyperlink = href != null && this.DocumentInfo.IncludeHyperLink;
			item.linkText = href == null ? "" : href;
			this.items.Add(item);
		}

		protected internal override void DrawString(string s, Font font, Brush brush, float x, float y, StringFormat format)
		{
			// The point overloads pass a zero-size layout, so the text is measured without
			// wrapping.
			this.AddText(s, null, font, brush, new RectangleF(x, y, 0, 0), format);
		}

		protected internal override void DrawString(string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format)
		{
			this.AddText(s, null, font, brush, layoutRectangle, format);
		}

		protected internal override void DrawHyperlink(string s, string href, Font font, Brush brush, float x, float y, StringFormat format)
		{
			this.AddText(s, href, font, brush, new RectangleF(x, y, 0, 0), format);
		}

		protected internal override void DrawHyperlink(string s, string href, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format)
		{
			this.AddText(s, href, font, brush, layoutRectangle, format);
		}

		#endregion

		#region Images and shapes

		/// <summary>
		/// The image as a picture: JPEG or a device-independent bitmap as Image.ImageFormat says, a shape as PNG
		/// </summary>
		protected internal override void DrawImage(Image image, float x, float y, float width, float height)
		{
			// Shapes and images are each skipped by their own option, and anything under one pixel
			// wide or high is dropped.
			if (!(this.DrawingShape ? this.Image.IncludeShapes : this.Image.IncludeImages) || width < 1 || height < 1) return;
			int pixelsWide = Math.Max(1, image.Width), pixelsHigh = Math.Max(1, image.Height);
			ImageFormat format = this.PictureFormat;
			byte[] data = Encode(image, format);
			// PNG gets \pngblip and every other format \jpegblip, unless the BMP case below
			// replaces it.
			string kind = format == ImageFormat.Png ? "\\pngblip" : "\\jpegblip";
			if (format == ImageFormat.Bmp)
			{
				// a device-independent bitmap: the file without its file header
				data = new MemoryStream(data, 14, data.Length - 14).ToArray();
				// Rows of 24-bit pixels are padded to 4 bytes: 10 pixels need 30 bytes, rounded up
				// to 32.
				kind = "\\dibitmap0\\wbmbitspixel24\\wbmplanes1\\wbmwidthbytes" + ((pixelsWide * 3 + 3) & ~3);
			}
			Picture picture = new Picture();
			picture.X = (long)Math.Round(x * Twips);
			picture.Y = (long)Math.Round(y * Twips);
			picture.Width = (long)Math.Round(width * Twips);
			picture.Height = (long)Math.Round(height * Twips);
			// \picw and \pich give the size in pixels and the goals give the shown size in twips;
			// the bytes follow as hex with the dashes removed.
			picture.Rtf = "{\\pict" + kind + "\\picw" + pixelsWide + "\\pich" + pixelsHigh + "\\picwgoal" + picture.Width +
				"\\pichgoal" + picture.Height + CommonConstants.nl + BitConverter.ToString(data).Replace("-", "") + "}";
			this.items.Add(picture);
		}

		#endregion
	}
}
