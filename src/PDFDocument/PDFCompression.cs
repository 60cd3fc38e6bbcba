using System;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	/// <summary>
	/// Compression of the document's streams
	/// </summary>
	[Serializable]
	public sealed class PDFCompression
	{
		/// <summary>
		/// Deflate levels, in the order of PDFConstants.CompressionLevels
		/// </summary>
		public enum PDFCompressionLevel
		{
			/// <summary>Smallest file</summary>
			Best,
			/// <summary>Balance of size and speed</summary>
			Default,
			/// <summary>Fastest compression</summary>
			Fastest
		}

		private bool compressDocument;
		private PDFCompressionLevel compressionLevel;
		/// <summary>
		/// While IsReadOnly is true, both setters drop the assignment silently and throw nothing.
		/// Reading the property back is the only way to see whether a change took effect.
		/// </summary>
		internal bool IsReadOnly;

		internal PDFCompression()
		{
			compressDocument = true;
			compressionLevel = PDFCompressionLevel.Default;
			IsReadOnly = false;
		}

		/// <summary>
		/// Deflate text, graphics and images
		/// </summary>
		public bool CompressDocument
		{
			get { return compressDocument; }
			set { if (!IsReadOnly) compressDocument = value; }
		}

		public PDFCompressionLevel CompressionLevel
		{
			get { return compressionLevel; }
			set { if (!IsReadOnly) compressionLevel = value; }
		}
	}
}
