using System;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	internal partial class H5
	{
		/// <summary>
		/// The font descriptor's figures from the font's own tables
		/// </summary>
		private G5 GetPDFFontAttrib()
		{
			throw new NotImplementedException();
		}
	}
}
