/*
 * Exports a document as HTML. Each drawn text becomes an absolutely positioned DIV, and each image
 * is saved to an image folder and placed with an IMG; both are appended to a body buffer for the
 * current output file. BeginDoc resolves the image folder, the style sheet, the script and the
 * navigator images. BeginPage opens a new body for each page, or only on page 1 when all pages
 * share one file. EndDoc first writes the CSS and script files, then wraps each body with PageFile
 * and writes it to its file. The bodies and ReportFileNames lists grow together, so body i is
 * written to file name i.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace JalnoTra.DigitalDocumentCreation.HTMLDocument
{
	/// <summary>
	/// HTML writer: absolutely positioned text and images, one file per page linked by a navigator,
	/// or all pages in one file
	/// </summary>
	[Serializable]
	public sealed class HTML : Document
	{
		private string imageFolder;
		private HTMLPages pages;
		private HTMLStyleSheet styleSheet;
		private HTMLJavaScript javaScript;
		/// <summary>
		/// The page navigator; a field, since the helpers take it by reference
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public HTMLPageNavigation Navigator;

		/// <summary>
		/// Holds one StringBuilder per output file, added in BeginPage order; body is the one being
		/// appended to. Both are rebuilt on each export and are not serialized.
		/// </summary>
		[NonSerialized] private ArrayList bodies;
		[NonSerialized] private StringBuilder body;
		/// <summary>
		/// imageEncodeFolder is the relative, slash-separated prefix used in generated links.
		/// imageCreateFolder is the absolute directory, ending in a separator, where the image
		/// files are written.
		/// </summary>
		private string imageEncodeFolder;
		private string imageCreateFolder;
		/// <summary>
		/// Set in BeginDoc to either empty or the inline "position: absolute; " declaration, which
		/// is put in front of every generated DIV style.
		/// </summary>
		private string positionAbsolute;
		/// <summary>
		/// Numbers the saved images image1, image2 and so on within one export. It is reset in
		/// BeginDoc, so a second export into the same folder reuses the same names.
		/// </summary>
		private int imageCount;

		internal HTML()
		{
			this.Save.FileNameFilter = "*." + HTMLConstants.strDefaultHTMLExt;
			this.strDialogFilter = HTMLConstants.strDialogFilter;
			this.imageFolder = "";
			this.pages = new HTMLPages();
			this.styleSheet = new HTMLStyleSheet();
			this.javaScript = new HTMLJavaScript();
			this.Navigator = new HTMLPageNavigation();
		}

		#region Settings

		/// <summary>
		/// Folder of the images, beside the HTML file; empty means "name_Files"
		/// </summary>
		public string ImageFolder
		{
			get { return this.imageFolder; }
			set
			{
				// Changes are ignored while an export holds the lock. Null is stored as empty,
				// which BeginDoc treats as the default folder.
				if (!this.RestrictPropertyChange)
				{
					this.imageFolder = value == null ? "" : value;
				}
			}
		}

		[TypeConverter(typeof(ExpandableObjectConverter))]
		public HTMLPages Pages
		{
			get { return this.pages; }
		}

		[TypeConverter(typeof(ExpandableObjectConverter))]
		public HTMLStyleSheet StyleSheet
		{
			get { return this.styleSheet; }
		}

		[TypeConverter(typeof(ExpandableObjectConverter))]
		public HTMLJavaScript JavaScript
		{
			get { return this.javaScript; }
		}

		protected override bool RestrictPropertyChange
		{
			get
			{
				return base.RestrictPropertyChange;
			}
			// Pushes the same lock to the pages, style sheet, script and navigator settings, so
			// none of them can change during an export.
			set
			{
				base.RestrictPropertyChange = value;
				this.pages.isReadOnly = value;
				this.styleSheet.UnderConstruction = value;
				this.javaScript.bSaveLockProperty = value;
				this.Navigator.UnderConstruction = value;
			}
		}

		protected internal override bool ShowSetupModal()
		{
			HTMLDlg dialog = new HTMLDlg();
			dialog.ExportFilter = this;
			// The save dialog offers both the .htm and .html extensions under one filter entry.
			dialog.SaveDialogFilter = HTMLConstants.strDialogFilter + "|*." + HTMLConstants.strAlternateHTMLExt + ";*." + HTMLConstants.strDefaultHTMLExt;
			bool result = dialog.ShowDialog() == DialogResult.OK;
			dialog.Dispose();
			return result;
		}

		#endregion

		#region Document and pages

		/// <summary>
		/// True when the pages are linked by a navigator that floats on the screen, which needs the script
		/// </summary>
		private bool FloatingNavigator
		{
			get
			{
				// These are the same conditions CreateExternalJavaScriptFile checks, apart from
				// its external-file flag. So a page only references the script and calls
				// initNavigator when a floating navigator is actually drawn.
				return this.Navigator.NavigatorType == HTMLPageNavigation.HTMLNavigatorType.FixedToScreen && !this.pages.AllPagesInSingleFile &&
					this.Navigator.ShowNavigator && this.PageCount > 1;
			}
		}

		protected internal override void BeginDoc()
		{
			base.BeginDoc();
			if (this.IsExportCanceled) return;
			try
			{
				// Example: with Save.FileName report.html and an empty ImageFolder, the folder is
				// report_Files. Links use the prefix report_Files/, and files go into report_Files
				// beside the HTML file. Backslashes become slashes only in the link prefix.
				string folder = this.imageFolder.Length > 0 ? this.imageFolder :
					string.Format(HTMLConstants.strSubDirectoryExt, Path.GetFileNameWithoutExtension(this.Save.FileName));
				string directory = Path.GetDirectoryName(Path.GetFullPath(this.Save.FileName));
				this.imageEncodeFolder = folder.Replace('\\', '/') + "/";
				this.imageCreateFolder = HTMLConstants.SetDirectory(Path.Combine(directory, folder));
				Directory.CreateDirectory(this.imageCreateFolder);
				this.styleSheet.InitStyles();
				this.styleSheet.CreateCssFileNames(this.imageEncodeFolder, this.Save.FileName);
				this.javaScript.Evaluate(this.imageEncodeFolder, this.Save.FileName);
				// the navigator's images are copied beside the pages and linked by their relative names
				string current = Directory.GetCurrentDirectory();
				// The navigator resolves its image file names against the current directory. So
				// the current directory is switched to the output directory and restored in
				// finally, even if copying fails.
				Directory.SetCurrentDirectory(directory);
				try
				{
					this.Navigator.CreateHTMLCodeForLinkImageFiles(this.imageEncodeFolder, this.pages.AllPagesInSingleFile);
				}
				finally
				{
					Directory.SetCurrentDirectory(current);
				}
				// A throwaway 1x1 bitmap supplies a Graphics for measuring the navigator before
				// any page exists.
				using (Bitmap bitmap = new Bitmap(1, 1))
				using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
				{
					this.Navigator.GetNavigatorSize(graphics);
				}
			}
			catch (Exception exception)
			{
				// On failure the error is raised and the method returns before bodies is created
				// and the image counter is reset.
				this.RaiseError(exception.Message);
				return;
			}
			// With OptimizeStyles the inline position declaration is left out of every DIV.
			this.positionAbsolute = this.styleSheet.OptimizeStyles ? "" : "position: absolute; ";
			this.bodies = new ArrayList();
			this.imageCount = 0;
		}

		protected internal override void BeginPage()
		{
			base.BeginPage();
			if (this.IsExportCanceled) return;
			// In single-file mode only page 1 adds a file name and a body; later pages keep
			// appending to the same builder. This keeps ReportFileNames and bodies the same
			// length.
			if (!this.pages.AllPagesInSingleFile || this.CurrentPageNumber == 1)
			{
				this.ReportFileNames.Add(SaveProperties.Combine(this.Save.FileName, this.PageCount, this.CurrentPageNumber));
				this.body = new StringBuilder();
				this.bodies.Add(this.body);
			}
			// The separator is a zero-height DIV with a grey top border spanning the page width.
			// It is placed at the top of every page after the first.
			if (this.pages.AllPagesInSingleFile && this.pages.PageEndLines && this.CurrentPageNumber > 1)
			{
				this.body.Append("<DIV STYLE=\"" + this.positionAbsolute + "left:0px; top:" + this.Top(0) + "px; width:" +
					this.PageProperties.PageWidth + "px; border-top: 1px solid #808080\"></DIV>" + SupportClass.inLine);
			}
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
				// The CSS and script files are written before the pages. The navigator is passed
				// by reference, which is why Navigator is a field.
				this.styleSheet.WriteToCSSFile(this.pages.AllPagesInSingleFile, ref this.Navigator);
				this.javaScript.CreateExternalJavaScriptFile(ref this.Navigator, this.pages.AllPagesInSingleFile, this.PageCount);
				for (int i = 0; i < this.bodies.Count; i++)
				{
					// Body i is written to ReportFileNames[i], and any existing file is
					// overwritten.
					using (StreamWriter writer = new StreamWriter(this.ReportFileNames[i], false, Encoding.GetEncoding(28591)))
					{
						writer.Write(this.PageFile(i + 1, this.bodies[i].ToString()));
					}
				}
				// The styles collected during the export are cleared only after every page is
				// written, because PageFile reads them.
				this.styleSheet.ClearStyles();
			}
			catch (Exception exception)
			{
				this.RaiseError(exception.Message);
				return;
			}
			// base.EndDoc runs only when all writing succeeded.
			base.EndDoc();
		}

		/// <summary>
		/// A page file: head with title, charset, style sheet and script, the body and the navigator
		/// </summary>
		private string PageFile(int pageNumber, string pageBody)
		{
			string nl = SupportClass.inLine;
			StringBuilder page = new StringBuilder("<HTML>" + nl + "<HEAD>" + nl);
			page.Append("<TITLE>" + HTMLConstants.ConvertUTFEncoding(this.DocumentInfo.Title) + "</TITLE>" + nl);
			page.Append("<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; charset=" + HTMLConstants.ISOCharSet + "\">" + nl);
			page.Append("<META NAME=\"author\" CONTENT=\"" + HTMLConstants.ConvertUTFEncoding(this.DocumentInfo.Author) + "\">" + nl);
			page.Append("<META NAME=\"keywords\" CONTENT=\"" + HTMLConstants.ConvertUTFEncoding(this.DocumentInfo.Keywords) + "\">" + nl);
			// The navigator is drawn only when pages are in separate files; with a single file
			// there are no other pages to link to.
			bool navigator = this.Navigator.ShowNavigator && !this.pages.AllPagesInSingleFile;
			// With optimized styles saved to a CSS file, the page links that file. Otherwise the
			// navigator style (when drawn) and the collected styles are inlined in a STYLE block.
			if (this.styleSheet.OptimizeStyles && this.styleSheet.SaveStylesInCSSFile)
			{
				page.Append("<LINK REL=\"stylesheet\" TYPE=\"text/css\" HREF=\"" + this.styleSheet.CSSFileEncodeName + "\">" + nl);
			}
			else
			{
				page.Append("<STYLE TYPE=\"text/css\">" + nl + (navigator ? this.Navigator.CreateStyleForNavigator() : "") + nl +
					this.styleSheet.CreateHTMLStyleSheetText() + nl + "</STYLE>" + nl);
			}
			if (this.FloatingNavigator)
			{
				page.Append(this.javaScript.CreateJavaScriptTag(this.Navigator) + nl);
			}
			page.Append("</HEAD>" + nl + "<BODY" + (this.FloatingNavigator ? " onload=\"initNavigator()\"" : "") + ">" + nl);
			page.Append(pageBody);
			if (navigator)
			{
				// ReportFileNames is passed so the navigator can link to the other page files by
				// name.
				page.Append(this.Navigator.CreateHTMLCodeForNavigator(this.positionAbsolute, pageNumber, this.PageCount, this.ReportFileNames,
					this.PageProperties.PageWidth, this.PageProperties.PageHeight));
			}
			page.Append("</BODY>" + nl + "</HTML>" + nl);
			return page.ToString();
		}

		/// <summary>
		/// The page's top in the file: below the pages before it when all pages are in one file
		/// </summary>
		private int Top(float y)
		{
			// Example: with page height 1100, page 3 and y 50, the result is 50 + 2 * 1100 = 2250
			// in single-file mode and 50 otherwise. Math.Round rounds halves to even.
			return (int)Math.Round(y + (this.pages.AllPagesInSingleFile ? (this.CurrentPageNumber - 1) * this.PageProperties.PageHeight : 0));
		}

		#endregion

		#region Text

		/// <summary>
		/// A text as an absolutely positioned DIV styled by the style sheet, in a link when asked
		/// </summary>
		private void Text(string s, string href, Font font, Brush brush, RectangleF layout, StringFormat format)
		{
			// Example: a layout at (10.4, 20.6) on page 1 of separate files gives "left:10px;
			// top:21px".
			string style = this.positionAbsolute + "left:" + Math.Round(layout.X) + "px; top:" + this.Top(layout.Y) + "px";
			// Width and alignment are set only for a layout rectangle. The point overloads pass
			// zero width, so their StringFormat alignment is ignored.
			if (layout.Width > 0)
			{
				style += "; width:" + Math.Round(layout.Width) + "px";
				if (format != null && format.Alignment != StringAlignment.Near)
				{
					style += "; text-align:" + (format.Alignment == StringAlignment.Center ? "center" : "right");
				}
			}
			// \r is dropped and every other character becomes a numeric reference, so line feeds
			// appear as &#10; and are then turned into BR tags. For example, "a\r\nb" becomes
			// "&#97;<BR>&#98;".
			string text = HTMLConstants.ConvertUTFEncoding(s.Replace("\r", "")).Replace("&#10;", "<BR>");
			// Links are written only when the document allows hyperlinks; otherwise the text is
			// plain. Only double quotes in the address are escaped.
			if (href != null && this.DocumentInfo.IncludeHyperLink)
			{
				text = "<A HREF=\"" + href.Replace("\"", "&quot;") + "\">" + text + "</A>";
			}
			this.body.Append("<DIV STYLE=\"" + style + this.styleSheet.CreateHTMLTextStyle(font, GetColor(brush)) + "\">" + text + "</DIV>" + SupportClass.inLine);
		}

		protected internal override void DrawString(string s, Font font, Brush brush, float x, float y, StringFormat format)
		{
			this.Text(s, null, font, brush, new RectangleF(x, y, 0, 0), format);
		}

		protected internal override void DrawString(string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format)
		{
			this.Text(s, null, font, brush, layoutRectangle, format);
		}

		protected internal override void DrawHyperlink(string s, string href, Font font, Brush brush, float x, float y, StringFormat format)
		{
			this.Text(s, href, font, brush, new RectangleF(x, y, 0, 0), format);
		}

		protected internal override void DrawHyperlink(string s, string href, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format)
		{
			this.Text(s, href, font, brush, layoutRectangle, format);
		}

		#endregion

		#region Images and shapes

		/// <summary>
		/// Saves the image in the image folder, as Image.ImageFormat says (shapes as PNG, to keep what is
		/// around them transparent), and places it
		/// </summary>
		protected internal override void DrawImage(Image image, float x, float y, float width, float height)
		{
			// The image is skipped when its kind of drawing (shape or image) is excluded, or when
			// its drawn size is under one pixel in either direction.
			if (!(this.DrawingShape ? this.Image.IncludeShapes : this.Image.IncludeImages) || width < 1 || height < 1) return;
			ImageFormat format = this.PictureFormat;
			// Any format other than PNG or JPEG gets the bmp extension.
			string name = "image" + (++this.imageCount) + "." + (format == ImageFormat.Png ? "png" : (format == ImageFormat.Jpeg ? "jpg" : "bmp"));
			// The file is written under the absolute folder while the IMG links through the
			// relative prefix, so the pages find the images beside them.
			File.WriteAllBytes(this.imageCreateFolder + name, Encode(image, format));
			this.body.Append("<DIV STYLE=\"" + this.positionAbsolute + "left:" + Math.Round(x) + "px; top:" + this.Top(y) + "px\"><IMG SRC=\"" +
				this.imageEncodeFolder + name + "\" WIDTH=\"" + Math.Round(width) + "\" HEIGHT=\"" + Math.Round(height) + "\"></DIV>" + SupportClass.inLine);
		}

		#endregion
	}
}
