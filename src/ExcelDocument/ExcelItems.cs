using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace JalnoTra.DigitalDocumentCreation.ExcelDocument
{
	/// <summary>
	/// Horizontal alignment of a cell
	/// </summary>
	internal enum CellAlignment
	{
		Left,
		Right,
		Center
	}

	/// <summary>
	/// A font of the workbook and its colour
	/// </summary>
	internal sealed class ExcelFont : IDisposable
	{
		/// <summary>
		/// Kept apart from tFont so that Dispose still reaches the font made here if tFont is
		/// pointed at another font.
		/// </summary>
		private Font ownFont;
		internal Font tFont;
		internal string FontColor;

		internal ExcelFont(string name, int size)
		{
			this.ownFont = new Font(name, size);
			// tFont starts as the font made here. Any reassignment leaves ownFont as the one to
			// dispose.
			this.tFont = this.ownFont;
		}

		/// <summary>
		/// Disposes the font this object made, never a font it was given
		/// </summary>
		public void Dispose()
		{
			this.ownFont.Dispose();
		}
	}

	/// <summary>
	/// A cell format (XF) of the workbook
	/// </summary>
	internal sealed class CellFormat
	{
		internal int FontIndex;
		internal int FormatIndex;
		internal CellAlignment Alignment;
	}

	/// <summary>
	/// A text drawn on a page, waiting for its cell
	/// </summary>
	internal sealed class CellText
	{
		internal string Text;
		internal float Width;
		internal Font Font;
		internal string TextColor;
		internal CellAlignment Alignment;
		internal float Left;
		internal float Top;
		internal CellValueType CellType;

		/// <summary>
		/// The colour that stands for the brush
		/// </summary>
		internal static Color GetColor(Brush brush)
		{
			// Delegates to Document.GetColor so that Excel and HTML map brushes to colours the
			// same way.
			return Document.GetColor(brush);
		}
	}

	/// <summary>
	/// Size in pixels of a cell of the default column width and row height
	/// </summary>
	internal sealed class CellSize
	{
		/// <summary>
		/// The defaults are 64 by 17 pixels. Sizes derived from them scale with these two numbers.
		/// </summary>
		internal float Width = 64f;
		internal float Height = 17f;
	}
}
