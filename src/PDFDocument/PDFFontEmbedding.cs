using System;
using System.Collections.Specialized;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	/// <summary>
	/// Embed or not embed copyright protected fonts
	/// </summary>
	[Serializable()]
	public sealed class PDFFontEmbedding
	{
		private bool embedAllUsedFonts;
		private bool alwaysEmbedFonts;
		private bool neverEmbedFonts;
		private StringCollection availableFontList;
		private StringCollection alwaysEmbedFontList;
		private StringCollection neverEmbedFontList;
		/// <summary>
		/// When true, every setter below silently keeps the old value, and no exception signals the
		/// ignored write.
		/// </summary>
		internal bool IsReadOnly;

		/// <summary>
		/// True - Embed all copyright protected fonts. 
		/// </summary>
		public bool EmbedAllUsedFonts
		{
			get
			{
				return embedAllUsedFonts;
			}
			set
			{	
				if (!IsReadOnly)
				{
					embedAllUsedFonts = value;
				}
			}
		}
		internal bool AlwaysEmbedFonts
		{
			get
			{
				return alwaysEmbedFonts;
			}
			set
			{
				if (!IsReadOnly)
				{
					alwaysEmbedFonts = value;
				}
			}
		}
		internal bool NeverEmbedFonts
		{
			get
			{
				return neverEmbedFonts;
			}
			set
			{
				if (!IsReadOnly)
				{
					neverEmbedFonts = value;
				}
			}
		}
		/// <summary>
		/// List of all fonts installed on the system
		/// </summary>
		internal StringCollection AvailableFontList
		{
			get
			{
				return availableFontList;
			}
			set
			{
				if (!IsReadOnly)
				{
					availableFontList = value;
				}
			}
		}
		/// <summary>
		/// Font names in this list will always be embedded
		/// </summary>
		internal StringCollection AlwaysEmbedFontsList
		{
			get
			{
				return alwaysEmbedFontList;
			}
			// IsReadOnly only stops replacing the list; the getter returns the same
			// StringCollection, whose items can still be added or removed.
			set
			{
				if (!IsReadOnly)
				{
					alwaysEmbedFontList = value;
				}
			}
		}
		/// <summary>
		/// Font names in this list will never be embedded
		/// </summary>
		internal StringCollection NeverEmbedFontsList
		{
			get
			{
				return neverEmbedFontList;
			}
			set
			{
				if (!IsReadOnly)
				{
					neverEmbedFontList = value;
				}
			}
		}

		internal PDFFontEmbedding()
		{
			// Lists start empty rather than null, and all three flags start false, so no font is
			// forced in or out until set.
			IsReadOnly=false;
			availableFontList = new StringCollection();
			alwaysEmbedFontList = new StringCollection();
			neverEmbedFontList = new StringCollection();
			embedAllUsedFonts = false;
			alwaysEmbedFonts = false;
			neverEmbedFonts = false;
		}
	}
}
