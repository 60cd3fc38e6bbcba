namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	/// <summary>
	/// PDF syntax of strings and objects
	/// </summary>
	internal sealed class PDFFormatter
	{
		/// <summary>
		/// The text escaped for a literal string
		/// </summary>
		internal static string Convert(string text)
		{
			return PDFConstants.EscapeString(text);
		}

		/// <summary>
		/// The header of an object
		/// </summary>
		internal static string Convert(int objectNumber)
		{
			// Same output as PDFConstants.ObjectHeader, so 7 gives "7 0 obj" and never a
			// reference.
			return PDFConstants.ObjectHeader(objectNumber);
		}
	}
}
