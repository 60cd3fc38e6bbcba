/*
 * Exports each page as a separate image file. BeginPage records a fresh metafile into a memory
 * stream, using the screen's device context, and opens a Graphics on it. Every drawing call is
 * forwarded to that Graphics, and EndPage disposes the Graphics and saves the metafile in the
 * chosen format under the page's file name. The constructor fixes the format, and ImageAttributes
 * supplies the scale, smoothing, pixel offset and text contrast applied at the start of each page.
 * Any failure in a page raises the error and cancels the export, after which the page's objects
 * are released.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;

namespace JalnoTra.DigitalDocumentCreation.Images
{
	using Graphics = System.Drawing.Graphics;

	/// <summary>
	/// Export filter that renders each page to an image file.
	/// </summary>
	[Serializable]
	public sealed class Images:Main
	{	
		internal Images(int imageType)
		{
			// Maps the format code to the GDI+ format and its dialog label. Save.FileNameFilter
			// then uses the format's lower-case name; for example, ImageFormat.Jpeg gives
			// "*.jpeg".
			switch(imageType)
			{
				case (int)DocumentFormats.BMP:
					imageFormat=ImageFormat.Bmp;
					strDialogFilter=JalnoTra.DigitalDocumentCreation.Images.ImageConstants.strBMPDialogFilter;
					break;
				case (int)DocumentFormats.EMF:
					imageFormat=ImageFormat.Emf;
					strDialogFilter=JalnoTra.DigitalDocumentCreation.Images.ImageConstants.strEMFDialogFilter;
					break;
				case (int)DocumentFormats.Exif:
					imageFormat=ImageFormat.Exif;
					strDialogFilter=JalnoTra.DigitalDocumentCreation.Images.ImageConstants.strEXIFDialogFilter;
					break;
				case (int)DocumentFormats.GIF:
					imageFormat=ImageFormat.Gif;
					strDialogFilter=JalnoTra.DigitalDocumentCreation.Images.ImageConstants.strGIFDialogFilter;
					break;
				case (int)DocumentFormats.JPEG:
					imageFormat=ImageFormat.Jpeg;
					strDialogFilter=JalnoTra.DigitalDocumentCreation.Images.ImageConstants.strJPEGDialogFilter;
					break;
				case (int)DocumentFormats.PNG:
					imageFormat=ImageFormat.Png;
					strDialogFilter=JalnoTra.DigitalDocumentCreation.Images.ImageConstants.strPNGDialogFilter;
					break;
				case (int)DocumentFormats.TIFF:
					imageFormat=ImageFormat.Tiff;
					strDialogFilter=JalnoTra.DigitalDocumentCreation.Images.ImageConstants.strTIFFDialogFilter;
					break;
				case (int)DocumentFormats.WMF:
					imageFormat=ImageFormat.Wmf;
					strDialogFilter=JalnoTra.DigitalDocumentCreation.Images.ImageConstants.strWMFDialogFilter;
					break;
			}
			Save.FileNameFilter="*."+imageFormat.ToString().ToLower();
			objImageAttributes=new ImageProperties();
		}
		
		[TypeConverterAttribute(typeof(ExpandableObjectConverter)),RefreshPropertiesAttribute(RefreshProperties.All)]
		public ImageProperties ImageAttributes
		{
			get
			{
				return objImageAttributes;
			}
			set
			{
				// Replacing the whole attribute object is ignored while an export holds the lock.
				if(!RestrictPropertyChange)
				{
					objImageAttributes=value;
				}
			}
		}

		private void SetupGraphics()
		{
			if (IsExportCanceled) return;
			objGraphics.PixelOffsetMode=ImageAttributes.PixelOffsetModes;
			objGraphics.SmoothingMode = ImageAttributes.SmoothingModes;	
			objGraphics.TextContrast=ImageAttributes.TextContrast;
			// The transform is reset and then the scale is appended, so every drawing coordinate
			// is multiplied by ScaleX and ScaleY.
			objGraphics.ResetTransform();	
			objGraphics.ScaleTransform(ImageAttributes.ScaleX,ImageAttributes.ScaleY,MatrixOrder.Append);		
		}

		private System.Drawing.Rectangle EvaluatePageSize()
		{	
			System.Drawing.Rectangle bounds = new System.Drawing.Rectangle (0,0,PageProperties.PageWidth,PageProperties.PageHeight);
			// The bounds grow only when a scale exceeds 1, and then both scales apply: a 600x800
			// page with ScaleX 2 and ScaleY 0.5 gives 1200x400. When both scales are at most 1,
			// the page size is kept and the drawing shrinks inside it.
			if(ImageAttributes.ScaleX>1 | ImageAttributes.ScaleY>1)
			{
				bounds.Width=(int)(PageProperties.PageWidth*ImageAttributes.ScaleX);		
				bounds.Height=(int)(PageProperties.PageHeight*ImageAttributes.ScaleY);		
			}
			return bounds;
		}

		protected internal override bool ShowSetupModal()
		{
			JalnoTra.DigitalDocumentCreation.Images.ImageDlg objExportImageSetup=new JalnoTra.DigitalDocumentCreation.Images.ImageDlg();
			objExportImageSetup.ExportFilter=this;
			// JPEG offers both jpg and jpeg in its filter, while other formats use their
			// lower-case name. The dialog title is the upper-case name, for example PNG.
			if(imageFormat==ImageFormat.Jpeg)
			{				
				objExportImageSetup.SaveDialogFilter=strDialogFilter+"|*."+JalnoTra.DigitalDocumentCreation.Images.ImageConstants.strJPEGShortExt+";*."+JalnoTra.DigitalDocumentCreation.Images.ImageConstants.strJPEGShortExt2;
			}
			else
			{
				objExportImageSetup.SaveDialogFilter=strDialogFilter+"|*."+imageFormat.ToString().ToLower();
			}
			objExportImageSetup.DialogText=imageFormat.ToString().ToUpper();
			bool blnResult=false;
			if(objExportImageSetup.ShowDialog()==DialogResult.OK)
			{
				blnResult=true;
			}
			objExportImageSetup.Dispose();
			return blnResult;
		}
		
		/// <summary>
		/// Condition to check and/or restrict any property value to get changed
		/// </summary>
		protected override bool RestrictPropertyChange
		{
			get
			{
				// only child class can access this property
				return base.RestrictPropertyChange;
			}
			set
			{
				// only child class can set this property
				base.RestrictPropertyChange=value;
				// Passes the lock to the attribute object, so its setters ignore changes during an
				// export.
				objImageAttributes.blnRestrictPropertyChange=value;
			}
		}

		// ivoked before the stream document execution starts.
		protected internal override void BeginDoc()
		{
			base.BeginDoc();
		}

		// this method is invoked on every new page only
		// It has multi level exception handling code to ensure graceful exit from any wrong parameter passing.
		protected internal override void BeginPage()
		{
			base.BeginPage();
			if (IsExportCanceled) return;
			// One file name is added per page before any drawing, so EndPage finds it at
			// CurrentPageNumber - 1.
			ReportFileNames.Add(JalnoTra.DigitalDocumentCreation.SaveProperties.Combine(Save.FileName,PageCount,CurrentPageNumber));					
			try
			{
				// The screen DC serves only as a reference for the metafile. It is released in
				// finally as soon as the metafile exists.
				IntPtr hdc=JalnoTra.DigitalDocumentCreation.RunTimeDllImports.GetDC(System.IntPtr.Zero);
				objStream=new MemoryStream();
				System.Drawing.Rectangle bounds = EvaluatePageSize();
				try
				{
					// The pixel bounds set the recorded frame, so pages with a scale above 1 get a
					// larger frame.
					objMetaFile = new Metafile (objStream,hdc,bounds,MetafileFrameUnit.Pixel);
				}
				finally
				{
					JalnoTra.DigitalDocumentCreation.RunTimeDllImports.ReleaseDC(System.IntPtr.Zero,hdc);
				}
				objGraphics=Graphics.FromImage(objMetaFile);			
				// Every page starts with a white background.
				objGraphics.Clear(Color.White);
				SetupGraphics();
			}
			catch(Exception strExc)
			{				
				// Setting IsExportCanceled makes EndPage release the objects instead of saving
				// them, and makes EndDoc skip its base call.
				RaiseError(strExc.Message);
				IsExportCanceled=true;				
			}
		}

		// this method is invoked after the every page is processed
		// The disposing and clean up of the temp resources done in this method
		protected internal override void EndPage()
		{
			if (IsExportCanceled)
			{
				// the page's drawing is dropped, its resources released
				if (objGraphics != null)
				{
					// On a canceled page nothing is saved; the Graphics and metafile are disposed
					// and the stream is closed.
					objGraphics.Dispose();
					objMetaFile.Dispose();
					objStream.Close();
				}
				return;
			}
			try
			{
				// The Graphics is disposed before the metafile is saved, so that all recorded
				// drawing is complete in the metafile.
				objGraphics.Dispose();
				// Save converts the recorded metafile to imageFormat and writes it to this page's
				// file name.
				objMetaFile.Save(ReportFileNames[CurrentPageNumber-1],imageFormat);
			}
			catch(Exception strExc)
			{				
				RaiseError(strExc.Message);
				IsExportCanceled=true;				
			}
			finally
			{
				// The metafile and stream are released whether or not saving failed.
				objMetaFile.Dispose();
				objStream.Close();
			}
			// base.EndPage is reached only when the page was not canceled on entry.
			base.EndPage();
		}

		// this method is invoked when the document execution has been completed
		protected internal override void EndDoc()
		{
			if (IsExportCanceled) return;
			base.EndDoc();
		}
		
		#region "Export Implementation"

		protected internal override void DrawArc(Pen pen, float x, float y, float width,float height, float startAngle, float sweepAngle)
		{
			objGraphics.DrawArc(pen,x,y,width,height,startAngle,sweepAngle);
		}

		protected internal override void DrawBezier(Pen pen, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
		{
			objGraphics.DrawBezier(pen,x1,y1,x2,y2,x3,y3,x4,y4);		
		}

		protected internal override void DrawBeziers(Pen pen, PointF[] points)
		{
			objGraphics.DrawBeziers(pen,points);		
		}

		protected internal override void DrawClosedCurve(Pen pen, PointF[] points, float tension, FillMode fillmode)
		{
			objGraphics.DrawClosedCurve(pen,points,tension,fillmode);
		}

		protected internal override void DrawCurve(Pen pen, PointF[] points, float offset, float numberOfSegments, float tension)
		{
			// Offset and segment count are truncated to integers, so 2.9 becomes 2.
			objGraphics.DrawCurve(pen,points,(int)offset,(int)numberOfSegments,tension);		
		}

		protected internal override void DrawEllipse(Pen pen, float x, float y, float width,float height)
		{
			objGraphics.DrawEllipse(pen,x,y,width,height);		
		}

		protected internal override void DrawLine(Pen pen,float x1,float y1,float x2,float y2)
		{
			objGraphics.DrawLine(pen,x1,y1,x2,y2);		
		}

		protected internal override void DrawLines(Pen pen, PointF[] points)
		{
			objGraphics.DrawLines(pen,points);		
		}

		protected internal override void DrawRectangle(Pen pen,float x,float y,float width,float height)
		{
			objGraphics.DrawRectangle(pen,x,y,width,height);		
		}

		protected internal override void DrawRectangles(Pen pen,RectangleF[] rects)
		{
			objGraphics.DrawRectangles(pen,rects);		
		}

		protected internal override void DrawString(string s, Font font, Brush brush, float x, float y, StringFormat format)
		{
			objGraphics.DrawString(s,font,brush,x,y,format);
		}

		protected internal override void DrawString(string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format)
		{
			objGraphics.DrawString(s,font,brush,layoutRectangle,format);
		}

		protected internal override void DrawPie(Pen pen,float x,float y,float width,float height,float startAngle, float sweepAngle)
		{
			objGraphics.DrawPie(pen,x,y,width,height,startAngle,sweepAngle);		
		}

		protected internal override void DrawPolygon(Pen pen, PointF[] points)
		{
			objGraphics.DrawPolygon(pen,points);
		}
		
		protected internal override void DrawImage(Image image, float x, float y, float width, float height)
		{
			objGraphics.DrawImage(image,x,y,width,height);
		}

		protected internal override void DrawImage(Image image, float x, float y)
		{
			objGraphics.DrawImage(image,x,y);
		}

		protected internal override void FillClosedCurve(Brush brush, PointF[] points, System.Drawing.Drawing2D.FillMode fillmode, float tension)
		{
			objGraphics.FillClosedCurve(brush,points,fillmode,tension);
		}

		protected internal override void FillEllipse(Brush brush, float x, float y, float width, float height)
		{
			objGraphics.FillEllipse(brush,x,y,width,height);
		}

		protected internal override void FillPie(Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			objGraphics.FillPie(brush,x,y,width,height,startAngle,sweepAngle);
		}

		protected internal override void FillPolygon(Brush brush, PointF[] points, System.Drawing.Drawing2D.FillMode fillMode)
		{
			objGraphics.FillPolygon(brush,points,fillMode);
		}

		protected internal override void FillRectangle(Brush brush,float x, float y, float width, float height)
		{
			objGraphics.FillRectangle(brush,x,y, width, height);
		}

		protected internal override void FillRectangles(Brush brush, RectangleF[] rects)
		{
			objGraphics.FillRectangles(brush,rects);
		}

		/// <summary>
		/// href is ignored here; the text is drawn like a plain string.
		/// </summary>
		protected internal override void DrawHyperlink(string s, string href, Font font, Brush brush, float x,float y, StringFormat format)
		{
			DrawString(s,font,brush,x,y,format);			
		}

		protected internal override void DrawHyperlink(string s, string href, Font font, Brush brush,	RectangleF layoutRectangle, StringFormat format)
		{
			DrawString(s,font,brush,layoutRectangle,format);				
		}
		#endregion

		#region "Variables and fields"
		/// <summary>
		/// objMetaFile, objGraphics and objStream belong to one page: they are created in BeginPage
		/// and released in EndPage.
		/// </summary>
		private Metafile objMetaFile;
		private Graphics objGraphics;
		private Form frmForTest;		
		private MemoryStream objStream;
		private ImageFormat imageFormat;
		private JalnoTra.DigitalDocumentCreation.Images.ImageProperties objImageAttributes;
		#endregion
	}
}
