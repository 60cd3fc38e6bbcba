using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using JalnoTra.DigitalDocumentCreation.Images;
using JalnoTra.DigitalDocumentCreation.PDFDocument;
using JalnoTra.DigitalDocumentCreation.XMLDocument;
using JalnoTra.DigitalDocumentCreation.HTMLDocument;
using JalnoTra.DigitalDocumentCreation.WordDocument;
using JalnoTra.DigitalDocumentCreation.ExcelDocument;
using JalnoTra.DigitalDocumentCreation.ProductRegistration ;

namespace JalnoTra.DigitalDocumentCreation	
{
	/// <summary>
	/// Component that forwards GDI+-style drawing calls to one format object chosen by
	/// SelectedFormat. The same sequence of calls then produces PDF, XML, HTML, Word, Excel or an
	/// image file. Every format object is made up front and kept in frmtColl under the name of its
	/// DocumentFormats value.
	/// </summary>
	public class Graphics :System.ComponentModel.Component
	{
		#region Delegate Declaration

		public delegate void CreationEventHandler(Main format);
		public delegate void ErrorHandler(string ErrorMessage);


		#endregion 

		#region Event Declaration

		public event CreationEventHandler OnBeginDoc;
		public event CreationEventHandler OnBeginPage;
		public event CreationEventHandler OnEndDoc;
		public event CreationEventHandler OnEndPage;
		public event ErrorHandler OnError;
		#endregion

		#region Data objects

		/// <summary>
		/// The format object that receives every call. It changes with SelectedFormat and with the
		/// property setters of the current format.
		/// </summary>
		private Main ActiveObject ;

		private PDF pdf ;
		private XML xml ;
		private HTML html ;
		private Doc doc ;
		private Excel excel ;
		private Images.Images bmp ;
		private Images.Images emf ;
		private Images.Images exif ;
		private Images.Images gif ;
		private Images.Images jpeg ;
		private Images.Images png ;
		private Images.Images tiff ;
		private Images.Images wmf ;

		//To Manage Collection of Format Objects
		private DocumentFormats e_Format ;
		private FormatCollection frmtColl ;
		private ProgressForm frmProgress ;

		/// <summary>
		/// Reads the active format's flag. After Dispose, ActiveObject is null and this throws.
		/// </summary>
		internal bool IsExportCanceled
		{
			get
			{
				return ActiveObject.IsExportCanceled ;
			}
		}

		private string version		= Constants.VERSION ;
		private string productkey	= "";
		private bool blnBeginDoc	= false ;
		private bool blnBeginPage	= false ;
		private int  iPageNumber	= 0 ;
		private bool bShowProgressDlg = true;
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructor & Destructor

		public Graphics(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);			
			InitComponent() ;
		}

