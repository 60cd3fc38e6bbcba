using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace JalnoTra.DigitalDocumentCreation
{
	/// <summary>
	/// A system font a PDF uses, read from its TrueType tables, and the Windows calls that read it
	/// </summary>
	internal sealed class T1
	{
		private Font documentFont;

		internal T1(Font font)
		{
			this.documentFont = font;
		}

		internal Font DocumentFont
		{
			get { return this.documentFont; }
		}

		internal bool IsTrueTypeFont
		{
			get { throw new NotImplementedException(); }
		}

		internal CMapTable CMap
		{
			get { throw new NotImplementedException(); }
		}

		internal HmtxTable Hmtx
		{
			get { throw new NotImplementedException(); }
		}

		internal sealed class CMapTable
		{
			internal int GetGlyphIndex(char c)
			{
				throw new NotImplementedException();
			}
		}

		internal sealed class HmtxTable
		{
			internal int GetGlyphWidth(int glyph)
			{
				throw new NotImplementedException();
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
