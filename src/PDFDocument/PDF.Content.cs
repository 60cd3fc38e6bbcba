/*
 * Turns the drawing calls into PDF content-stream operators appended to this.content, and
 * hyperlinks into link annotations appended to this.annotations. Every shape runs through
 * BeginShape, which opens a graphics state and sets the fill colour or stroke style, then a path
 * helper, then EndShape, which paints and restores the state. When shapes are not exported,
 * BeginShape writes nothing and the call stops. Arcs, ellipses, pies and cardinal splines are
 * approximated with cubic Béziers. Text is wrapped and placed the way System.Drawing lays it out,
 * using fonts that GetFont registers once per family, style and charset. The glyphs shown with
 * Type0 fonts are recorded so WriteFont can later emit their ToUnicode map, so WriteFont must run
 * after the text is written.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	public sealed partial class PDF
	{
		/// <summary>
		/// A font of the document: its resource name, object numbers and the object that writes it
		/// </summary>
		private sealed class PDFFont
		{
			/// <summary>
			/// Built from the family name, the bold and italic bits and the charset; GetFont finds
			/// known fonts by it.
			/// </summary>
			internal string Key;
			/// <summary>
			/// Position in the font list, also used in the resource names /F0, /F1 and so on.
			/// </summary>
			internal int Index;
			internal int ObjectNumber;
			internal int DescriptorNumber;
			internal string BaseFont;
			internal PDFSimpleFont Simple;
			internal SystemFont SystemFont;
			internal PDFTrueTypeFont TrueType;
			internal bool Embed;
			/// <summary>
			/// Maps glyph index to character; Text fills it for Type0 fonts, and ToUnicode reads
			/// it.
			/// </summary>
			internal Hashtable Unicode = new Hashtable();
		}

		#region Paths

		private void Point(PointF point, string operation)
		{
			// Writes "x y op", for example "m" to start a subpath or "l" to add a straight line.
			this.content.Append(N(point.X) + " " + N(point.Y) + " " + operation + CommonConstants.nl);
		}

		private void Curve(PointF c1, PointF c2, PointF end)
		{
			// Adds a cubic Bézier "c" from the current point: two control points, then the end
			// point.
			this.content.Append(N(c1.X) + " " + N(c1.Y) + " " + N(c2.X) + " " + N(c2.Y) + " " + N(end.X) + " " + N(end.Y) + " c" + CommonConstants.nl);
		}

		private static string Rgb(Color color)
		{
			// Each channel is divided by 255, so 255 gives 1 and 0 gives 0, as the "rg" and "RG"
			// operators expect.
			return N(color.R / 255.0) + " " + N(color.G / 255.0) + " " + N(color.B / 255.0);
		}

		/// <summary>
		/// Opens a graphics state for the pen or the brush; false when shapes are not exported
		/// </summary>
		private bool BeginShape(Pen pen, Brush brush)
		{
			if (!this.Image.IncludeShapes) return false;
			this.content.Append("q" + CommonConstants.nl);
			// A brush wins over the pen: only the fill colour is set, with no line style.
			if (brush != null)
			{
				this.content.Append(Rgb(GetColor(brush)) + " rg" + CommonConstants.nl);
				return true;
			}
			// A zero or negative width is drawn as 1, so the line stays visible and the dash
			// lengths, which are scaled by the width below, are not zero.
			float width = pen.Width <= 0 ? 1 : pen.Width;
			this.content.Append(Rgb(pen.PenType == PenType.SolidColor ? pen.Color : GetColor(pen.Brush)) + " RG " + N(width) + " w ");
			// Line cap J: Round is 1, Square is 2, and anything else is butt, 0. Only the start
			// cap is read.
			this.content.Append((int)(pen.StartCap == LineCap.Round ? 1 : (pen.StartCap == LineCap.Square ? 2 : 0)) + " J ");
			// Line join j: Round is 1, Bevel is 2, and anything else is miter, 0, written with the
			// pen's miter limit.
			this.content.Append((int)(pen.LineJoin == LineJoin.Round ? 1 : (pen.LineJoin == LineJoin.Bevel ? 2 : 0)) + " j " + N(pen.MiterLimit) + " M ");
			float[] dashes = null;
			switch (pen.DashStyle)
			{
				// Patterns are in line widths, so Dash with a width of 2 writes [6 2].
				case DashStyle.Dash: dashes = new float[] {3, 1}; break;
				case DashStyle.Dot: dashes = new float[] {1, 1}; break;
				case DashStyle.DashDot: dashes = new float[] {3, 1, 1, 1}; break;
				case DashStyle.DashDotDot: dashes = new float[] {3, 1, 1, 1, 1, 1}; break;
				case DashStyle.Custom: dashes = pen.DashPattern; break;
			}
			// A solid pen leaves the array empty, and "[] 0 d" resets to a solid line.
			this.content.Append("[");
			if (dashes != null)
			{
				foreach (float dash in dashes)
				{
					this.content.Append(N(dash * width) + " ");
				}
			}
			this.content.Append("] 0 d" + CommonConstants.nl);
			return true;
		}

		/// <summary>
		/// Strokes or fills the path made, and closes the graphics state
		/// </summary>
		private void EndShape(Brush brush, FillMode fillMode)
		{
			// A pen strokes with S. A brush fills with f* (even-odd) for Alternate, or with f
			// (nonzero winding) otherwise. Q then drops the colour and line state that BeginShape
			// set.
			this.content.Append((brush == null ? "S" : (fillMode == FillMode.Alternate ? "f*" : "f")) + " Q" + CommonConstants.nl);
		}

		private void Lines(PointF[] points, bool close)
		{
			// Needs at least one point. Each further point adds a straight segment, and "h" closes
			// the path back to the first point.
			this.Point(points[0], "m");
			for (int i = 1; i < points.Length; i++)
			{
				this.Point(points[i], "l");
			}
			if (close) this.content.Append("h" + CommonConstants.nl);
		}

		/// <summary>
		/// Angle of the point at the given angle on the ellipse, as its parameter
		/// </summary>
		private static double Parameter(double angle, float width, float height)
		{
			// GDI+ measures the angle to the point on the ellipse itself, while the Bézier math
			// needs the parameter t of x = rx cos t, y = ry sin t, where tan t =
			// (width/height)·tan angle. For a circle, t equals the angle.
			double t = Math.Atan2(width * Math.Sin(angle), height * Math.Cos(angle));
			// Adds whole turns so that t stays within half a turn of the angle. For example, an
			// angle of 3π/2 gives atan2 = −π/2, and one turn is added to reach 3π/2; this keeps
			// sweeps past 180 degrees going the right way.
			return t + 2 * Math.PI * Math.Round((angle - t) / (2 * Math.PI));
		}

		/// <summary>
		/// Adds the arc in Bézier pieces of at most 90 degrees; moves to its start unless it continues the path
		/// </summary>
		private void Arc(float x, float y, float width, float height, float startAngle, float sweepAngle, bool moveTo)
		{
			// Sweeps beyond a full turn are cut to ±360 degrees.
			sweepAngle = Math.Max(-360, Math.Min(360, sweepAngle));
			double rx = width / 2.0, ry = height / 2.0, cx = x + rx, cy = y + ry;
			double start = Parameter(startAngle * Math.PI / 180, width, height);
			double end = Parameter((startAngle + sweepAngle) * Math.PI / 180, width, height);
			// Parameter maps a full turn back onto the start, so the end is set one turn away in
			// the direction of the sweep.
			if (Math.Abs(sweepAngle) == 360) end = start + Math.Sign(sweepAngle) * 2 * Math.PI;
			// One piece per quarter turn, rounded up, with at least one. The tiny epsilon keeps an
			// exact 90 degrees at one piece despite rounding. 180 degrees gives 2 pieces, and 200
			// degrees gives 3.
			int pieces = Math.Max(1, (int)Math.Ceiling(Math.Abs(end - start) / (Math.PI / 2) - 1e-9));
			// k = 4/3·tan(step/4) is the control-point distance that makes a cubic Bézier follow a
			// circular arc of that step on the unit circle; rx and ry stretch it to the ellipse.
			double step = (end - start) / pieces, k = 4.0 / 3.0 * Math.Tan(step / 4);
			// A pie continues from its centre, so it draws a line to the arc start instead of
			// moving there.
			if (moveTo) this.Point(new PointF((float)(cx + rx * Math.Cos(start)), (float)(cy + ry * Math.Sin(start))), "m");
			else this.Point(new PointF((float)(cx + rx * Math.Cos(start)), (float)(cy + ry * Math.Sin(start))), "l");
			for (int i = 0; i < pieces; i++)
			{
				// The control points lie along the tangents (−sin, cos): k forward from the start
				// point of the piece, and k back from its end.
				double a = start + i * step, b = a + step;
				this.Curve(new PointF((float)(cx + rx * (Math.Cos(a) - k * Math.Sin(a))), (float)(cy + ry * (Math.Sin(a) + k * Math.Cos(a)))),
					new PointF((float)(cx + rx * (Math.Cos(b) + k * Math.Sin(b))), (float)(cy + ry * (Math.Sin(b) - k * Math.Cos(b)))),
					new PointF((float)(cx + rx * Math.Cos(b)), (float)(cy + ry * Math.Sin(b))));
			}
		}

		/// <summary>
		/// A cardinal spline through the points as Béziers: segments from offset, closed when asked
		/// </summary>
		private void Spline(PointF[] points, int offset, int segments, float tension, bool closed)
		{
			int n = points.Length;
			// The control points are p1 + tension/3·(p2 − p0) and p2 − tension/3·(p3 − p1). With a
			// tension of 0.5, that is one sixth of the neighbours' span, the Catmull-Rom case.
			float t = tension / 3f;
			// Closed curves wrap the indices, so with 4 points, −1 is point 3 and 5 is point 1.
			// Open curves clamp them, so the end segments use the end point as their outer
			// neighbour.
			Func<int, PointF> at = delegate(int i) { return closed ? points[((i % n) + n) % n] : points[Math.Max(0, Math.Min(n - 1, i))]; };
			this.Point(at(offset), "m");
			// Segment i runs from point i to point i + 1. A closed curve with as many segments as
			// points ends back at the first point.
			for (int i = offset; i < offset + segments; i++)
			{
				PointF p0 = at(i - 1), p1 = at(i), p2 = at(i + 1), p3 = at(i + 2);
				this.Curve(new PointF(p1.X + t * (p2.X - p0.X), p1.Y + t * (p2.Y - p0.Y)),
					new PointF(p2.X - t * (p3.X - p1.X), p2.Y - t * (p3.Y - p1.Y)), p2);
			}
			if (closed) this.content.Append("h" + CommonConstants.nl);
		}

		private void Pie(Pen pen, Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			if (!this.BeginShape(pen, brush)) return;
			// The pie starts at the centre, runs to the start of the arc, follows the arc, and "h"
			// closes it back to the centre.
			this.Point(new PointF(x + width / 2, y + height / 2), "m");
			this.Arc(x, y, width, height, startAngle, sweepAngle, false);
			this.content.Append("h" + CommonConstants.nl);
			this.EndShape(brush, FillMode.Winding);
		}

		private void Ellipse(Pen pen, Brush brush, float x, float y, float width, float height)
		{
			if (!this.BeginShape(pen, brush)) return;
			// A full turn from 0 degrees, drawn as four quarter pieces.
			this.Arc(x, y, width, height, 0, 360, true);
			this.content.Append("h" + CommonConstants.nl);
			this.EndShape(brush, FillMode.Winding);
		}

		private void Rectangles(Pen pen, Brush brush, RectangleF[] rects)
		{
			if (!this.BeginShape(pen, brush)) return;
			foreach (RectangleF rect in rects)
			{
				// Each rectangle is a closed "re" subpath, and one EndShape paints them all
				// together.
				this.content.Append(N(rect.X) + " " + N(rect.Y) + " " + N(rect.Width) + " " + N(rect.Height) + " re" + CommonConstants.nl);
			}
			this.EndShape(brush, FillMode.Winding);
		}

		private void Polygon(Pen pen, Brush brush, PointF[] points, FillMode fillMode)
		{
			if (!this.BeginShape(pen, brush)) return;
			this.Lines(points, true);
			this.EndShape(brush, fillMode);
		}

		private void ClosedCurve(Pen pen, Brush brush, PointF[] points, float tension, FillMode fillMode)
		{
			if (!this.BeginShape(pen, brush)) return;
			this.Spline(points, 0, points.Length, tension, true);
			this.EndShape(brush, fillMode);
		}

		protected internal override void DrawArc(Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			if (!this.BeginShape(pen, null)) return;
			this.Arc(x, y, width, height, startAngle, sweepAngle, true);
			this.EndShape(null, FillMode.Winding);
		}

		protected internal override void DrawBezier(Pen pen, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
		{
			this.DrawBeziers(pen, new PointF[] {new PointF(x1, y1), new PointF(x2, y2), new PointF(x3, y3), new PointF(x4, y4)});
		}

		protected internal override void DrawBeziers(Pen pen, PointF[] points)
		{
			if (!this.BeginShape(pen, null)) return;
			this.Point(points[0], "m");
			// After the first point, every three points make one curve and leftover points are
			// dropped: 7 points give 2 curves, and 6 points give 1.
			for (int i = 1; i + 2 < points.Length; i += 3)
			{
				this.Curve(points[i], points[i + 1], points[i + 2]);
			}
			this.EndShape(null, FillMode.Winding);
		}

		protected internal override void DrawClosedCurve(Pen pen, PointF[] points, float tension, FillMode fillmode)
		{
			this.ClosedCurve(pen, null, points, tension, fillmode);
		}

		protected internal override void DrawCurve(Pen pen, PointF[] points, float offset, float numberOfSegments, float tension)
		{
			if (!this.BeginShape(pen, null)) return;
			// The offset and the segment count are truncated to whole numbers.
			this.Spline(points, (int)offset, (int)numberOfSegments, tension, false);
			this.EndShape(null, FillMode.Winding);
		}

		protected internal override void DrawEllipse(Pen pen, float x, float y, float width, float height)
		{
			this.Ellipse(pen, null, x, y, width, height);
		}

		protected internal override void DrawLine(Pen pen, float x1, float y1, float x2, float y2)
		{
			this.DrawLines(pen, new PointF[] {new PointF(x1, y1), new PointF(x2, y2)});
		}

		protected internal override void DrawLines(Pen pen, PointF[] points)
		{
			if (!this.BeginShape(pen, null)) return;
			this.Lines(points, false);
			this.EndShape(null, FillMode.Winding);
		}

		protected internal override void DrawRectangle(Pen pen, float x, float y, float width, float height)
		{
			this.Rectangles(pen, null, new RectangleF[] {new RectangleF(x, y, width, height)});
		}

		protected internal override void DrawRectangles(Pen pen, RectangleF[] rects)
		{
			this.Rectangles(pen, null, rects);
		}

		protected internal override void DrawPie(Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			this.Pie(pen, null, x, y, width, height, startAngle, sweepAngle);
		}

		protected internal override void DrawPolygon(Pen pen, PointF[] points)
		{
			// The fill mode matters only for fills; a stroke always uses S.
			this.Polygon(pen, null, points, FillMode.Alternate);
		}

		protected internal override void FillClosedCurve(Brush brush, PointF[] points, FillMode fillmode, float tension)
		{
			this.ClosedCurve(null, brush, points, tension, fillmode);
		}

		protected internal override void FillEllipse(Brush brush, float x, float y, float width, float height)
		{
			this.Ellipse(null, brush, x, y, width, height);
		}

		protected internal override void FillPie(Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			this.Pie(null, brush, x, y, width, height, startAngle, sweepAngle);
		}

		protected internal override void FillPolygon(Brush brush, PointF[] points, FillMode fillMode)
		{
			this.Polygon(null, brush, points, fillMode);
		}

		protected internal override void FillRectangle(Brush brush, float x, float y, float width, float height)
		{
			this.Rectangles(null, brush, new RectangleF[] {new RectangleF(x, y, width, height)});
		}

		protected internal override void FillRectangles(Brush brush, RectangleF[] rects)
		{
			this.Rectangles(null, brush, rects);
		}

		#endregion

		#region Text

		/// <summary>
		/// The document's font for the font's family and style, made on first use
		/// </summary>
		private PDFFont GetFont(Font font)
		{
			// Size, underline and strikeout are left out of the key, so one font object serves
			// them all; Tf sets the size for each piece of text.
			string key = font.Name + "," + (font.Style & (FontStyle.Bold | FontStyle.Italic)) + "," + font.GdiCharSet;
			foreach (PDFFont known in this.fonts)
			{
				if (known.Key == key) return known;
			}
			PDFFont pdfFont = new PDFFont();
			pdfFont.Key = key;
			// Taken as the count before the add, so fonts are numbered 0, 1, 2 in order of first
			// use.
			pdfFont.Index = this.fonts.Count;
			// Two object numbers are reserved now: one for the font and one for its descriptor.
			pdfFont.ObjectNumber = this.nextObject++;
			pdfFont.DescriptorNumber = this.nextObject++;
			// Spaces are removed and the style is added, so a bold italic "Times New Roman"
			// becomes "TimesNewRoman,BoldItalic".
			pdfFont.BaseFont = font.Name.Replace(" ", "");
			if (font.Bold || font.Italic)
			{
				pdfFont.BaseFont += "," + (font.Bold ? "Bold" : "") + (font.Italic ? "Italic" : "");
			}
			pdfFont.SystemFont = new SystemFont(font);
			if (pdfFont.SystemFont.IsTrueTypeFont)
			{
				pdfFont.TrueType = new PDFTrueTypeFont(ref pdfFont.SystemFont, pdfFont.Index, pdfFont.ObjectNumber);
				// A non-ANSI charset makes a Type0 font, which is always embedded; otherwise
				// Embeds decides.
				pdfFont.Embed = !pdfFont.TrueType.IsCharsetANSI || this.Embeds(font.Name);
			}
			else
			{
				pdfFont.Simple = PDFSimpleFont.Create(font, pdfFont.Index, pdfFont.ObjectNumber, pdfFont.DescriptorNumber);
			}
			this.fonts.Add(pdfFont);
			return pdfFont;
		}

		/// <summary>
		/// Whether a TrueType font is embedded: never when it is in the never-embed list, else when all
		/// used fonts are, or when it is in the always-embed list
		/// </summary>
		private bool Embeds(string name)
		{
			// Each list is read only when its switch is on. For example, with EmbedAllUsedFonts on
			// and the name in an enabled never-embed list, the font is not embedded.
			bool never = this.fontEmbedding.NeverEmbedFonts && Listed(this.fontEmbedding.NeverEmbedFontsList, name);
			bool always = this.fontEmbedding.AlwaysEmbedFonts && Listed(this.fontEmbedding.AlwaysEmbedFontsList, name);
			return !never && (this.fontEmbedding.EmbedAllUsedFonts || always);
		}

		private static bool Listed(System.Collections.Specialized.StringCollection names, string name)
		{
			foreach (string listed in names)
			{
				// Names match regardless of case.
				if (string.Compare(listed, name, true, System.Globalization.CultureInfo.InvariantCulture) == 0) return true;
			}
			return false;
		}

		/// <summary>
		/// The font objects; a TrueType font written after its text, since a Type0 font lists the glyphs used,
		/// with its font program when embedded (always for Type0)
		/// </summary>
		private void WriteFont(PDFFont font)
		{
			if (font.TrueType == null)
			{
				// A font that is not TrueType writes its font and descriptor objects and nothing
				// else.
				this.WriteObject(font.ObjectNumber, "<<" + CommonConstants.nl + font.Simple.GetPDFFontObject(font.BaseFont) + CommonConstants.nl + ">>");
				this.WriteObject(font.DescriptorNumber, "<<" + CommonConstants.nl + font.Simple.GetPDFFontDescriptor(font.BaseFont) + CommonConstants.nl + ">>");
				return;
			}
			string fontFile = "";
			if (font.Embed)
			{
				byte[] program = font.SystemFont.ReadTable("");
				// The program goes into its own stream, with /Length1 set to its byte count, and
				// the descriptor refers to it as /FontFile2.
				fontFile = "/FontFile2 " + PDFConstants.ObjectReference(this.WriteStream(program, " /Length1 " + program.Length, true)) + CommonConstants.nl;
			}
			string descriptor = "/FontDescriptor " + PDFConstants.ObjectReference(font.DescriptorNumber) + CommonConstants.nl;
			if (font.TrueType.IsCharsetANSI)
			{
				this.WriteObject(font.ObjectNumber, "<<" + CommonConstants.nl + font.TrueType.GetPDFFontObject(font.Index, font.BaseFont) + descriptor + ">>");
			}
			else
			{
				// The descendant's number is taken now so the Type0 font can point to it before it
				// is written; the ToUnicode stream is written first for the same reason.
				int descendant = this.nextObject++;
				int toUnicode = this.WriteStream(Latin1(ToUnicode(font.Unicode)), "", true);
				this.WriteObject(font.ObjectNumber, "<<" + CommonConstants.nl + font.TrueType.GetPDFFontObject(font.Index, font.BaseFont) +
					"/DescendantFonts [" + PDFConstants.ObjectReference(descendant) + "]" + CommonConstants.nl + "/ToUnicode " + PDFConstants.ObjectReference(toUnicode) + CommonConstants.nl + ">>");
				this.WriteObject(descendant, "<<" + CommonConstants.nl + font.TrueType.GetPDFDescendentFont(font.BaseFont) + descriptor + ">>");
			}
			// The descriptor comes last in both TrueType branches and carries the font file
			// reference when the font is embedded.
			this.WriteObject(font.DescriptorNumber, "<<" + CommonConstants.nl + font.TrueType.GetPDFFontDescriptor(font.BaseFont) + fontFile + ">>");
		}

		/// <summary>
		/// A ToUnicode CMap from the glyphs of a Type0 font to the characters they show
		/// </summary>
		private static string ToUnicode(Hashtable unicode)
		{
			// Declares two-byte codes from 0000 to FFFF, matching the glyph indexes that Type0
			// text uses.
			StringBuilder map = new StringBuilder("/CIDInit /ProcSet findresource begin 12 dict begin begincmap" + CommonConstants.nl +
				"/CIDSystemInfo << /Registry (Adobe) /Ordering (UCS) /Supplement 0 >> def /CMapName /Adobe-Identity-UCS def /CMapType 2 def" + CommonConstants.nl +
				"1 begincodespacerange <0000> <FFFF> endcodespacerange" + CommonConstants.nl);
			ArrayList glyphs = new ArrayList(unicode.Keys);
			// Glyphs recorded as −1 get no entry.
			glyphs.Remove(-1);
			glyphs.Sort();
			// Entries go in blocks of at most 100, the limit for a bfchar block, so 250 glyphs
			// give blocks of 100, 100 and 50.
			for (int i = 0; i < glyphs.Count; i += 100)
			{
				int count = Math.Min(100, glyphs.Count - i);
				map.Append(count + " beginbfchar" + CommonConstants.nl);
				for (int j = i; j < i + count; j++)
				{
					// Four hex digits each: glyph 36 showing 'A' writes "<0024> <0041>".
					map.Append("<" + ((int)glyphs[j]).ToString("X4") + "> <" + ((int)(char)unicode[glyphs[j]]).ToString("X4") + ">" + CommonConstants.nl);
				}
				map.Append("endbfchar" + CommonConstants.nl);
			}
			return map + "endcmap CMapName currentdict /CMap defineresource pop end end" + CommonConstants.nl;
		}

		private float Width(string text, Font font)
		{
			// No width limit is given, so the string is measured on one line.
			return this.measure.MeasureString(text, font, int.MaxValue, CommonConstants.Typographic()).Width;
		}

		/// <summary>
		/// The lines of the text: its own line breaks, and words wrapped to the width when it is not 0
		/// </summary>
		private ArrayList Wrap(string text, Font font, float width)
		{
			ArrayList lines = new ArrayList();
			// Carriage returns are dropped, and each line feed starts a new paragraph. Every
			// paragraph gives at least one line, even when it is empty.
			foreach (string paragraph in text.Replace("\r", "").Split('\n'))
			{
				string line = "";
				foreach (string word in paragraph.Split(' '))
				{
					string longer = line.Length == 0 ? word : line + " " + word;
					// A word breaks the line only when the line already holds text, so a word
					// wider than the box still gets a line of its own. For example, with a width
					// of 100, "aa bb" measuring 80 and "aa bb cc" measuring 120, the lines are "aa
					// bb" and "cc".
					if (width > 0 && line.Length > 0 && this.Width(longer, font) > width)
					{
						lines.Add(line);
						line = word;
					}
					else
					{
						line = longer;
					}
				}
				lines.Add(line);
			}
			return lines;
		}

		/// <summary>
		/// Writes the text as System.Drawing lays it out: lines from the top of the layout box, aligned in it
		/// (or around the point when it is empty), clipped to it; returns the bounds of the text
		/// </summary>
		private RectangleF Text(string s, Font font, Brush brush, RectangleF layout, StringFormat format)
		{
			if (format == null)
			{
				// A default StringFormat stands in for null and is disposed afterwards.
				using (StringFormat generic = new StringFormat()) return this.Text(s, font, brush, layout, generic);
			}
			// Drawing at a point has a width of 0, so it never wraps; the NoWrap flag also turns
			// wrapping off.
			bool wraps = layout.Width > 0 && (format.FormatFlags & StringFormatFlags.NoWrap) == 0;
			ArrayList lines = this.Wrap(s, font, wraps ? layout.Width : 0);
			PDFFont pdfFont = this.GetFont(font);
			// Sizes are in pixels at 96 per inch, so 12 points give 16. The ascent scales the cell
			// ascent by the em height: a cell ascent of 1600 out of 2048 gives 12.5 for a 16-pixel
			// font.
			float size = font.SizeInPoints * 96f / 72f;
			float lineHeight = font.GetHeight(96f);
			float ascent = size * font.FontFamily.GetCellAscent(font.Style) / font.FontFamily.GetEmHeight(font.Style);
			float top = layout.Y;
			float boxHeight = layout.Height > 0 ? layout.Height : 0;
			// Vertical alignment is measured against the box height: 2 lines of 20 in a 100-pixel
			// box start 30 lower when centred and 60 lower at the far edge. With a height of 0,
			// the text is centred on, or ends at, the given y.
			if (format.LineAlignment == StringAlignment.Center) top += (boxHeight - lines.Count * lineHeight) / 2;
			else if (format.LineAlignment == StringAlignment.Far) top += boxHeight - lines.Count * lineHeight;
			RectangleF bounds = RectangleF.Empty;

			this.content.Append("q" + CommonConstants.nl);
			// "re W n" clips to the box without painting it, and only when the box has both a
			// width and a height.
			if (layout.Width > 0 && layout.Height > 0)
			{
				this.content.Append(N(layout.X) + " " + N(layout.Y) + " " + N(layout.Width) + " " + N(layout.Height) + " re W n" + CommonConstants.nl);
			}
			// Both the fill and the stroke colour are taken from the brush.
			this.content.Append(Rgb(GetColor(brush)) + " rg " + Rgb(GetColor(brush)) + " RG" + CommonConstants.nl);
			for (int i = 0; i < lines.Count; i++)
			{
				string line = (string)lines[i];
				float width = this.Width(line, font);
				float left = layout.X;
				// With a width of 0, Center centres each line on x, and Far ends each line at x.
				if (format.Alignment == StringAlignment.Center) left += (layout.Width - width) / 2;
				else if (format.Alignment == StringAlignment.Far) left += layout.Width - width;
				// The baseline is the line's top plus the ascent. The text matrix 1 0 0 -1 mirrors
				// the vertical axis, so glyphs stand upright in the downward y used here.
				float baseline = top + i * lineHeight + ascent;
				// By default the line is shown as code page 1252 bytes in an escaped literal
				// string.
				string shown = "(" + PDFConstants.EscapeString(Bytes(Encoding.GetEncoding(1252).GetBytes(line))) + ")";
				string spacing = "";
				if (pdfFont.TrueType != null)
				{
					if (!pdfFont.TrueType.IsCharsetANSI)
					{
						// Type0 text is written as glyph codes, and each glyph's character is
						// recorded for the ToUnicode map; a later character with the same glyph
						// replaces the earlier one.
						shown = pdfFont.TrueType.GetPDFText(line);
						foreach (char c in line)
						{
							pdfFont.Unicode[pdfFont.SystemFont.CMap.GetGlyphIndex(c)] = c;
						}
					}
					// in hundredths of a pixel, as the font size goes in whole units
					spacing = N(pdfFont.TrueType.GetPDFCharSpacing(line, (int)Math.Round(size * 100), width * 100) / 100) + " Tc ";
				}
				// One text object per line, with the font size in pixels and, for TrueType fonts,
				// the character spacing computed above.
				this.content.Append("BT /F" + pdfFont.Index + " " + N(size) + " Tf " + spacing + "1 0 0 -1 " + N(left) + " " + N(baseline) + " Tm " +
					shown + " Tj ET" + CommonConstants.nl);
				if (font.Underline)
				{
					// Simple fonts give their underline and strikeout metrics in thousandths of
					// the size, while other fonts use fixed fractions. So a 16-pixel font gets an
					// underline 2 below the baseline and 1 thick, and a strikeout 4 above the
					// baseline.
					this.TextLine(left, baseline + (pdfFont.Simple == null ? size / 8 : -pdfFont.Simple.UnderscorePosition * size / 1000f), width,
						pdfFont.Simple == null ? size / 16 : pdfFont.Simple.UnderscoreSize * size / 1000f);
				}
				if (font.Strikeout)
				{
					this.TextLine(left, baseline - (pdfFont.Simple == null ? size / 4 : pdfFont.Simple.StrikeoutPosition * size / 1000f), width,
						pdfFont.Simple == null ? size / 16 : pdfFont.Simple.StrikeoutSize * size / 1000f);
				}
				// The bounds are the union of all line boxes. A first line of zero width leaves
				// the bounds empty, so a later line starts them.
				bounds = bounds.IsEmpty ? new RectangleF(left, top + i * lineHeight, width, lineHeight) :
					RectangleF.Union(bounds, new RectangleF(left, top + i * lineHeight, width, lineHeight));
			}
			// Restores the colour and clip for whatever is drawn next.
			this.content.Append("Q" + CommonConstants.nl);
			return bounds;
		}

		private void TextLine(float x, float y, float width, float thickness)
		{
			// A filled bar centred on y, at least 0.5 thick so it stays visible.
			this.content.Append(N(x) + " " + N(y - thickness / 2) + " " + N(width) + " " + N(Math.Max(thickness, 0.5f)) + " re f" + CommonConstants.nl);
		}

		protected internal override void DrawString(string s, Font font, Brush brush, float x, float y, StringFormat format)
		{
			this.Text(s, font, brush, new RectangleF(x, y, 0, 0), format);
		}

		protected internal override void DrawString(string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format)
		{
			this.Text(s, font, brush, layoutRectangle, format);
		}

		/// <summary>
		/// The text, and a link annotation over it when hyperlinks are included
		/// </summary>
		private void Hyperlink(string s, string href, Font font, Brush brush, RectangleF layout, StringFormat format)
		{
			RectangleF bounds = this.Text(s, font, brush, layout, format);
			// Empty text measures zero width and leaves the bounds empty, so it gets no link.
			if (!this.DocumentInfo.IncludeHyperLink || bounds.IsEmpty) return;
			// Annotation rectangles are in points, with y growing upward, so each edge is flipped
			// against the page height. On a 792-point page, text from 72 to 90 points down the
			// page gets a rect from 702 to 720.
			float height = CommonConstants.PixelsToPoints(this.PageProperties.PageHeight);
			this.annotations.Append("<< /Type /Annot /Subtype /Link /Rect [" + N(CommonConstants.PixelsToPoints(bounds.Left)) + " " + N(height - CommonConstants.PixelsToPoints(bounds.Bottom)) + " " +
				N(CommonConstants.PixelsToPoints(bounds.Right)) + " " + N(height - CommonConstants.PixelsToPoints(bounds.Top)) + "] /Border [0 0 0] /A << /S /URI /URI " +
				this.Text(href, this.pageObject) + " >> >> ");
		}

		protected internal override void DrawHyperlink(string s, string href, Font font, Brush brush, float x, float y, StringFormat format)
		{
			this.Hyperlink(s, href, font, brush, new RectangleF(x, y, 0, 0), format);
		}

		protected internal override void DrawHyperlink(string s, string href, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format)
		{
			this.Hyperlink(s, href, font, brush, layoutRectangle, format);
		}

		#endregion
	}
}
