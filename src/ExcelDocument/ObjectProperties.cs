/*
 * Holds the options for which drawings go into the sheets and how images and lines of text are
 * written. Every setter checks the shared PropertiesReadOnly flag, so once that flag is set, later
 * writes are dropped and the values stay as they were.
 */
using System;

namespace JalnoTra.DigitalDocumentCreation.ExcelDocument
{
	/// <summary>
	/// Which drawings go into the sheets, and how
	/// </summary>
	[Serializable]
	public sealed class ObjectProperties
	{
		private bool includeImages;
		private bool includeShapes;
		private bool includeLines;
		private ExcelImageFormat imageEncodeFormat;
		private TextSpacing lineSpacing;
		/// <summary>
		/// Set from inside the assembly; while it is true, each setter ignores the value given and
		/// throws nothing.
		/// </summary>
		internal bool PropertiesReadOnly;

		/// <summary>
		/// By default images, shapes and lines are all included, images are encoded as BMP, and
		/// spacing follows the drawing.
		/// </summary>
		public ObjectProperties()
		{
			includeImages = true;
			includeShapes = true;
			includeLines = true;
			imageEncodeFormat = ExcelImageFormat.BMP;
			lineSpacing = TextSpacing.Actual;
			PropertiesReadOnly = false;
		}

		public bool IncludeImages
		{
			get { return includeImages; }
			set
			{
				if (!PropertiesReadOnly)
					includeImages = value;
			}
		}

		public bool IncludeShapes
		{
			get { return includeShapes; }
			set
			{
				if (!PropertiesReadOnly)
					includeShapes = value;
			}
		}

		public bool IncludeLines
		{
			get { return includeLines; }
			set
			{
				if (!PropertiesReadOnly)
					includeLines = value;
			}
		}

		public ExcelImageFormat ImageEncodeFormat
		{
			get { return imageEncodeFormat; }
			set
			{
				if (!PropertiesReadOnly)
					imageEncodeFormat = value;
			}
		}

		/// <summary>
		/// Rows between lines of text: as drawn (Actual), or a fixed number of blank rows
		/// </summary>
		public TextSpacing LineSpacing
		{
			get { return lineSpacing; }
			set
			{
				if (!PropertiesReadOnly)
					lineSpacing = value;
			}
		}
	}
}
