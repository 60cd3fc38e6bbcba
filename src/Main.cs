/*
 * Abstract base of the export filters: it holds one export's settings and state, and each format
 * overrides the drawing calls to write its own output. BeginDoc resets the page counter and the
 * file list, may show the setup dialog, and locks the properties. BeginPage counts pages, and
 * EndDoc unlocks the properties. Page numbering relies on BeginDoc running before the first
 * BeginPage. RaiseError marks the export canceled until ResetExport clears it. The fields marked
 * NonSerialized (the graphics owner, the user stream and the file list) are left out when the
 * filter is serialized.
 */
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace JalnoTra.DigitalDocumentCreation
{
	/// <summary>
	/// Base of every export filter: the state of one export and the drawing calls a format writes
	/// </summary>
	[Serializable]
	public abstract class Main
	{
		#region Fields

		/// <summary>
		/// Both are made once in the constructor and exposed by getter only, so callers change
		/// their members rather than replacing them.
		/// </summary>
		private SaveProperties save;
		private PageProperties pageProperties;
		private bool restrictPropertyChange;
		/// <summary>
		/// Stays 0 until the first BeginPage. CurrentPageNumber and PageCount both read it, so
		/// while page 3 is written both return 3.
		/// </summary>
		private int currentPageNumber;
		[NonSerialized]
		private StringCollection reportFileNames;
		[NonSerialized]
		internal Graphics Owner;
		[NonSerialized]
		internal Stream UserStrm;

		/// <summary>
		/// In this class, BeginDoc and RaiseError set IsExportCanceled to true, and only
		/// ResetExport sets it back to false; EndDoc leaves it as it is.
		/// </summary>
		internal string strDialogFilter = "";
		internal bool IsExportCanceled;
		internal bool IsProductRegistered;
		internal bool SilentMode;
		internal bool ShowSetupDialog;
		internal bool ExportToStream;

		#endregion

		protected Main()
		{
			this.save = new SaveProperties();
			this.pageProperties = new PageProperties();
			this.reportFileNames = new StringCollection();
		}

		#region Properties

		/// <summary>
		/// Output file of the export
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SaveProperties Save
		{
			get { return this.save; }
		}

		/// <summary>
		/// Size of the pages in pixels
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public PageProperties PageProperties
		{
			get { return this.pageProperties; }
		}

		/// <summary>
		/// Whether the export properties are locked while an export runs
		/// </summary>
		protected virtual bool RestrictPropertyChange
		{
			get { return this.restrictPropertyChange; }
			set { this.restrictPropertyChange = value; }
		}

		internal bool IsExportLocked()
		{
			return this.RestrictPropertyChange;
		}

		/// <summary>
		/// Number of the page being written, from 1
		/// </summary>
		internal int CurrentPageNumber
		{
			get { return this.currentPageNumber; }
		}

		/// <summary>
		/// Number of pages begun so far
		/// </summary>
		internal int PageCount
		{
			get { return this.currentPageNumber; }
		}

		internal StringCollection ReportFileNames
		{
			get { return this.reportFileNames; }
		}

		#endregion

		#region Export lifecycle

		/// <summary>
		/// True means the user accepted the setup; an override returns false to cancel the export.
		/// The base shows nothing.
		/// </summary>
		protected internal virtual bool ShowSetupModal()
		{
			return true;
		}

		protected internal virtual void BeginDoc()
		{
			// The counter restarts so that the first BeginPage of this export yields page 1. A new
			// file list drops the names from an earlier export.
			this.currentPageNumber = 0;
			this.reportFileNames = new StringCollection();
			// The dialog is shown only when it is asked for and the filter is not in silent mode.
			// A false answer cancels the export, but the properties are still locked below, so
			// EndDoc or ResetExport must run to unlock them.
			if (this.ShowSetupDialog && !this.SilentMode && !this.ShowSetupModal())
			{
				this.IsExportCanceled = true;
			}
			this.RestrictPropertyChange = true;
		}

		protected internal virtual void BeginPage()
		{
			this.currentPageNumber++;
		}

		/// <summary>
		/// Empty hook for formats that need to finish a page.
		/// </summary>
		protected internal virtual void EndPage()
		{
		}

		protected internal virtual void EndDoc()
		{
			// Unlocks the properties but keeps IsExportCanceled, which only ResetExport clears.
			this.RestrictPropertyChange = false;
		}

		/// <summary>
		/// Leaves the filter ready for the next export, after it ended or was canceled
		/// </summary>
		internal void ResetExport()
		{
			this.IsExportCanceled = false;
			this.RestrictPropertyChange = false;
		}

		/// <summary>
		/// Reports an error to the component and cancels the export
		/// </summary>
		internal void RaiseError(string message)
		{
			// The export is marked canceled first, so it stops even when the message reaches no
			// one: with no Owner in silent mode, nothing is shown.
			this.IsExportCanceled = true;
			if (this.Owner != null)
			{
				this.Owner.OnErrorProc(message);
			}
			else if (!this.SilentMode)
			{
				MessageBox.Show(message, Constants.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		internal void ShowMessage(string message)
		{
			// Shown even in silent mode, unlike the error box in RaiseError.
			MessageBox.Show(message, CommonConstants.strProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		#endregion

		#region Drawing

		/// <summary>
		/// These mirror the System.Drawing Graphics methods of the same names, and every format
		/// filter must override all of them.
		/// </summary>
		protected internal abstract void DrawArc(Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle);
		protected internal abstract void DrawBezier(Pen pen, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4);
		protected internal abstract void DrawBeziers(Pen pen, PointF[] points);
		protected internal abstract void DrawClosedCurve(Pen pen, PointF[] points, float tension, FillMode fillmode);
		protected internal abstract void DrawCurve(Pen pen, PointF[] points, float offset, float numberOfSegments, float tension);
		protected internal abstract void DrawEllipse(Pen pen, float x, float y, float width, float height);
		protected internal abstract void DrawLine(Pen pen, float x1, float y1, float x2, float y2);
		protected internal abstract void DrawLines(Pen pen, PointF[] points);
		protected internal abstract void DrawRectangle(Pen pen, float x, float y, float width, float height);
		protected internal abstract void DrawRectangles(Pen pen, RectangleF[] rects);
		protected internal abstract void DrawString(string s, Font font, Brush brush, float x, float y, StringFormat format);
		protected internal abstract void DrawString(string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format);
		protected internal abstract void DrawPie(Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle);
		protected internal abstract void DrawPolygon(Pen pen, PointF[] points);
		protected internal abstract void DrawImage(Image image, float x, float y, float width, float height);
		protected internal abstract void DrawImage(Image image, float x, float y);
		protected internal abstract void DrawHyperlink(string s, string href, Font font, Brush brush, float x, float y, StringFormat format);
		protected internal abstract void DrawHyperlink(string s, string href, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format);
		protected internal abstract void FillClosedCurve(Brush brush, PointF[] points, FillMode fillmode, float tension);
		protected internal abstract void FillEllipse(Brush brush, float x, float y, float width, float height);
		protected internal abstract void FillPie(Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle);
		protected internal abstract void FillPolygon(Brush brush, PointF[] points, FillMode fillMode);
		protected internal abstract void FillRectangle(Brush brush, float x, float y, float width, float height);
		protected internal abstract void FillRectangles(Brush brush, RectangleF[] rects);

		#endregion
	}
}
