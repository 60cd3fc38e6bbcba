/*
 * Base class for the page document formats, derived from Main; it holds document properties and
 * image settings and turns vector shapes into pictures. Each draw or fill override goes through
 * Shape, which returns at once when Image.IncludeShapes is false. Otherwise Shape raises
 * DrawingShape while a helper builds a GraphicsPath, renders it antialiased into a transparent
 * bitmap of its bounds and passes that bitmap to DrawImage. While the flag is set, PictureFormat
 * answers PNG, and Encode renders any image into a bitmap saved in a given format. A screen device
 * context is fetched on first use of hDC and released in EndDoc.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace JalnoTra.DigitalDocumentCreation
{
	/// <summary>
	/// Base of the page document formats: document properties, image options and shapes drawn as images
	/// </summary>
	[Serializable]
	public abstract class Document : Main
	{
		/// <summary>
		/// Both objects are created in the constructor and never replaced; the properties return
		/// these same objects, so settings are changed through them.
		/// </summary>
		private DocumentProperties documentInfo;
		private ImageSettings image;
		/// <summary>
		/// A device context handle is only valid in the running process, so it is left out of
		/// serialization.
		/// </summary>
		[NonSerialized]
		private IntPtr referenceDC;

		protected Document()
		{
			this.documentInfo = new DocumentProperties();
			this.image = new ImageSettings();
		}

		/// <summary>
		/// Title, subject, author and keywords of the document
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DocumentProperties DocumentInfo
		{
			get { return this.documentInfo; }
		}

		/// <summary>
		/// Which images and shapes are exported, and in which format
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ImageSettings Image
		{
			get { return this.image; }
		}

		/// <summary>
		/// Reference device context of the screen
		/// </summary>
		internal IntPtr hDC
		{
			get
			{
				if (this.referenceDC == IntPtr.Zero)
				{
					// GetDC with a null window handle returns the device context of the whole
					// screen; it is fetched once and reused until EndDoc.
					this.referenceDC = RunTimeDllImports.GetDC(IntPtr.Zero);
				}
				return this.referenceDC;
			}
		}

		protected internal override void EndDoc()
		{
			// The context is released before base.EndDoc and the field is cleared, so a later read
			// of hDC fetches a new context instead of the released handle.
			if (this.referenceDC != IntPtr.Zero)
			{
				RunTimeDllImports.ReleaseDC(IntPtr.Zero, this.referenceDC);
				this.referenceDC = IntPtr.Zero;
			}
			base.EndDoc();
		}

		/// <summary>
		/// Width of a string in the font, kept as a margin when text is wrapped
		/// </summary>
		internal double GetOffset(string s, Font font)
		{
			// A 1 by 1 bitmap serves only as a surface to measure on. MeasureString with no
			// StringFormat includes the padding that CommonConstants.Typographic leaves out, so
			// the width is a little larger than the glyph advances.
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
			{
				return graphics.MeasureString(s, font).Width;
			}
		}

		/// <summary>
		/// The colour that stands for the brush
		/// </summary>
		internal static Color GetColor(Brush brush)
		{
			// A brush without one single colour gives a representative one: the foreground of a
			// hatch, the first colour of a linear gradient, the centre of a path gradient. A
			// texture or any other brush gives black.
			if (brush is SolidBrush)
			{
				return ((SolidBrush)brush).Color;
			}
			if (brush is HatchBrush)
			{
				return ((HatchBrush)brush).ForegroundColor;
			}
			if (brush is LinearGradientBrush)
			{
				return ((LinearGradientBrush)brush).LinearColors[0];
			}
			if (brush is PathGradientBrush)
			{
				return ((PathGradientBrush)brush).CenterColor;
			}
			return Color.Black;
		}

		#region Shapes as images

		/// <summary>
		/// Fills and strokes the path into a bitmap of its bounds and hands it to DrawImage
		/// </summary>
		private void DrawPathAsImage(Pen pen, Brush brush, GraphicsPath path)
		{
			// A path's bounds leave out the stroke, so they grow by half the pen width plus one
			// pixel on each side. For a 3-pixel pen on a rectangle at 40, 270 of 150 by 80, the
			// margin is 2.5, the bounds become 37.5, 267.5, 155 by 85, and the bitmap is 155 by 85
			// pixels.
			RectangleF bounds = path.GetBounds();
			float margin = pen == null ? 1f : pen.Width / 2f + 1f;
			bounds.Inflate(margin, margin);
			// Rounding up keeps the edge of the stroke from being cut off.
			int width = Math.Max(1, (int)Math.Ceiling(bounds.Width));
			int height = Math.Max(1, (int)Math.Ceiling(bounds.Height));
			// A 32-bit ARGB bitmap starts fully transparent, so only the shape itself covers the
			// page.
			using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb))
			{
				using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
				{
					graphics.SmoothingMode = SmoothingMode.AntiAlias;
					// Shifts the path so its inflated bounds start at the bitmap's origin.
					graphics.TranslateTransform(-bounds.X, -bounds.Y);
					if (brush != null)
					{
						graphics.FillPath(brush, path);
					}
					// The outline is drawn after the fill so that it lies on top.
					if (pen != null)
					{
						graphics.DrawPath(pen, path);
					}
				}
				// Drawn at the inflated position and at the bitmap's whole-pixel size, so the
				// bitmap is not rescaled.
				this.DrawImage(bitmap, bounds.X, bounds.Y, width, height);
			}
			// Each helper creates a path and leaves it to this method, which disposes it once it
			// is drawn.
			path.Dispose();
		}

		internal void DrawArcAsImage(Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddArc(x, y, width, height, startAngle, sweepAngle);
			this.DrawPathAsImage(pen, null, path);
		}

		internal void DrawBezierAsImage(Pen pen, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddBezier(x1, y1, x2, y2, x3, y3, x4, y4);
			this.DrawPathAsImage(pen, null, path);
		}

		internal void DrawBeziersAsImage(Pen pen, PointF[] points)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddBeziers(points);
			this.DrawPathAsImage(pen, null, path);
		}

		/// <summary>
		/// The fill mode goes to the path constructor because it governs how overlapping parts of
		/// the curve are filled.
		/// </summary>
		internal void DrawClosedCurveAsImage(Pen pen, Brush brush, PointF[] points, FillMode fillmode, float tension)
		{
			GraphicsPath path = new GraphicsPath(fillmode);
			path.AddClosedCurve(points, tension);
			this.DrawPathAsImage(pen, brush, path);
		}

		internal void DrawCurveAsImage(Pen pen, PointF[] points, int offset, int numberOfSegments, float tension)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddCurve(points, offset, numberOfSegments, tension);
			this.DrawPathAsImage(pen, null, path);
		}

		internal void DrawEllipseAsImage(Pen pen, Brush brush, float x, float y, float width, float height)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddEllipse(x, y, width, height);
			this.DrawPathAsImage(pen, brush, path);
		}

		internal void DrawLinesAsImage(Pen pen, PointF[] points)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddLines(points);
			this.DrawPathAsImage(pen, null, path);
		}

		internal void DrawPieAsImage(Pen pen, Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddPie(x, y, width, height, startAngle, sweepAngle);
			this.DrawPathAsImage(pen, brush, path);
		}

		internal void DrawPolygonAsImage(Pen pen, Brush brush, PointF[] points, FillMode fillmode)
		{
			GraphicsPath path = new GraphicsPath(fillmode);
			path.AddPolygon(points);
			this.DrawPathAsImage(pen, brush, path);
		}

		internal void DrawRectangleAsImage(Pen pen, Brush brush, float x, float y, float width, float height)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddRectangle(new RectangleF(x, y, width, height));
			this.DrawPathAsImage(pen, brush, path);
		}

		internal void DrawRectanglesAsImage(Pen pen, Brush brush, RectangleF[] rects)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddRectangles(rects);
			this.DrawPathAsImage(pen, brush, path);
		}

		#endregion

		#region Shapes drawn as images

		/// <summary>
		/// Draws the image at its physical size
		/// </summary>
		protected internal override void DrawImage(Image image, float x, float y)
		{
			float dpiX = image.HorizontalResolution > 0 ? image.HorizontalResolution : 96f;
			float dpiY = image.VerticalResolution > 0 ? image.VerticalResolution : 96f;
			this.DrawImage(image, x, y, image.Width * 96f / dpiX, image.Height * 96f / dpiY);
		}

		/// <summary>
		/// True while DrawImage receives a shape from the helpers
		/// </summary>
		protected bool DrawingShape;

		/// <summary>
		/// The format of a picture: PNG for a shape, to keep what is around it transparent, else Image.ImageFormat
		/// </summary>
		internal ImageFormat PictureFormat
		{
			// Any ImageFormat setting other than JPEG gives BMP.
			get { return this.DrawingShape ? ImageFormat.Png : (this.Image.ImageFormat == ExportImageFormat.JPEG ? ImageFormat.Jpeg : ImageFormat.Bmp); }
		}

		/// <summary>
		/// The image drawn at its size and saved in the format: on a transparent ground for PNG, on white otherwise
		/// </summary>
		internal static byte[] Encode(Image image, ImageFormat format)
		{
			// A zero size becomes 1 pixel. PNG keeps an alpha channel; other formats get 24-bit
			// colour and are painted white first, so transparent areas come out white.
			using (Bitmap bitmap = new Bitmap(Math.Max(1, image.Width), Math.Max(1, image.Height),
				format == ImageFormat.Png ? PixelFormat.Format32bppArgb : PixelFormat.Format24bppRgb))
			{
				using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
				{
					graphics.Clear(format == ImageFormat.Png ? Color.Transparent : Color.White);
					graphics.DrawImage(image, 0, 0, bitmap.Width, bitmap.Height);
				}
				MemoryStream data = new MemoryStream();
				bitmap.Save(data, format);
				return data.ToArray();
			}
		}

		/// <summary>
		/// Runs a helper that draws a shape into a bitmap and hands it to DrawImage, when shapes are exported
		/// </summary>
		private void Shape(MethodInvoker draw)
		{
			// When shapes are excluded nothing is drawn and DrawImage is never reached.
			if (!this.Image.IncludeShapes) return;
			this.DrawingShape = true;
			// The finally clears the flag even when drawing throws, so later images are not
			// encoded as PNG.
			try
			{
				draw();
			}
			finally
			{
				this.DrawingShape = false;
			}
		}

		protected internal override void DrawArc(Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			// The anonymous method captures the arguments and runs only inside Shape.
			this.Shape(delegate { this.DrawArcAsImage(pen, x, y, width, height, startAngle, sweepAngle); });
		}

		protected internal override void DrawBezier(Pen pen, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
		{
			this.Shape(delegate { this.DrawBezierAsImage(pen, x1, y1, x2, y2, x3, y3, x4, y4); });
		}

		protected internal override void DrawBeziers(Pen pen, PointF[] points)
		{
			this.Shape(delegate { this.DrawBeziersAsImage(pen, points); });
		}

		protected internal override void DrawClosedCurve(Pen pen, PointF[] points, float tension, FillMode fillmode)
		{
			this.Shape(delegate { this.DrawClosedCurveAsImage(pen, null, points, fillmode, tension); });
		}

		protected internal override void DrawCurve(Pen pen, PointF[] points, float offset, float numberOfSegments, float tension)
		{
			// Offset and segment count arrive as floats and are truncated, so 1.9 segments become
			// 1.
			this.Shape(delegate { this.DrawCurveAsImage(pen, points, (int)offset, (int)numberOfSegments, tension); });
		}

		protected internal override void DrawEllipse(Pen pen, float x, float y, float width, float height)
		{
			this.Shape(delegate { this.DrawEllipseAsImage(pen, null, x, y, width, height); });
		}

		/// <summary>
		/// A single line is drawn as a two-point polyline path.
		/// </summary>
		protected internal override void DrawLine(Pen pen, float x1, float y1, float x2, float y2)
		{
			this.Shape(delegate { this.DrawLinesAsImage(pen, new PointF[] {new PointF(x1, y1), new PointF(x2, y2)}); });
		}

		protected internal override void DrawLines(Pen pen, PointF[] points)
		{
			this.Shape(delegate { this.DrawLinesAsImage(pen, points); });
		}

		protected internal override void DrawRectangle(Pen pen, float x, float y, float width, float height)
		{
			this.Shape(delegate { this.DrawRectangleAsImage(pen, null, x, y, width, height); });
		}

		protected internal override void DrawRectangles(Pen pen, RectangleF[] rects)
		{
			this.Shape(delegate { this.DrawRectanglesAsImage(pen, null, rects); });
		}

		protected internal override void DrawPie(Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			this.Shape(delegate { this.DrawPieAsImage(pen, null, x, y, width, height, startAngle, sweepAngle); });
		}

		protected internal override void DrawPolygon(Pen pen, PointF[] points)
		{
			// No fill mode is given here, so the path uses Alternate.
			this.Shape(delegate { this.DrawPolygonAsImage(pen, null, points, FillMode.Alternate); });
		}

		protected internal override void FillClosedCurve(Brush brush, PointF[] points, FillMode fillmode, float tension)
		{
			this.Shape(delegate { this.DrawClosedCurveAsImage(null, brush, points, fillmode, tension); });
		}

		protected internal override void FillEllipse(Brush brush, float x, float y, float width, float height)
		{
			this.Shape(delegate { this.DrawEllipseAsImage(null, brush, x, y, width, height); });
		}

		protected internal override void FillPie(Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			this.Shape(delegate { this.DrawPieAsImage(null, brush, x, y, width, height, startAngle, sweepAngle); });
		}

		protected internal override void FillPolygon(Brush brush, PointF[] points, FillMode fillMode)
		{
			this.Shape(delegate { this.DrawPolygonAsImage(null, brush, points, fillMode); });
		}

		protected internal override void FillRectangle(Brush brush, float x, float y, float width, float height)
		{
			this.Shape(delegate { this.DrawRectangleAsImage(null, brush, x, y, width, height); });
		}

		protected internal override void FillRectangles(Brush brush, RectangleF[] rects)
		{
			this.Shape(delegate { this.DrawRectanglesAsImage(null, brush, rects); });
		}

		#endregion
	}

	/// <summary>
	/// Which images and shapes a document exports, and the format of the images
	/// </summary>
	[Serializable]
	public sealed class ImageSettings
	{
		/// <summary>
		/// By default both images and shapes are exported, and images are saved as JPEG.
		/// </summary>
		private bool includeImages = true;
		private bool includeShapes = true;
		private ExportImageFormat imageFormat = ExportImageFormat.JPEG;

		/// <summary>
		/// The constructor is internal, so outside the assembly an instance is only reached through
		/// Document.Image.
		/// </summary>
		internal ImageSettings()
		{
		}

		public bool IncludeImages
		{
			get { return this.includeImages; }
			set { this.includeImages = value; }
		}

		public bool IncludeShapes
		{
			get { return this.includeShapes; }
			set { this.includeShapes = value; }
		}

		public ExportImageFormat ImageFormat
		{
			get { return this.imageFormat; }
			set { this.imageFormat = value; }
		}
	}
}
