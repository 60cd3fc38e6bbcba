/*
 * Wraps a GDI font so that its raw TrueType tables can be read and parsed. The constructor reads
 * glyf to decide whether the font counts as TrueType, and only then parses cmap into CMapTable and
 * hmtx, together with hhea and head, into HmtxTable. Each ReadTable call takes its own screen DC
 * and font handle and gives both back before it returns.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace JalnoTra.DigitalDocumentCreation
{
	/// <summary>
	/// A system font a PDF uses, read from its TrueType tables, and the Windows calls that read it
	/// </summary>
	internal sealed class SystemFont
	{
		private const uint GDI_ERROR = 0xFFFFFFFF;

		private Font documentFont;
		private bool isTrueTypeFont;
		private CMapTable cmap;
		private HmtxTable hmtx;

		internal SystemFont(Font font)
		{
			this.documentFont = font;
			// A font without a glyf table, such as one with CFF outlines, counts as not TrueType,
			// and CMap and Hmtx stay null.
			this.isTrueTypeFont = this.ReadTable("glyf") != null;
			if (this.isTrueTypeFont)
			{
				this.cmap = new CMapTable(this.ReadTable("cmap"));
				this.hmtx = new HmtxTable(this.ReadTable("hmtx"), this.ReadTable("hhea"), UnitsPerEm(this.ReadTable("head")));
			}
		}

		internal Font DocumentFont
		{
			get { return this.documentFont; }
		}

		/// <summary>
		/// True when the font has TrueType outlines and its tables could be read
		/// </summary>
		internal bool IsTrueTypeFont
		{
			get { return this.isTrueTypeFont; }
		}

		internal CMapTable CMap
		{
			get { return this.cmap; }
		}

		internal HmtxTable Hmtx
		{
			get { return this.hmtx; }
		}

		/// <summary>
		/// The bytes of a table of the font ("" for the whole font file), or null when the font has none
		/// </summary>
		internal byte[] ReadTable(string tag)
		{
			uint table = 0;
			// Packs the tag with its first character in the low byte, as GetFontData expects:
			// "OS/2" gives 0x322F534F, and an empty tag gives 0.
			for (int i = tag.Length - 1; i >= 0; i--)
			{
				table = (table << 8) | tag[i];
			}
			IntPtr hdc = GetDC(IntPtr.Zero);
			IntPtr hDocumentFont = this.documentFont.ToHfont();
			IntPtr hFont = SelectObject(hdc, hDocumentFont);
			try
			{
				// The first call, made with no buffer, only asks for the size; GDI_ERROR here
				// means the font has no such table. A size of 0 returns an empty array, not null.
				uint size = GetFontData(hdc, table, 0, null, 0);
				if (size == GDI_ERROR) return null;
				byte[] data = new byte[size];
				if (size > 0 && GetFontData(hdc, table, 0, data, size) == GDI_ERROR) return null;
				return data;
			}
			finally
			{
				SelectObject(hdc, hFont);
				DeleteObject(hDocumentFont);
				ReleaseDC(IntPtr.Zero, hdc);
			}
		}

		/// <summary>
		/// TrueType data is big-endian, so the bytes 01 02 read as 258. Int16 reinterprets the
		/// value as signed, so FFF3 becomes -13.
		/// </summary>
		internal static int UInt16(byte[] data, int offset)
		{
			return (data[offset] << 8) | data[offset + 1];
		}

		internal static int Int16(byte[] data, int offset)
		{
			return (short)UInt16(data, offset);
		}

		internal static int UnitsPerEm(byte[] head)
		{
			return UInt16(head, 18);
		}

		/// <summary>
		/// Characters to glyphs, from the Windows Unicode (3,1) or symbol (3,0) subtable of format 4
		/// </summary>
		internal sealed class CMapTable
		{
			private byte[] data;
			private int subtable = -1;
			private bool symbol;

			internal CMapTable(byte[] cmap)
			{
				this.data = cmap;
				// The cmap header holds the count of encoding records at offset 2. Each 8-byte
				// record from offset 4 holds a platform, an encoding and a 32-bit offset from the
				// start of the table.
				for (int i = 0; cmap != null && i < UInt16(cmap, 2); i++)
				{
					int platform = UInt16(cmap, 4 + i * 8), encoding = UInt16(cmap, 6 + i * 8);
					int offset = (int)((uint)(UInt16(cmap, 8 + i * 8) << 16) | (uint)UInt16(cmap, 10 + i * 8));
					// Only format-4 subtables of platform 3 qualify. A Unicode record (encoding 1)
					// replaces a symbol record chosen earlier, while a symbol record never
					// replaces one already chosen.
					if (platform == 3 && (encoding == 1 || encoding == 0) && UInt16(cmap, offset) == 4 && (this.subtable < 0 || encoding == 1))
					{
						this.subtable = offset;
						this.symbol = encoding == 0;
					}
				}
			}

			/// <summary>
			/// The glyph of the character, -1 when the font has none
			/// </summary>
			internal int GetGlyphIndex(char c)
			{
				int glyph = this.Lookup(c);
				// Symbol fonts map their codes into 0xF000–0xF0FF, so a miss is retried there: 'A'
				// (0x41) is looked up again as 0xF041.
				if (glyph == 0 && this.symbol) glyph = this.Lookup(0xF000 + (c & 0xFF));
				return glyph == 0 ? -1 : glyph;
			}

			private int Lookup(int code)
			{
				if (this.subtable < 0) return 0;
				// In format 4, the segment count doubled sits at +6 and end codes start at +14.
				// Two padding bytes follow, then the start codes, deltas and range offsets, with
				// each array holding two bytes per segment.
				int segments = UInt16(this.data, this.subtable + 6) / 2;
				int ends = this.subtable + 14, starts = ends + segments * 2 + 2;
				int deltas = starts + segments * 2, ranges = deltas + segments * 2;
				for (int i = 0; i < segments; i++)
				{
					// End codes ascend, so the first segment whose end reaches the code is the
					// only one that can hold it.
					if (code > UInt16(this.data, ends + i * 2)) continue;
					int start = UInt16(this.data, starts + i * 2);
					if (code < start) return 0;
					int rangeOffset = UInt16(this.data, ranges + i * 2);
					int glyph = code;
					if (rangeOffset != 0)
					{
						glyph = UInt16(this.data, ranges + i * 2 + rangeOffset + (code - start) * 2);
						if (glyph == 0) return 0;
					}
					// The delta is added modulo 65536: code 65 with a delta of 0xFFE3 (-29) gives
					// glyph 36.
					return (glyph + UInt16(this.data, deltas + i * 2)) & 0xFFFF;
				}
				return 0;
			}
		}

		/// <summary>
		/// Advance widths of the glyphs in 1/1000 em
		/// </summary>
		internal sealed class HmtxTable
		{
			private byte[] data;
			private int metrics;
			private int unitsPerEm;

			internal HmtxTable(byte[] hmtx, byte[] hhea, int unitsPerEm)
			{
				this.data = hmtx;
				this.metrics = UInt16(hhea, 34);
				this.unitsPerEm = unitsPerEm;
			}

			/// <summary>
			/// The glyph's width; glyphs past the last metric take its width, and -1 takes the missing glyph's
			/// </summary>
			internal int GetGlyphWidth(int glyph)
			{
				// numberOfHMetrics, read from offset 34 of hhea, counts 4-byte entries with the
				// advance first. Clamping sends -1 to glyph 0 and any later glyph to the last
				// entry, and an advance of 1229 at 2048 units per em gives 600.
				int index = Math.Min(Math.Max(glyph, 0), this.metrics - 1);
				return (int)Math.Round(UInt16(this.data, index * 4) * 1000.0 / this.unitsPerEm);
			}
		}

		#region Windows calls

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		internal struct TEXTMETRIC
		{
			public int tmHeight;
			public int tmAscent;
			public int tmDescent;
			public int tmInternalLeading;
			public int tmExternalLeading;
			public int tmAveCharWidth;
			public int tmMaxCharWidth;
			public int tmWeight;
			public int tmOverhang;
			public int tmDigitizedAspectX;
			public int tmDigitizedAspectY;
			public char tmFirstChar;
			public char tmLastChar;
			public char tmDefaultChar;
			public char tmBreakChar;
			public byte tmItalic;
			public byte tmUnderlined;
			public byte tmStruckOut;
			public byte tmPitchAndFamily;
			public byte tmCharSet;
		}

		[DllImport("user32.dll")]
		internal static extern IntPtr GetDC(IntPtr hWnd);

		[DllImport("user32.dll")]
		internal static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

		[DllImport("gdi32.dll")]
		internal static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

		[DllImport("gdi32.dll")]
		internal static extern bool DeleteObject(IntPtr hObject);

		[DllImport("gdi32.dll")]
		internal static extern int GetMapMode(IntPtr hdc);

		[DllImport("gdi32.dll")]
		internal static extern int SetMapMode(IntPtr hdc, int mapMode);

		[DllImport("gdi32.dll", EntryPoint = "GetTextMetricsW", CharSet = CharSet.Unicode)]
		internal static extern bool GetTextMetrics(IntPtr hdc, ref TEXTMETRIC lptm);

		[DllImport("gdi32.dll")]
		internal static extern uint GetFontData(IntPtr hdc, uint dwTable, uint dwOffset, byte[] lpvBuffer, uint cbData);

		#endregion
	}
}
