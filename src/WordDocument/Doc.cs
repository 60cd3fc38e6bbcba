using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace JalnoTra.DigitalDocumentCreation.WordDocument
{
	[Serializable]
	public sealed class Doc : Document
	{
		internal Doc()
		{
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
