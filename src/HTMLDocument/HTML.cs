using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace JalnoTra.DigitalDocumentCreation.HTMLDocument
{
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

		internal HTML()
		{
			this.imageFolder = "";
			this.pages = new HTMLPages();
			this.styleSheet = new HTMLStyleSheet();
			this.javaScript = new HTMLJavaScript();
			this.Navigator = new HTMLPageNavigation();
		}

		/// <summary>
		/// Folder of the images, beside the HTML file; empty means "name_Files"
		/// </summary>
		public string ImageFolder
		{
			get { return this.imageFolder; }
			set
			{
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
