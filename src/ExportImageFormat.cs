namespace JalnoTra.DigitalDocumentCreation
{
	/// <summary>
	/// Defines the available formats of images exported from Excel object.
	/// </summary>
	public enum ExportImageFormat
	{
		/// <summary>JPEG file format</summary>
		JPEG,
		/// <summary>Windows Bitmap File format</summary>
		BMP
	};
}