		public Graphics()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitComponent() ;
		}

			
		/// <summary>
		/// All references are cleared before the base Dispose. Afterwards ActiveObject is null, so
		/// any other member that reads it throws.
		/// </summary>
		public void Dispose()
		{

			int iCnt = 0 ;	
			// Each slot is set to null rather than removed, so the loop keeps the count fixed.
			for(iCnt = 0 ; iCnt <= frmtColl.Count -1 ; iCnt++)
			{
				frmtColl[ iCnt ] = null ;
			}
			frmtColl = null ;
			ActiveObject = null ;

			base.Dispose();
		}

		#endregion 

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitComponent()
		{
			// Each format gets its own object. The eight image formats share the Images type, each
			// built with its own format value. Every DocumentFormats value that SelectedFormat may
			// take needs an entry here under its ToString name, or the lookups in SelectedFormat
			// and SetFormatObject find no entry.
			this.components = new System.ComponentModel.Container();

			frmtColl		= new FormatCollection();
			pdf = new JalnoTra.DigitalDocumentCreation.PDFDocument.PDF();				
			frmtColl.AddObject(DocumentFormats.PDF.ToString() , pdf); 
			xml = new JalnoTra.DigitalDocumentCreation.XMLDocument.XML ( );	
			frmtColl.AddObject(DocumentFormats.XML.ToString() , xml); 
			html = new JalnoTra.DigitalDocumentCreation.HTMLDocument.HTML( )  ;	
			frmtColl.AddObject(DocumentFormats.HTML.ToString() , html); 
			doc = new JalnoTra.DigitalDocumentCreation.WordDocument.Doc() ;	
			frmtColl.AddObject(DocumentFormats.DOC.ToString() , doc); 
			excel = new JalnoTra.DigitalDocumentCreation.ExcelDocument.Excel(); 
			frmtColl.AddObject(DocumentFormats.EXCEL.ToString() , excel); 
			bmp = new JalnoTra.DigitalDocumentCreation.Images.Images((int)DocumentFormats.BMP); 
			frmtColl.AddObject(DocumentFormats.BMP.ToString() , bmp); 
			emf = new JalnoTra.DigitalDocumentCreation.Images.Images((int)DocumentFormats.EMF); 
			frmtColl.AddObject(DocumentFormats.EMF.ToString() , emf); 
			exif = new JalnoTra.DigitalDocumentCreation.Images.Images((int)DocumentFormats.Exif); 
			frmtColl.AddObject(DocumentFormats.Exif.ToString() , exif); 
			gif = new JalnoTra.DigitalDocumentCreation.Images.Images((int)DocumentFormats.GIF); 
			frmtColl.AddObject(DocumentFormats.GIF.ToString() , gif); 
			jpeg = new JalnoTra.DigitalDocumentCreation.Images.Images((int)DocumentFormats.JPEG); 
			frmtColl.AddObject(DocumentFormats.JPEG.ToString() , jpeg); 
			png = new JalnoTra.DigitalDocumentCreation.Images.Images((int)DocumentFormats.PNG); 
			frmtColl.AddObject(DocumentFormats.PNG.ToString() , png); 
			tiff = new JalnoTra.DigitalDocumentCreation.Images.Images((int)DocumentFormats.TIFF); 
			frmtColl.AddObject(DocumentFormats.TIFF.ToString() , tiff); 
			wmf = new JalnoTra.DigitalDocumentCreation.Images.Images((int)DocumentFormats.WMF); 
			frmtColl.AddObject(DocumentFormats.WMF.ToString() , wmf); 

			//Default Format
			ActiveObject = pdf ; 
			e_Format	= DocumentFormats.PDF ;
		}
		#endregion

		#region License
		/// <summary>
		///      Licence Key Property
		/// </summary>   
		[Category("Digital Document Creation Properties"),
		DescriptionAttribute("Set the License Key.")] 
		public string LicenseKey
		{
			get
			{
				return this.productkey ;
			}

			set
			{
				// Like every setter here, this ignores the value while an export is locked,
				// without an error. LicenseKey is kept on this component and applies to all
				// formats.
				if(!ActiveObject.IsExportLocked())
					this.productkey = value;		
			}
		}
		#endregion 
	
		#region Format

		/// <summary>
		///   Puts the format's new object in the collection, and makes it the active one when its format is selected
		/// </summary>
		private void SetFormatObject(DocumentFormats format, Main value)
		{
			// The collection entry and the field are replaced together. SelectedFormat reads from
			// the collection, so without this it would bring back the old object later.
			frmtColl[frmtColl.IndexOf(format.ToString())] = value;
			// When this format is active, drawing also moves to the new object. Otherwise
			// ActiveObject would keep the replaced one.
			if (this.e_Format == format)
				this.ActiveObject = value;
		}

		/// <summary>
		///   Document Format PDF 
		/// </summary> 
		[Category("Digital Document Creation Format"),
		DescriptionAttribute("Set the PDF Document properties"),
		TypeConverter( typeof(System.ComponentModel.ExpandableObjectConverter)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] 
		public PDFDocument.PDF PDFProperties
		{
			get
			{
				return this.pdf;
			}

			set
			{
				if(!ActiveObject.IsExportLocked())
				{
					this.pdf = value;
					SetFormatObject(DocumentFormats.PDF, value);
				}
			}
		}

		/// <summary>
		///   Document Format XML 
		/// </summary> 
		[Category("Digital Document Creation Format"),
		DescriptionAttribute("Set the XML Document properties"),
		TypeConverter( typeof(System.ComponentModel.ExpandableObjectConverter)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public XML XMLProperties
		{
			get
			{
				return this.xml ;
			}

			set
			{
				if(!ActiveObject.IsExportLocked())
				{
					this.xml = value ;
					SetFormatObject(DocumentFormats.XML, value);
				}
			}
		}
		
		/// <summary>
		///   Document Format HTML 
		/// </summary> 
		[Category("Digital Document Creation Format"),
		DescriptionAttribute("Set the HTML Document properties"),
		TypeConverter( typeof(System.ComponentModel.ExpandableObjectConverter)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public HTMLDocument.HTML HTMLProperties
		{
			get
			{
				return this.html ;
			}

			set
			{
				if(!ActiveObject.IsExportLocked())
				{
					this.html = value ;
					SetFormatObject(DocumentFormats.HTML, value);
				}
			}
		}
		/// <summary>
		///   Document Format DOC 
		/// </summary> 
		[Category("Digital Document Creation Format"),
		DescriptionAttribute("Set the Word Document properties"),
		TypeConverter( typeof(System.ComponentModel.ExpandableObjectConverter)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public WordDocument.Doc DOCProperties
		{
			get
			{
				return this.doc ;
			}

			set
			{
				if(!ActiveObject.IsExportLocked())
				{
					this.doc = value ;
					SetFormatObject(DocumentFormats.DOC, value);
				}
			}
		}

		/// <summary>
		///   Document Format Excel 
		/// </summary> 
		[Category("Digital Document Creation Format"),
		DescriptionAttribute("Set the EXCEL Document properties"),
		TypeConverter( typeof(System.ComponentModel.ExpandableObjectConverter)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ExcelDocument.Excel ExcelProperties
		{
			get
			{
				return this.excel ;
			}

			set
			{
				if(!ActiveObject.IsExportLocked())
				{
					this.excel = value ;
					SetFormatObject(DocumentFormats.EXCEL, value);
				}
			}
		}
		
		/// <summary>
		///   Document Format Images 
		/// </summary> 
		[Category("Digital Document Creation Format"),
		DescriptionAttribute("Set the Image File properties"),
		TypeConverter( typeof(System.ComponentModel.ExpandableObjectConverter)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Images.Images ImageProperties
		{
			get
			{
				// For a format that is not an image format, this returns the BMP object.
				switch(this.SelectedFormat)
				{								
					case DocumentFormats.BMP:
						return this.bmp ;
										
					case DocumentFormats.EMF:
						return this.emf ;

					case DocumentFormats.Exif:
						return this.exif ;

					case DocumentFormats.GIF:
						return this.gif ;

					case DocumentFormats.JPEG:
						return this.jpeg ;

					case DocumentFormats.PNG:
						return this.png ;
				
					case DocumentFormats.TIFF:
						return this.tiff ;

					case DocumentFormats.WMF:
						return this.wmf ;
										
					default:
						return this.bmp ;
						
				}				
			}
			set
			{
				// While an export is locked, assigning a new image object does nothing.
				if(ActiveObject.IsExportLocked())
					return;
				switch(this.SelectedFormat)
				{
					case DocumentFormats.BMP:
						bmp = value ;	
					break;
					
					case DocumentFormats.EMF:
						emf = value ;
					break;

					case DocumentFormats.Exif:
						exif = value ;
					break;

					case DocumentFormats.GIF:
						gif = value ;
					break;

					case DocumentFormats.JPEG:
						jpeg = value ;
					break;

					case DocumentFormats.PNG:
						png = value ;
					break;
				
					case DocumentFormats.TIFF:
						tiff = value ;
					break;

					case DocumentFormats.WMF:
						wmf = value ;
					break;

					// For a format that is not an image format, the value is dropped, and the
					// collection and ActiveObject are left unchanged.
					default:
						return;
				}
				SetFormatObject(this.SelectedFormat, value);
			}
		}
		/// <summary>
		///   Format of the Document
		/// </summary> 
		[Category("Digital Document Creation Format"),
		DescriptionAttribute("Set the active Document Format"),
		RefreshProperties( RefreshProperties.All )] 
		public DocumentFormats SelectedFormat
		{
			get
			{
				return this.e_Format ;
			}

			set
			{
				if(!ActiveObject.IsExportLocked())
				{
					// The format and the active object change together. Properties read from
					// ActiveObject (ShowPropertiesDialog, SilentMode, OutputToStream, UserStream)
					// belong to each format, so set them after choosing the format.
					// RefreshProperties.All makes the designer reload them.
					this.e_Format = value ;
					this.ActiveObject = (Main)frmtColl[frmtColl.IndexOf(e_Format.ToString())] ;
				}
			}
		}
		#endregion

		#region Control Properties
		/// <summary>
		///      To specify whether to show progress window or not
		/// </summary>  		
		[Category("Digital Document Creation Properties"),
		DescriptionAttribute("Specify whether to display Progress Window during document creation")] 
		public bool ShowProgressDialog
		{
			get
			{
				return this.bShowProgressDlg ;
			}

			set
			{
				// The progress setting is kept on this component, so it stays the same when the
				// format changes.
				if(!ActiveObject.IsExportLocked())
					this.bShowProgressDlg = value ;
			}
		}
		/// <summary>
		///      To specify whether to show properties window before or not
		/// </summary>  		
		[Category("Digital Document Creation Properties"),
		DescriptionAttribute("Specify whether to display Properties dialog before Document Creation")] 
		public bool ShowPropertiesDialog
		{
			get
			{
				// This value is per format and comes from the active object.
				return this.ActiveObject.ShowSetupDialog ;
			}

			set
			{
				if(!ActiveObject.IsExportLocked())
					this.ActiveObject.ShowSetupDialog = value;
			}
		}

		/// <summary>
		///      To specify whether to disable all user interface dialogs or not
		/// </summary>  		
		[Category("Digital Document Creation Properties"),
		DescriptionAttribute("Specify whether To disable all user interface dialogs during document creation")] 
		public bool SilentMode
		{
			get
			{
				return this.ActiveObject.SilentMode ;
			}

			set
			{
				if(!ActiveObject.IsExportLocked())
					this.ActiveObject.SilentMode = value ;
			}
		}
		
		/// <summary>
		///      To retrieve the version info of the component
		/// </summary>  		
		[Category("Digital Document Creation Properties"),
		DescriptionAttribute("Component Version")] 
		public string Version
		{
			get
			{
				return this.version ;
			}
		}
	
		/// <summary>
		///   Output the corresponding Document Format in user specified streaM
		/// </summary>
		[Category("Digital Document Creation Properties"),
		DescriptionAttribute("Get The Output In User Specified Stream"),
		Browsable(false)]
		public bool OutputToStream
		{
			get
			{
				// ActiveObject is null only after Dispose, and then this reads false.
				if(ActiveObject != null )
					return this.ActiveObject.ExportToStream ;
				else
					return false;
			}

			set
			{
				if(ActiveObject != null && !ActiveObject.IsExportLocked())					
					this.ActiveObject.ExportToStream = value ;
				
			}
		}
		
		/// <summary>
		///  User Specified Output Stream to export the Document
		/// </summary>
		[Category("Digital Document Creation Properties"),
		DescriptionAttribute("Specify the Output Stream"),
		Browsable(false)]
		public System.IO.Stream UserStream
		{ 
			get
			{
				// The stream only counts when the active format exports to a stream. Otherwise
				// reads give null and writes are ignored, so set OutputToStream first.
				if(ActiveObject.ExportToStream && ActiveObject != null )
					return ActiveObject.UserStrm;
				else
					return null;
			}

			set
			{
				if(ActiveObject.ExportToStream && ActiveObject != null && !ActiveObject.IsExportLocked() )
					this.ActiveObject.UserStrm = value;
				
			}
		}

		#endregion 

		#region Event Methods 		
		
		/// <summary>
		/// Passed by ref to the ActiveObject field. An override that assigns format replaces the
		/// active object, while event handlers only receive the value.
		/// </summary>
		protected virtual void OnBeginDocProc(ref Main format)
		{
			if(OnBeginDoc != null)
			{				
				OnBeginDoc( format);
			}
		}

		protected virtual void OnBeginPageProc(ref Main format)
		{
			if ( OnBeginPage != null)
			{
				OnBeginPage( format ) ; 
			}
		}

		protected virtual void OnEndDocProc(ref Main format)
		{
			if(OnEndDoc != null)
			{				
				OnEndDoc( format);
			}
		}

		protected virtual void OnEndPageProc(ref Main format)
		{
			if ( OnEndPage != null)
			{
				OnEndPage( format ) ; 
			}
		}
		
		/// <summary>
		/// Reachable from format objects inside the assembly. With no OnError handler the message
		/// goes to a message box; in silent mode with no handler the error is not shown at all.
		/// </summary>
		protected internal virtual void OnErrorProc( string ErrorMessage)
		{
			if ( OnError != null)
			{
				OnError(  ErrorMessage ) ; 
			}
			else
			{
				if ( !SilentMode )
					System.Windows.Forms.MessageBox.Show( ErrorMessage , Constants.ErrorCaption , 
						System.Windows.Forms.MessageBoxButtons.OK  , System.Windows.Forms.MessageBoxIcon.Error ) ;
			}
		}
		#endregion

		#region Method
		
		private PointF[] ConvertPointF( Point[] srcPoints)
		{
			// Copies each point into a float point; (3, 4) becomes (3f, 4f). An empty array gives
			// an empty array, and a null one throws on Length.
			PointF[] points = new PointF[srcPoints.Length];
			int i = 0 ;
			for (i = 0; i <= points.Length - 1; i++)
			{		
				points[i].X = srcPoints[i].X ;
				points[i].Y = srcPoints[i].Y ;
			}
			return points;
		}
		
		private RectangleF[] ConvertRectangleF(Rectangle[] srcRects)
		{
			// The same widening per rectangle; (1, 2, 30, 40) becomes (1f, 2f, 30f, 40f).
			RectangleF[] rects = new RectangleF[srcRects.Length];
			int i = 0 ;
			for (i = 0; i <= rects.Length - 1; i++)
			{		
				rects[i].X = srcRects[i].X ;
				rects[i].Y = srcRects[i].Y ;
				rects[i].Width = srcRects[i].Width ;
				rects[i].Height = srcRects[i].Height ;
			}
			return rects;
		}	
	
		private void checkMarkers( string  Identifier ) 
		{
			// Calls must nest as BeginDoc, then pairs of BeginPage and EndPage, then EndDoc.
			// iPageNumber counts open pages, not pages made, so it only ever holds 0 or 1. Any
			// call out of order reports CallOrderError and cancels the export, so every later
			// drawing call returns early.
			switch (Identifier)
			{
				case "BeginDoc":
					// BeginDoc never fails here, even when a document is already begun. A second
					// BeginDoc only sets the flag again.
					blnBeginDoc = true;
					break;

				case "BeginPage":
					// A page may begin only inside a document and only when no page is open, so
					// pages cannot nest.
					if ( ! blnBeginDoc || iPageNumber != 0 )
					{
						OnErrorProc( Constants.CallOrderError ) ;
						ActiveObject.IsExportCanceled = true ;
					}
					else
					{
						blnBeginPage = true ;
						iPageNumber = iPageNumber + 1;
					}
					break;
				case "EndPage":
					// EndPage needs exactly one open page. A second EndPage, or one with no
					// BeginPage before it, is an order error.
					if (! blnBeginPage || iPageNumber != 1)
					{
						OnErrorProc( Constants.CallOrderError ) ;
						ActiveObject.IsExportCanceled = true ;
					}
					else
					{
						iPageNumber = iPageNumber - 1;
						blnBeginPage = false ;
					}
					break;
				case "EndDoc":
					// The document may end only when no page is left open. Both flags are cleared
					// so the next BeginDoc starts fresh.
					if ( blnBeginDoc && iPageNumber == 0 )
					{
						blnBeginDoc = false ;
						blnBeginPage = false ;
					}
					else
					{
						OnErrorProc( Constants.CallOrderError ) ;
						ActiveObject.IsExportCanceled = true; 
					}
					break;
			}
		}
		/// <summary>
		///     Begin the generation of the Document
		/// </summary>
		public void BeginDoc()
		{
			// This must come first. It clears the cancel state left by the previous export;
			// otherwise the check below would return at once.
			ActiveObject.ResetExport();
			// Owner is set before any drawing so the format object can reach this component while
			// it exports.
			ActiveObject.Owner = this;

			//To check whether the function calls are made in correct order 
			checkMarkers("BeginDoc");

			// A cancel here comes from the order check or from ResetExport's state. Neither the
			// events nor the format's BeginDoc run then.
			if ( ActiveObject.IsExportCanceled ) return ;

			OnBeginDocProc(ref ActiveObject);

			JalnoTra.DigitalDocumentCreation.ProductRegistration.RegistrationService service = new JalnoTra.DigitalDocumentCreation.ProductRegistration.RegistrationService();			
			// Registration holds if either the supplied license key is accepted or the
			// parameterless check passes.
			if ( service.IsRegistered(productkey) || service.IsRegistered())
			{
				ActiveObject.IsProductRegistered = true ;
			}
			service = null ;
			ActiveObject.BeginDoc();	
		
			// DoEvents processes pending window messages. The progress window repaints, and a
			// click on its cancel button is seen, between drawing calls.
			System.Windows.Forms.Application.DoEvents() ;					

			// The progress window is made only under this condition. BeginPage, EndPage and EndDoc
			// use frmProgress under a similar condition of bShowProgressDlg and SilentMode.
			if (! ActiveObject.IsExportCanceled && bShowProgressDlg && !SilentMode)
			{
				if (frmProgress != null)
					frmProgress.Dispose();
				frmProgress = new ProgressForm() ;
				frmProgress.label1.Text = Constants.ProgressStartText ;
				frmProgress.Show();
			}
			
		}
		/// <summary>
		///      Create a new page in the document
		/// </summary> 
		public void BeginPage()
		{

			System.Windows.Forms.Application.DoEvents() ;					
			
			//To check whether the function calls are made in correct order 
			checkMarkers("BeginPage");

			if ( ActiveObject.IsExportCanceled ) return ;

			OnBeginPageProc(ref ActiveObject);
			
			if ( bShowProgressDlg & !SilentMode )
			{
				// The label is set before ActiveObject.BeginPage runs, so PageCount does not yet
				// include this page. With PageCount at 2 the window reads page 3.
				frmProgress.label1.Text = string.Format( Constants.ProgressPageText , ActiveObject.PageCount + 1);
				// A cancel pressed in the progress window becomes the export's cancel flag. From
				// then on every drawing call returns early.
				ActiveObject.IsExportCanceled = frmProgress.Canceled ;				
			}
			ActiveObject.BeginPage();
		}	
		
		/// <summary>
		///     End the current page
		/// </summary>
		public void EndPage()
		{			
			System.Windows.Forms.Application.DoEvents() ;					
			
			//To check whether the function calls are made in correct order 
			checkMarkers("EndPage");			

			// The format's EndPage runs before the cancel test, so an open page is closed even
			// when the export is already canceled. The OnEndPage event only runs for a live
			// export.
			ActiveObject.EndPage();	
			if ( ActiveObject.IsExportCanceled ) return ;
			OnEndPageProc(ref ActiveObject);
			if ( !ActiveObject.IsExportCanceled  & bShowProgressDlg & !SilentMode  )
			{
				// This picks up a cancel pressed during the page just ended.
				ActiveObject.IsExportCanceled = frmProgress.Canceled ;				
			}
			
		}
		/// <summary>
		///     End the document
		/// </summary>
		public void EndDoc()
		{
			try
			{
				System.Windows.Forms.Application.DoEvents() ;					

				if(!ActiveObject.IsExportCanceled && bShowProgressDlg && !SilentMode)
				{
					frmProgress.label1.Text = Constants.ProgressEndText ;				
				}

				//To check whether the function calls are made in correct order 
				if(!ActiveObject.IsExportCanceled)
					checkMarkers("EndDoc");
				
				
				if ( !ActiveObject.IsExportCanceled )
				{
					// The OnEndDoc handlers run after the format object has finished the document.
					ActiveObject.EndDoc();					
					OnEndDocProc(ref ActiveObject);
					if ( !ActiveObject.IsProductRegistered)
					{
						try
						{
							// The product page opens only when the current minute is a multiple of
							// 3, for example at 12 or 45 past, not at 13.
							if  (DateTime.Now.Minute %3 == 0)
								System.Diagnostics.Process.Start(Constants.ProductPageUrl);
							
						}
						catch
						{
						}

						// In silent mode no registration dialog is shown.
						if ( !ActiveObject.SilentMode )
						{
							RegistrationForm regDlg = new RegistrationForm();
							regDlg.ShowDialog();
							regDlg.Dispose();
						}
					}
				}
			}
			finally
			{
				if (frmProgress != null)
				{
					frmProgress.Close() ;
					frmProgress.Dispose();
					frmProgress = null ;
				}
				ActiveObject.ResetExport();
				iPageNumber = 0 ;
				blnBeginPage = false ;
		}
		}
		/// <summary>
		///      End the Operation
		/// </summary>
		public void Abort()
		{
			// Only the flag is set. Drawing calls return early from now on, and EndDoc skips the
			// format's EndDoc and still runs its cleanup.
			ActiveObject.IsExportCanceled = true ;
		}

		/// <summary>
		///      Returns the selected export files Name
		/// </summary>
		public System.Collections.Specialized.StringCollection GetOutputFileNames()
		{						
				return ActiveObject.ReportFileNames;
		}		

		/// <summary>
		///      Create an arc on the page.
		/// </summary>		
		public void DrawArc(Pen pen , Rectangle rect,	float startAngle , float sweepAngle )
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;

			// Rectangle overloads pass Left, Top, Width and Height, so all overloads reach the
			// format with the same four values.
			ActiveObject.DrawArc( pen ,rect.Left, rect.Top, rect.Width, rect.Height ,
				startAngle , sweepAngle) ;			
		}
		/// <summary>
		///     Create an arc on the page
		/// </summary>
		public void DrawArc(Pen pen , RectangleF rect,	float startAngle , float sweepAngle )		
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;

			ActiveObject.DrawArc( pen ,rect.Left, rect.Top, rect.Width, rect.Height ,
				startAngle , sweepAngle) ;						
		}
		
		/// <summary>
		///     Create an arc on the page
		/// </summary>
		public void DrawArc(Pen pen , int x, int y , int width, int height , int startAngle,int sweepAngle )		
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;

			ActiveObject.DrawArc( pen , x, y, width, height ,
				startAngle , sweepAngle) ;						
		}	

		/// <summary>
		///     Create an arc on the page
		/// </summary>
		public void DrawArc(Pen pen , float x, float y , float width, float height , float startAngle,float sweepAngle )		
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;

			ActiveObject.DrawArc( pen , x, y, width, height ,
				startAngle , sweepAngle) ;						
		}	
		/// <summary>
		///     Draws a bezier on the page
		/// </summary>
		public void DrawBezier(Pen pen , Point pt1 , Point pt2 , Point pt3 , Point pt4 )
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;

			ActiveObject.DrawBezier(  pen ,pt1.X,pt1.Y, pt2.X,pt2.Y,
							pt3.X,pt3.Y, pt4.X,pt4.Y);											
		}
		
		/// <summary>
		///     Draws a bezier on the page
		/// </summary>
		public void DrawBezier(Pen pen , PointF pt1 , PointF pt2 , PointF pt3 , PointF pt4 )
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;

			ActiveObject.DrawBezier(  pen ,pt1.X,pt1.Y, pt2.X,pt2.Y,
							pt3.X,pt3.Y, pt4.X,pt4.Y);											
		}

		/// <summary>
		///     Draws a bezier on the page
		/// </summary>
		public void DrawBezier(Pen pen , float x1 , float y1 , float x2 , 
			float y2 , float x3 , float y3 , float x4 , float y4 )
		{
			System.Windows.Forms.Application.DoEvents() ;					
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawBezier(  pen ,x1, y1, x2, y2, x3, y3, x4, y4);											
		}
		
		/// <summary>
		///     Draws a serie of bezier curves
		/// </summary>
		public void DrawBeziers(Pen pen , Point[] points )
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;
			// Integer points are widened to float before forwarding, because the format objects
			// take only PointF arrays.
			ActiveObject.DrawBeziers(  pen , ConvertPointF(points));											

		}
		
		/// <summary>
		///     Draws a serie of bezier curves
		/// </summary>
		public void DrawBeziers(Pen pen , PointF[] points )
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;
			
			ActiveObject.DrawBeziers(pen ,points);											
		}
	

		/// <summary>
		///     Draws a closed curve consisting of line segments and arcs.
		/// </summary>
		public void DrawClosedCurve(Pen pen,Point[]  points)		
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;

			// Overloads without tension and fill mode draw with tension 0.5 and
			// FillMode.Alternate.
			ActiveObject.DrawClosedCurve(pen , ConvertPointF(points) , 0.5f , FillMode.Alternate);		
		}	
		/// <summary>
		///     Draws a closed curve consisting of line segments and arcs.
		/// </summary>
		public void DrawClosedCurve(Pen pen,PointF[]  points)		
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;

			ActiveObject.DrawClosedCurve(pen , points , 0.5f , FillMode.Alternate);					
		}	

		/// <summary>
		///   Draws a closed curve consisting of line segments and arcs.
		/// </summary>
		public void DrawClosedCurve(Pen pen , Point[] points , float tension , FillMode fillmode )
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;

			ActiveObject.DrawClosedCurve(pen , 
				ConvertPointF(points) , tension , fillmode );
		}
		
		/// <summary>
		///   Draws a closed curve consisting of line segments and arcs.
		/// </summary>
		public void DrawClosedCurve(Pen pen , PointF[] points , float tension , FillMode fillmode )
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;

			ActiveObject.DrawClosedCurve(pen , points , tension , fillmode );
		}

		/// <summary>
		///     Draws a cardinal spline through a specified array of points.
		/// </summary>
		public void  DrawCurve(Pen pen , Point[] points )
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;

			// The curve runs from point 0 through Length - 1 segments with tension 0.5. Five
			// points give four segments.
			ActiveObject.DrawCurve(pen , ConvertPointF(points ),0 ,points.Length - 1 ,0.5f );				
		}
		/// <summary>
		///     Draws a cardinal spline through a specified array of points.
		/// </summary>
		public void  DrawCurve(Pen pen , PointF[] points )
		{
			System.Windows.Forms.Application.DoEvents () ;					

			if ( ActiveObject.IsExportCanceled ) return ;					
		
			ActiveObject.DrawCurve(pen , points , 0 ,points.Length - 1 ,0.5f );					
		}
		/// <summary>
		///    Draws a cardinal spline through an array, starting at a specified offset and ending at a specified end
		/// </summary>
		public void DrawCurve(Pen pen , Point[] points , float tension )
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;					
			// The segment count is Length - 1 here as well, with the tension given by the caller;
			// three points give two segments.
			ActiveObject.DrawCurve(pen , ConvertPointF(points) , 0 , points.Length - 1 , tension);
		}
		
		/// <summary>
		///    Draws a cardinal spline through an array, starting at a specified offset and ending at a specified end
		/// </summary>
		public void DrawCurve(Pen pen , PointF[] points , float tension )
		{
			System.Windows.Forms.Application.DoEvents() ;				

			if ( ActiveObject.IsExportCanceled ) return ;

			ActiveObject.DrawCurve(pen , points , 0 , points.Length - 1 , tension);
		}

		/// <summary>
		///    Draws a cardinal spline through an array, starting at a specified offset and ending at a specified end
		/// </summary>
		public void  DrawCurve(Pen pen , PointF[] points ,  int offset , int numberOfSegments)
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;
			// Without a tension, 0.5 is used, as in the other curve overloads.
			ActiveObject.DrawCurve(pen , points , offset , numberOfSegments , 0.5f);					
		}
		/// <summary>
		///    Draws a cardinal spline through an array, starting at a specified offset and ending at a specified end
		/// </summary>
		public void  DrawCurve(Pen pen , Point[] points , int offset , int numberOfSegments , float tension )
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawCurve(pen , ConvertPointF(points) , offset , numberOfSegments , tension);					
		}

		/// <summary>
		///     Draws a cardinal spline through an array, starting at a specified offset and ending at a specified end
		/// </summary>
		public void DrawCurve(Pen pen , PointF[] points , int offset , int numberOfSegments , float tension )
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;

			ActiveObject.DrawCurve(pen , points , offset , numberOfSegments , tension);			
		}

	
		/// <summary>
		///     Draws an ellipse
		/// </summary>		
		public void DrawEllipse(Pen pen , Rectangle rect )
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;

			ActiveObject.DrawEllipse(pen , rect.Left , rect.Top , rect.Width , rect.Height) ;								
		}
		/// <summary>
		///     Draws an ellipse
		/// </summary>	
		public void DrawEllipse(Pen pen , RectangleF rect )
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;

			ActiveObject.DrawEllipse(pen , rect.Left , rect.Top , rect.Width , rect.Height) ;								
		}

		/// <summary>
		///     Draws an ellipse
		/// </summary>	
		public void DrawEllipse(Pen pen , int x,int y,int width,int height)
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawEllipse(pen , x , y , width,height) ;								
		}

		/// <summary>
		///     Draws an ellipse
		/// </summary>	
		public void DrawEllipse(Pen pen , float x,float y,float width,float height)
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawEllipse(pen , x , y , width , height) ;								
		}

		/// <summary>
		///     Draws an line
		/// </summary>	
		public void DrawLine(Pen pen,Point pt1,Point pt2)	
		{
			System.Windows.Forms.Application.DoEvents() ;					
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawLine(pen , pt1.X,pt1.Y,pt2.X,pt2.Y);			
		}
		/// <summary>
		///     Draws an line
		/// </summary>	
		public void DrawLine(Pen pen,PointF pt1,PointF pt2)
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawLine(pen , pt1.X,pt1.Y,pt2.X,pt2.Y);						
		}
		/// <summary>
		///    Draws an line
		/// </summary>	
		public void DrawLine(Pen pen , int x1 ,int y1 ,int x2 ,int y2)
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawLine(pen ,x1,y1,x2, y2);			
		}
		/// <summary>
		///    Draws an line
		/// </summary>	
		public void DrawLine(Pen pen , float x1 ,float y1 ,float x2 ,float y2)
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawLine(pen ,x1,y1,x2, y2);			
		}

		/// <summary>
		///     Draws a lines
		/// </summary>
		public void DrawLines( Pen pen , Point[] points)
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawLines(pen,ConvertPointF(points));			
		}

		/// <summary>
		///    Draws an lines
		/// </summary>
		public void  DrawLines( Pen pen , PointF[] points)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawLines(pen,  points);			
		}

		/// <summary>
		///     Draws a rectangle
		/// </summary>
		public void DrawRectangle( Pen pen , Rectangle rect)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawRectangle( pen , rect.Left , rect.Top , rect.Width , rect.Height );
						
		}	

		/// <summary>
		///     Draws a rectangle
		/// </summary>
		public void DrawRectangle( Pen pen , int x,int y , int width , int height)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawRectangle( pen ,  x ,  y ,  width ,  height );			

						
		}	
	
		/// <summary>
		///     Draws a rectangle
		/// </summary>
		public void DrawRectangle( Pen pen , float x,float y , float width , float height)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawRectangle( pen ,  x ,  y ,  width ,  height );			
						
		}	
		/// <summary>
		///     Draws a rectangles
		/// </summary>
		public void DrawRectangles(Pen pen , Rectangle[] rects)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			

			if ( ActiveObject.IsExportCanceled ) return ;
			// Integer rectangles are widened to float before forwarding, because the format
			// objects take only RectangleF arrays.
			ActiveObject.DrawRectangles(pen,ConvertRectangleF(rects));
		}
	

		/// <summary>
		///     Draws a rectangles
		/// </summary>
		public void DrawRectangles(Pen pen , RectangleF[] rects)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawRectangles(pen,rects);
		}
	
		/// <summary>
		///     Draws a string
		/// </summary>
		public void DrawString(string s , Font font , Brush brush , PointF point)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;

			// A default StringFormat is made when none is given, so the format objects always
			// receive one.
			StringFormat format = new StringFormat();

			ActiveObject.DrawString(s, font , brush , point.X , point.Y ,format);
		}

		/// <summary>
		///     Draws a string
		/// </summary>
		public void DrawString(string s , Font font , Brush brush , RectangleF layoutRectangle)
		{

			System.Windows.Forms.Application.DoEvents() ;					
			if ( ActiveObject.IsExportCanceled ) return ;

			// The layout rectangle is passed whole, unlike the point overloads, which pass X and
			// Y.
			StringFormat format = new StringFormat();

			ActiveObject.DrawString(s , font , brush , layoutRectangle , format);
		
		}
	
	
		/// <summary>
		///     Draws a string
		/// </summary>
		public void DrawString(string s , Font font , Brush brush , PointF point , StringFormat format)
		{

			System.Windows.Forms.Application.DoEvents() ;					
			if ( ActiveObject.IsExportCanceled ) return ;

			ActiveObject.DrawString(s , font ,brush , point.X , point.Y , format);
		}
	
		/// <summary>
		///     Draws a string
		/// </summary>
		public void DrawString(string s , Font font , Brush brush , RectangleF layoutRectangle , StringFormat format)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			if ( ActiveObject.IsExportCanceled ) return ;

			ActiveObject.DrawString(s , font , brush , layoutRectangle , format);
		
		}
	

		/// <summary>
		///     Draws a string
		/// </summary>
		public void DrawString(string s , Font font , Brush brush , float x , float y , StringFormat format)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;

			ActiveObject.DrawString(s , font, brush , x , y ,format);
		}
	
		/// <summary>
		///     Draws a string
		/// </summary>
		public void DrawString(string s , Font font , Brush brush , float x , float y )
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;

			// The default StringFormat is used here as in the point overload.
			StringFormat format = new StringFormat();

			ActiveObject.DrawString(s, font , brush , x , y ,format);
		}
	
		/// <summary>
		///     Draws a pie
		/// </summary>
		public void DrawPie(Pen pen , Rectangle rect ,	float startAngle , float sweepAngle )		
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawPie(pen , rect.Left , rect.Top , rect.Width , rect.Height , 
				startAngle , sweepAngle);

		}

		/// <summary>
		///     Draws a pie
		/// </summary>
		public void DrawPie(Pen pen , RectangleF rect ,	float startAngle , float sweepAngle )		
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawPie(pen , rect.Left , rect.Top , rect.Width , rect.Height , 
				startAngle , sweepAngle);			
		}
		
		/// <summary>
		///     Draws a pie
		/// </summary>
		public void DrawPie(Pen pen ,int x ,int y  ,int width  ,int height   ,int startAngle ,int sweepAngle )		
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawPie(pen , x , y , width , height ,  startAngle , sweepAngle);			
		
		}
		/// <summary>
		///     Draws a pie
		/// </summary>
		public void DrawPie(Pen pen , float x , float y , float width , float height , float startAngle , float sweepAngle )		
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if(ActiveObject.IsExportCanceled) return ;
			ActiveObject.DrawPie(pen , x , y , width , height ,  startAngle , sweepAngle);			
		
		}

		/// <summary>
		///     Draws a polygon
		/// </summary>
		public void DrawPolygon(Pen pen , Point[] points)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if(ActiveObject.IsExportCanceled) return ;
			ActiveObject.DrawPolygon(pen , ConvertPointF(points));			
		}
		
		/// <summary>
		///     Draws a polygon
		/// </summary>
		public void DrawPolygon(Pen pen , PointF[] points)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawPolygon(pen,points);			
		}				

		/// <summary>
		///     Draws an image
		/// </summary>
		public void DrawImage(Image image, Point point)
		{
			// The two position-only point overloads skip DoEvents, so the progress window is not
			// updated on these calls.
			if(ActiveObject.IsExportCanceled) return ;
			ActiveObject.DrawImage(image, point.X , point.Y ) ;
		}

		/// <summary>
		///     Draws an image
		/// </summary>
		public void DrawImage(Image image, PointF point)
		{
			if(ActiveObject.IsExportCanceled) return ;
			ActiveObject.DrawImage(image, point.X , point.Y) ;
		}

		/// <summary>
		///     Draws an image
		/// </summary>
		public void DrawImage(Image image, Rectangle rect)
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if(ActiveObject.IsExportCanceled) return ;
			ActiveObject.DrawImage( image , rect.X , rect.Y , rect.Width , rect.Height) ;
		}
 
		/// <summary>
		///     Draws an image
		/// </summary>
		public void DrawImage(Image image, RectangleF rect)
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if(ActiveObject.IsExportCanceled) return ;
			ActiveObject.DrawImage( image , rect.X , rect.Y , rect.Width , rect.Height) ;
		}
	
		/// <summary>
		///     Draws an image
		/// </summary>
		public void DrawImage(Image image, int x, int y, int width, int height)
		{			

			System.Windows.Forms.Application.DoEvents() ;					

			if(ActiveObject.IsExportCanceled) return ;
			ActiveObject.DrawImage( image , x , y , width , height) ;
		}

		/// <summary>
		///     Draws an image
		/// </summary>
		public void DrawImage(Image image, float x, float y, float width, float height)
		{

			System.Windows.Forms.Application.DoEvents() ;					

			if(ActiveObject.IsExportCanceled) return ;
			ActiveObject.DrawImage( image , x , y , width , height) ;
		}


		/// <summary>
		///     Draws an image
		/// </summary>
		public void DrawImage(Image image, int x, int y)
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if(ActiveObject.IsExportCanceled) return ;
			ActiveObject.DrawImage( image , x , y ) ;
		}
			

		/// <summary>
		///     Draws an image
		/// </summary>
		public void DrawImage(Image image, float x, float y)
		{
			System.Windows.Forms.Application.DoEvents() ;					

			if(ActiveObject.IsExportCanceled) return ;
			ActiveObject.DrawImage( image , x , y ) ;
		}

		/// <summary>
		///      Fills the interior of a curve of Points
		/// </summary>
		public void FillClosedCurve(Brush brush , Point[] points)
		{						
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			// Filled closed curves without a tension use 1, while drawn closed curves use 0.5.
			ActiveObject.FillClosedCurve(brush, ConvertPointF(points) , 
				FillMode.Alternate , 1);			
		}

		/// <summary>
		///      Fills the interior of a curve of Points
		/// </summary>
		public void  FillClosedCurve(Brush brush , PointF[] points)
		{						
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillClosedCurve(brush, points , FillMode.Alternate , 1);			
		}
		/// <summary>
		///    Fills the interior of a curve of Points
		/// </summary>
		public void  FillClosedCurve(Brush brush , Point[] points , FillMode fillmode)
		{						
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillClosedCurve(brush, ConvertPointF(points) , fillmode , 1);						
		}

		/// <summary>
		///     Fills the interior of a curve of Point
		/// </summary>
		public void  FillClosedCurve(Brush brush , PointF[] points , FillMode fillmode)
		{						
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillClosedCurve(brush, points , fillmode , 1);						
		}
		/// <summary>
		///     Fills the interior of a curve of Points
		/// </summary>
		public void FillClosedCurve(Brush brush , Point[] points , FillMode fillmode , float tension)
		{		
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillClosedCurve(brush, ConvertPointF(points) , 
				fillmode , tension);					
		}
		/// <summary>
		///     Fills the interior of a curve of Points
		/// </summary>
		public void FillClosedCurve(Brush brush , PointF[] points , FillMode fillmode , float tension)
		{		
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillClosedCurve(brush, points , fillmode , tension);					
		}
		
		/// <summary>
		///    Fills the interior of a ellipse
		/// </summary>
		public void FillEllipse(Brush brush , Rectangle rect)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillEllipse(brush , rect.Left , rect.Top , rect.Width , rect.Height);			
		}
		
		/// <summary>
		///    Fills the interior of a ellipse
		/// </summary>
		public void FillEllipse(Brush brush , RectangleF rect)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillEllipse(brush , rect.Left , rect.Top , rect.Width , rect.Height);			
		}
		
		/// <summary>
		///     Fills the interior pf a ellipse
		/// </summary>		
		public void FillEllipse(Brush brush , int x,int y,int width,int height)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillEllipse(brush ,  x , y , width , height);			
		}
		
		/// <summary>
		///     Fills the interior pf a ellipse
		/// </summary>		
		public void FillEllipse(Brush brush , float x , float y , float width , float height)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillEllipse(brush ,  x , y , width , height);						
		}

		/// <summary>
		///     Fills the interior of a pie
		/// </summary>
		public void FillPie(Brush brush , Rectangle rect , float startAngle , float sweepAngle)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillPie(brush,rect.Left,rect.Top,rect.Width,rect.Height,startAngle, sweepAngle);					
		}
		
		/// <summary>
		///     Fills the interior of a pie
		/// </summary>
		public void FillPie(Brush brush ,int x ,int y ,int width ,int height , int startAngle ,	int sweepAngle)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillPie(brush,x,y,width,height,startAngle, sweepAngle);			
		}
		
		/// <summary>
		///     Fills the interior of a pie
		/// </summary>
		public void FillPie(Brush brush ,float x ,float y ,float width ,float height ,float startAngle ,float sweepAngle)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillPie(brush,x,y,width,height,startAngle, sweepAngle);						
		}
		
		/// <summary>
		///     Fills the interior of a polygon defined
		/// </summary>
		public void FillPolygon(Brush brush , Point[] points)
		{
			System.Windows.Forms.Application.DoEvents() ;					
		
			if ( ActiveObject.IsExportCanceled ) return ;
			// Without a fill mode, polygons fill with FillMode.Alternate.
			ActiveObject.FillPolygon(brush , ConvertPointF(points) , FillMode.Alternate);			
		}
		
		/// <summary>
		///     Fills the interior of a polygon defined
		/// </summary>
		public void FillPolygon(Brush brush , PointF[] points)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillPolygon(brush , points , FillMode.Alternate);			
		}
		
		/// <summary>
		///     Fills the interior of a polygon defined
		/// </summary>
		public void FillPolygon(Brush brush , Point[] points , FillMode fillMode)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillPolygon(brush , ConvertPointF(points) , fillMode);						
		}
		
		/// <summary>
		///     Fills the interior of a polygon defined
		/// </summary>
		public void FillPolygon(Brush brush , PointF[] points , FillMode fillMode)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillPolygon(brush , points , fillMode);									
		}
		
		/// <summary>
		///     Fills the interior of a rectangle.
		/// </summary>
		public void FillRectangle(Brush brush , Rectangle  rect)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillRectangle(brush , rect.X , rect.Y , rect.Width , rect.Height );			
		}

		/// <summary>
		///     Fills the interior of a rectangle.
		/// </summary>
		public void FillRectangle(Brush brush , RectangleF rect)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillRectangle(brush , rect.X , rect.Y , rect.Width , rect.Height );						
		}

	
		/// <summary>
		///     Fills the interior of a rectangle.
		/// </summary>
		public void FillRectangle(Brush brush , int x,int y,int width,int height)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillRectangle(brush , x , y , width , height );			
		}

		/// <summary>
		///     Fills the interior of a rectangle.
		/// </summary>
		public void FillRectangle(Brush brush , float x , float y , float width , float height)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillRectangle(brush , x , y , width , height );						
		}
	
		/// <summary>
		///     Fills the interior of the rectangles
		/// </summary>
		public void FillRectangles (Brush brush , Rectangle[] rects)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillRectangles(brush , ConvertRectangleF(rects));			
		}
		
		/// <summary>
		///     Fills the interior of the rectangles
		/// </summary>
		public void FillRectangles (Brush brush , RectangleF[] rects)
		{
			System.Windows.Forms.Application.DoEvents() ;					
			
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.FillRectangles(brush , rects);						
		}	
		
		/// <summary>
		///     Draws hyper link
		/// </summary>
		public void DrawHyperlink( string s , string href , Font font , Brush brush , 
			float x , float y , StringFormat format)
		{
			// Hyperlinks skip DoEvents. They only check the cancel flag before forwarding.
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawHyperlink( s , href , font , brush , x , y , format);
		}
		
		/// <summary>
		///     Draws hyper link
		/// </summary>
		public void DrawHyperlink( string s , string href , Font font , Brush brush , 
			 RectangleF layoutRectangle ,StringFormat  format )
		{
			if ( ActiveObject.IsExportCanceled ) return ;
			ActiveObject.DrawHyperlink( s , href , font , brush , layoutRectangle , format);
		}
	
		#endregion 

	}
}
