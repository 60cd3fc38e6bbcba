using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	[Serializable]
	public sealed class PDF : Document
	{
		private PDFCompression compression;
		private PDFFontEmbedding fontEmbedding;
		private PDFDocumentSecurity documentSecurity;
		private PDFViewerPreferences viewerPreferences;
		private PDFSlideShow slideShow;

		internal PDF()
		{
			this.compression = new PDFCompression();
			this.fontEmbedding = new PDFFontEmbedding();
			this.documentSecurity = new PDFDocumentSecurity();
			this.viewerPreferences = new PDFViewerPreferences();
			this.slideShow = new PDFSlideShow();
		}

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
			set
			{
				base.RestrictPropertyChange = value;
				this.compression.IsReadOnly = value;
				this.fontEmbedding.id = value;
				this.documentSecurity.mEditable = value;
				this.documentSecurity.Permissions.IsReadOnly = value;
				this.viewerPreferences.IsReadOnly = value;
				this.slideShow.IsReadOnly = value;
			}
		}

		protected internal override bool ShowSetupModal()
		{
			throw new NotImplementedException();
		}

		protected internal override void DrawArc(Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			throw new NotImplementedException();
		}

		protected internal override void DrawBezier(Pen pen, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
		{
			throw new NotImplementedException();
		}

		protected internal override void DrawBeziers(Pen pen, PointF[] points)
		{
			throw new NotImplementedException();
		}

		protected internal override void DrawClosedCurve(Pen pen, PointF[] points, float tension, FillMode fillmode)
		{
			throw new NotImplementedException();
		}

		protected internal override void DrawCurve(Pen pen, PointF[] points, float offset, float numberOfSegments, float tension)
		{
			throw new NotImplementedException();
		}

		protected internal override void DrawEllipse(Pen pen, float x, float y, float width, float height)
		{
			throw new NotImplementedException();
		}

		protected internal override void DrawLine(Pen pen, float x1, float y1, float x2, float y2)
		{
			throw new NotImplementedException();
		}

		protected internal override void DrawLines(Pen pen, PointF[] points)
		{
			throw new NotImplementedException();
		}

		protected internal override void DrawRectangle(Pen pen, float x, float y, float width, float height)
		{
			throw new NotImplementedException();
		}

		protected internal override void DrawRectangles(Pen pen, RectangleF[] rects)
		{
			throw new NotImplementedException();
		}

		protected internal override void DrawString(string s, Font font, Brush brush, float x, float y, StringFormat format)
		{
			throw new NotImplementedException();
		}

		protected internal override void DrawString(string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format)
		{
			throw new NotImplementedException();
		}

		protected internal override void DrawPie(Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			throw new NotImplementedException();
		}

		protected internal override void DrawPolygon(Pen pen, PointF[] points)
		{
			throw new NotImplementedException();
		}

		protected internal override void DrawImage(Image image, float x, float y, float width, float height)
		{
			throw new NotImplementedException();
		}

		protected internal override void DrawImage(Image image, float x, float y)
		{
			throw new NotImplementedException();
		}

		protected internal override void DrawHyperlink(string s, string href, Font font, Brush brush, float x, float y, StringFormat format)
		{
			throw new NotImplementedException();
		}

		protected internal override void DrawHyperlink(string s, string href, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format)
		{
			throw new NotImplementedException();
		}

		protected internal override void FillClosedCurve(Brush brush, PointF[] points, FillMode fillmode, float tension)
		{
			throw new NotImplementedException();
		}

		protected internal override void FillEllipse(Brush brush, float x, float y, float width, float height)
		{
			throw new NotImplementedException();
		}

		protected internal override void FillPie(Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			throw new NotImplementedException();
		}

		protected internal override void FillPolygon(Brush brush, PointF[] points, FillMode fillMode)
		{
			throw new NotImplementedException();
		}

		protected internal override void FillRectangle(Brush brush, float x, float y, float width, float height)
		{
			throw new NotImplementedException();
		}

		protected internal override void FillRectangles(Brush brush, RectangleF[] rects)
		{
			throw new NotImplementedException();
		}
	}
}
