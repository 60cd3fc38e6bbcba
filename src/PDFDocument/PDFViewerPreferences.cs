/*
 * Holds the options a PDF asks a viewer to use when it opens the document: hidden toolbar, menu
 * bar and window controls, fitting and centring the window, page layout and page mode. Every
 * setter silently drops the value while IsReadOnly is set, so each option keeps what it held
 * before.
 */
using System;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	/// <summary>
	/// How a viewer opens the document
	/// </summary>
	[Serializable]
	public sealed class PDFViewerPreferences
	{
		/// <summary>
		/// Page layout, named as in PDF (PDFConstants.PageLayoutNames)
		/// </summary>
		public enum PDFPageLayout
		{
			SinglePage,
			OneColumn,
			TwoColumnLeft,
			TwoColumnRight
		}

		/// <summary>
		/// Page mode, named as in PDF (PDFConstants.PageModeNames)
		/// </summary>
		public enum PDFPageMode
		{
			UseNone,
			UseOutlines,
			UseThumbs,
			FullScreen
		}

		private bool hideToolbar;
		private bool hideMenubar;
		private bool hideWindowsUI;
		private bool fitWindow;
		private bool centerWindow;
		private PDFPageLayout pageLayout;
		private PDFPageMode pageMode;
		/// <summary>
		/// Set only from inside the assembly; while it is true, values assigned through the public
		/// properties are ignored without an error.
		/// </summary>
		internal bool IsReadOnly;

		/// <summary>
		/// The booleans keep their default of false, so nothing is hidden, fitted or centred unless
		/// asked.
		/// </summary>
		internal PDFViewerPreferences()
		{
			pageLayout = PDFPageLayout.SinglePage;
			pageMode = PDFPageMode.UseNone;
		}

		public bool HideToolbar
		{
			get { return hideToolbar; }
			set { if (!IsReadOnly) hideToolbar = value; }
		}

		public bool HideMenubar
		{
			get { return hideMenubar; }
			set { if (!IsReadOnly) hideMenubar = value; }
		}

		public bool HideWindowsUI
		{
			get { return hideWindowsUI; }
			set { if (!IsReadOnly) hideWindowsUI = value; }
		}

		public bool FitWindow
		{
			get { return fitWindow; }
			set { if (!IsReadOnly) fitWindow = value; }
		}

		public bool CenterWindow
		{
			get { return centerWindow; }
			set { if (!IsReadOnly) centerWindow = value; }
		}

		public PDFPageLayout PageLayout
		{
			get { return pageLayout; }
			set { if (!IsReadOnly) pageLayout = value; }
		}

		public PDFPageMode PageMode
		{
			get { return pageMode; }
			set { if (!IsReadOnly) pageMode = value; }
		}
	}
}
