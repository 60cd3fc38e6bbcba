using System;
using System.Drawing;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	internal partial class C5
	{
		/// <summary>
		/// Fills the metrics and widths from a 1000-point copy of the font
		/// </summary>
		private void J2(Font font)
		{
			throw new NotImplementedException();
		}
	}
}
