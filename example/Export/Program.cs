/*
 * Exports a two-page sample document in the format named on the command line, then prints the
 * files it produced. Main sets up one Graphics object and attaches an error counter and an
 * OnBeginDoc handler before BeginDoc. The handler sets the output file name on the format object
 * it receives and applies each Path=value argument through SetSetting, which walks public
 * properties and fields by reflection. The exit code is 2 for too few arguments, 1 when any error
 * or unknown setting was reported, and 0 otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using JalnoTra.DigitalDocumentCreation;

namespace Export
{
	/// <summary>
	/// Exports a two-page sample: Export.exe FORMAT FILE [Setting.Path=value ...] [--dialogs]
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static int Main(string[] args)
		{
			// FORMAT and FILE are both required, and the usage text lists every name of
			// DocumentFormats as a valid FORMAT.
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: Export.exe FORMAT FILE [Setting.Path=value ...] [--dialogs]");
				Console.Error.WriteLine("FORMAT: " + string.Join(", ", Enum.GetNames(typeof(DocumentFormats))));
				return 2;
			}
			// The flag may stand anywhere among the arguments; it holds no '=', so the settings
			// loop passes over it.
			bool dialogs = Array.IndexOf(args, "--dialogs") >= 0;
			// The culture is fixed before any drawing, so CodePages.DefaultANSICodePage reads the
			// en-US ANSI code page, 1252, and fonts with DEFAULT_CHARSET count as ANSI.
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
			JalnoTra.DigitalDocumentCreation.Graphics g = new JalnoTra.DigitalDocumentCreation.Graphics();
			// The format name is matched without regard to case; a name that is not a member of
			// DocumentFormats makes Enum.Parse throw.
			g.SelectedFormat = (DocumentFormats)Enum.Parse(typeof(DocumentFormats), args[0], true);
			g.SilentMode = !dialogs;
			g.ShowPropertiesDialog = dialogs;
			g.ShowProgressDialog = dialogs;
			int errors = 0;
			g.OnError += delegate(string message) { Console.Error.WriteLine("error: " + message); errors++; };
			g.OnBeginDoc += delegate(Main format)
			{
				format.Save.FileName = args[1];
				// Arguments from index 2 on count as settings only when they hold '=' after the
				// first character; for example Image.IncludeShapes=false reaches the format's
				// ImageSettings and turns off shape export.
				for (int i = 2; i < args.Length; i++)
				{
					if (args[i].IndexOf('=') > 0 && !SetSetting(format, args[i]))
					{
						Console.Error.WriteLine("error: no setting " + args[i]);
						errors++;
					}
				}
			};

			// The calls keep the order BeginDoc, then one BeginPage and EndPage pair for each
			// page, then EndDoc.
			g.BeginDoc();
			g.BeginPage();
			DrawFirstPage(g);
			g.EndPage();
			g.BeginPage();
			DrawSecondPage(g);
			g.EndPage();
			g.EndDoc();

			foreach (string file in g.GetOutputFileNames())
			{
				Console.WriteLine(file);
			}
			return errors == 0 ? 0 : 1;
		}

		private static void DrawFirstPage(JalnoTra.DigitalDocumentCreation.Graphics g)
		{
			g.DrawString("JalnoTra Digital Document Creation", new Font("DejaVu Sans", 18, FontStyle.Bold), Brushes.Navy, 40, 40);
			g.DrawString("A second font: Nimbus Roman, italic", new Font("Nimbus Roman", 12, FontStyle.Italic), Brushes.DarkGreen, 40, 80);
			g.DrawString("\u0393\u03b5\u03b9\u03ac \u03c3\u03bf\u03c5 \u03ba\u03cc\u03c3\u03bc\u03b5", new Font("DejaVu Sans", 12, FontStyle.Regular, GraphicsUnit.Point, 161), Brushes.Black, 300, 80);
			g.DrawString("This text is wrapped inside a rectangle of 300 by 90 pixels, " +
				"so it takes several lines on the page.", new Font("DejaVu Sans", 10), Brushes.Black,
				new RectangleF(40, 120, 300, 90));
			g.DrawRectangle(Pens.Gray, 40, 120, 300, 90);
			g.DrawLine(new Pen(Color.Black, 2), 40, 240, 500, 240);
			Pen dashed = new Pen(Color.Red, 1);
			dashed.DashStyle = DashStyle.Dash;
			g.DrawLine(dashed, 40, 250, 500, 250);
			g.DrawRectangle(new Pen(Color.Blue, 3), 40, 270, 150, 80);
			g.FillEllipse(Brushes.Orange, 220, 270, 120, 80);
			g.DrawPie(new Pen(Color.DarkRed, 2), 370, 260, 100, 100, 0, 270);
		}

		private static void DrawSecondPage(JalnoTra.DigitalDocumentCreation.Graphics g)
		{
			g.DrawString("Page two", new Font("DejaVu Sans", 16, FontStyle.Bold), Brushes.Navy, 40, 40);
			g.DrawPolygon(new Pen(Color.Purple, 2), new Point[] {new Point(40, 100), new Point(140, 90), new Point(160, 170), new Point(60, 180)});
			g.DrawBezier(new Pen(Color.Teal, 2), 200, 170, 240, 80, 320, 200, 380, 100);
			Bitmap bitmap = new Bitmap(64, 48);
			using (System.Drawing.Graphics canvas = System.Drawing.Graphics.FromImage(bitmap))
			{
				canvas.Clear(Color.LightYellow);
				canvas.FillEllipse(Brushes.Crimson, 16, 8, 32, 32);
			}
			// Drawn at its physical size, which at 96 dpi is 64 by 48 units; the next call scales
			// it to 96 by 72, one and a half times.
			g.DrawImage(bitmap, 40, 210);
			g.DrawImage(bitmap, 120, 210, 96, 72);
			System.Drawing.Imaging.Metafile metafile;
			using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
			using (System.Drawing.Graphics screen = form.CreateGraphics())
			{
				// The metafile takes its reference resolution from the device context of a form's
				// graphics, and the handle is released before anything draws into the metafile.
				IntPtr hdc = screen.GetHdc();
				metafile = new System.Drawing.Imaging.Metafile(new System.IO.MemoryStream(), hdc, new Rectangle(0, 0, 64, 48), System.Drawing.Imaging.MetafileFrameUnit.Pixel);
				screen.ReleaseHdc(hdc);
			}
			using (System.Drawing.Graphics canvas = System.Drawing.Graphics.FromImage(metafile))
			{
				canvas.DrawImage(bitmap, 0, 0);
			}
			g.DrawImage(metafile, 240, 210, 128, 72);
			Font font = new Font("DejaVu Sans", 10);
			g.DrawHyperlink("JalnoTra on the web", "http://www.jalnotra.com/", font, Brushes.Blue, 40, 290, new StringFormat());
			// A plain number, a decimal, a currency amount and a percentage are written 100 units
			// apart, from x 40 to x 340.
			string[] row = {"1234", "56.78", "$12.50", "15%"};
			for (int i = 0; i < row.Length; i++)
			{
				g.DrawString(row[i], font, Brushes.Black, 40 + i * 100, 340);
			}
		}

		/// <summary>
		/// Sets a setting of the format from "Path.To.Setting=value"; false when the path names no setting
		/// </summary>
		private static bool SetSetting(object target, string assignment)
		{
			// Splits at the first '=' only, so the value may itself contain '='; the caller has
			// already checked that an '=' is present, so parts[1] exists.
			string[] parts = assignment.Split(new char[] {'='}, 2);
			string[] path = parts[0].Split('.');
			for (int i = 0; i < path.Length; i++)
			{
				// A public property is looked up first, and a public field only when no property
				// has that name; the first segment that names neither returns false.
				PropertyInfo property = target.GetType().GetProperty(path[i]);
				FieldInfo field = property == null ? target.GetType().GetField(path[i]) : null;
				if (property == null && field == null)
				{
					return false;
				}
				Type type = property != null ? property.PropertyType : field.FieldType;
				// Each segment but the last moves target to that member's current value; only the
				// last segment is assigned.
				if (i < path.Length - 1)
				{
					target = property != null ? property.GetValue(target, null) : field.GetValue(target);
					continue;
				}
				// The type's TypeConverter reads the text in the invariant culture; for
				// Image.ImageFormat=JPEG the enum converter yields ExportImageFormat.JPEG, and
				// text it cannot read makes it throw.
				object value = TypeDescriptor.GetConverter(type).ConvertFromInvariantString(parts[1]);
				if (property != null)
				{
					property.SetValue(target, value, null);
				}
				else
				{
					field.SetValue(target, value);
				}
			}
			return true;
		}
	}
}
