using System;
using System.Drawing;
using System.IO;

namespace JalnoTra.DigitalDocumentCreation.ExcelDocument
{
	/// <summary>
	/// Writes the drawing objects of a sheet: lines and pictures
	/// </summary>
	internal sealed class J2
	{
		/// <summary>
		/// A line object (OBJ) from the top left to the bottom right cell position
		/// </summary>
		internal void F15(ref MemoryStream pageStream, Pen pen, int colorIndex, double colLeft, double rowTop, double colRight, double rowBottom, byte direction)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// A picture object (OBJ) with its image data (IMDATA, CONTINUE)
		/// </summary>
		internal void E15(Image image, ref MemoryStream pageStream, ExcelImageFormat format, double colLeft, double rowTop, double widthInColumns, double heightInRows, bool isGroupedShape)
		{
			throw new NotImplementedException();
		}
	}
}
