using System;

namespace JalnoTra.DigitalDocumentCreation
{
	/// <summary>
	/// Size of the document's pages in pixels (96 per inch)
	/// </summary>
	[Serializable]
	public sealed class PageProperties
	{
		private static readonly float[,] sizesInInches = {
			{11.69f, 16.54f}, {8.27f, 11.69f}, {5.83f, 8.27f}, {7.17f, 10.12f}, {7.25f, 10.5f},
			{8.5f, 14f}, {8.5f, 11f}, {5.5f, 8.5f}, {11f, 17f}};

		private DocumentSize pageSize;
		private int pageWidth;
		private int pageHeight;

		internal PageProperties()
		{
			this.PageSize = DocumentSize.A4;
		}

		/// <summary>
		/// Gets or sets a predefined paper size; Custom keeps the width and height set
		/// </summary>
		public DocumentSize PageSize
		{
			get { return this.pageSize; }
			set
			{
				this.pageSize = value;
				if (value != DocumentSize.Custom)
				{
					this.pageWidth = (int)Math.Round(sizesInInches[(int)value, 0] * 96);
					this.pageHeight = (int)Math.Round(sizesInInches[(int)value, 1] * 96);
				}
			}
		}

		public int PageWidth
		{
			get { return this.pageWidth; }
			set { this.pageWidth = value; this.pageSize = DocumentSize.Custom; }
		}

		public int PageHeight
		{
			get { return this.pageHeight; }
			set { this.pageHeight = value; this.pageSize = DocumentSize.Custom; }
		}
	}
}
