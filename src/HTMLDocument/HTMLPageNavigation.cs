using System;
using System.Drawing;
using System.Drawing.Text;
using System.ComponentModel;
using System.Collections.Specialized;
using JalnoTra.DigitalDocumentCreation;

namespace JalnoTra.DigitalDocumentCreation.HTMLDocument
{
	using Graphics = System.Drawing.Graphics;

	/// <summary>
	/// Page Navigator or "Floating Panel" Settings 
	/// used to change page via (First, Previous, Next, Last) links. 
	/// </summary>
	/// <remarks>
	/// Page Navigator can be set to either -
	///		<list type="bullet">
	///		<item>
	///		<description>A Floating Panel fixed to a position in View Screen</description>
	///		</item>
	///		<item>
	///		<description>A Panel with a fixed position on each page</description>
	///		</item>
	///		</list>
	/// Panel can be positioned along the Top, Center or Bottom of the page depending on the value of
	/// <see cref="HTMLData.HTMLPageNavigation.NavigatorPosition">NavigatorPosition</see> property. 
	/// The panel contains links processed from each button represented by - 
	///		<list>
	///		<item>
	///		<description>Image Buttons</description>
	///		</item>
	///		<item>
	///		<description>Text Buttons</description>
	///		</item>
	///		</list>
	/// </remarks>
	[Serializable]
	public sealed class HTMLPageNavigation
	{
		/// <summary>
		/// While true, every public setter below ignores the assignment and keeps the current
		/// value; the constructor leaves it false.
		/// </summary>
		internal bool UnderConstruction = false;

		bool showNavigator;
		Font navigatorFont;
		Color foreColor;
		Color backColor;
		Color hoverBackColor;
		Color hoverForeColor;

		string imageSourceFirst;
		string imageSourcePrevious;
		string imageSourceNext;
		string imageSourceLast;

		string navigatorTextFirst;
		string navigatorTextPrevious;
		string navigatorTextNext;
		string navigatorTextLast;

		HTMLNavigatorOrientation orientationNavigator;
		HTMLNavigatorPosition positionNavigator;
		HTMLNavigatorType typeNavigator;
		
		bool useTextLinks;

		/// <summary>
		/// Set only by GetNavigatorSize and zero until it runs; the fixed-page position and the
		/// floating script both subtract these, so that method has to run before either of them.
		/// </summary>
		int navigatorWidth;
		int navigatorHeight;
		/// <summary>
		/// Web names of the copied button images, filled by CreateHTMLCodeForLinkImageFiles; an
		/// entry is empty when its source file was missing.
		/// </summary>
		string imageWebFirst;
		string imageWebPrevious;
		string imageWebNext;
		string imageWebLast;

		/// <summary>
		/// Determines whether the HTML Page Navigator will be shown in HTML Documents
		/// </summary>
		/// <value>
		/// <list type="bullet">
		/// <item>
		/// <description>
		/// <b>true</b> - Page Navigator will be shown in HTML Documents (default).
		/// </description>
		/// </item>
		/// <item>
		/// <description>
		/// <b>false</b> - Page Navigator will not be shown in HTML Documents.
		/// </description>
		/// </item>
		/// </list>
		/// </value>
		/// <remarks>
		/// Page Navigator can be set to either -
		///		<list type="bullet">
		///		<item>
		///		<description>A Floating Panel fixed to a position in View Screen</description>
		///		</item>
		///		<item>
		///		<description>A Panel with a fixed position on each page</description>
		///		</item>
		///		</list>
		/// Panel can be positioned along the Top, Center or Bottom of the page depending on the NavigatorPosition property. 
		/// The panel contains links processed from each button represented by - 
		///		<list type="bullet">
		///		<item>
		///		<description>Image Buttons</description>
		///		</item>
		///		<item>
		///		<description>Text Buttons</description>
		///		</item>
		///		</list>
		/// </remarks>
		public bool ShowNavigator
		{
			get { return showNavigator; }
			set { if (!this.UnderConstruction) { showNavigator = value; } }
		}
		/// <summary>
		/// Font associated with the Text based HTML Page Navigator
		/// </summary>
		/// <value>
		/// The <b>Font</b> Typeface must be installed on the system viewing the HTML Document.
		/// </value>
		/// <remarks>
		/// This Font defines the -
		/// <list type="bullet">
		/// <item>
		/// <description>Character Font Used for the Text</description>
		/// </item>
		/// <item>
		/// <description>Size of Text</description>
		/// </item>
		/// </list>
		/// Four <i>Text</i> strings make up the four navigation links - 
		///		<list type="bullet">
		///		<item>
		///		<description><i>First</i> - <see cref="HTMLData.HTMLPageNavigation.TextFirst">TextFirst</see></description>
		///		</item>
		///		<item>
		///		<description><i>Previous</i> - <see cref="HTMLData.HTMLPageNavigation.TextPrevious">TextPrevious</see></description>
		///		</item>
		///		<item>
		///		<description><i>Next</i> - <see cref="HTMLData.HTMLPageNavigation.TextNext">TextNext</see></description>
		///		</item>
		///		<item>
		///		<description><i>Last</i> - <see cref="HTMLData.HTMLPageNavigation.TextLast">TextLast</see></description>
		///		</item>
		///		</list>
		/// </remarks>
		[TypeConverter(typeof(ExpandableObjectConverter))] 
		public Font NavigatorFont
		{
			get { return navigatorFont; }
			set { if (!this.UnderConstruction) { navigatorFont = value; } }
		}
		/// <summary>
		/// Color used to display the Text of each Link
		/// </summary>
		/// <value>
		/// <list type="bullet">
		/// <item>
		/// <description>
		/// <b>White</b> - Default (<see cref="System.Drawing.Color.White">RGB(255, 255, 255)</see>).
		/// </description>
		/// </item>
		/// </list>
		/// </value>
		public Color ForeColor
		{
			get { return foreColor; }
			set { if (!this.UnderConstruction) { foreColor = value; } }
		}
		/// <summary>
		/// Color used for the background of each Link
		/// </summary>
		/// <value>
		/// <list type="bullet">
		/// <item>
		/// <description>
		/// <b>Blue</b> - Default (<see cref="System.Drawing.Color.Blue">RGB(0, 0, 255)</see>).
		/// </description>
		/// </item>
		/// </list>
		/// </value>
		public Color BackColor
		{
			get { return backColor; }
			set { if (!this.UnderConstruction) { backColor = value; } }
		}
		/// <summary>
		/// Color used for the background of the Link when the mouse cursor hovers over
		/// </summary>
		/// <value>
		/// <list type="bullet">
		/// <item>
		/// <description>
		/// <b>Red</b> - Default (<see cref="System.Drawing.Color.Red">RGB(255, 0, 0)</see>).
		/// </description>
		/// </item>
		/// </list>
		/// HTML Display Rules -
		///		<list type="bullet">
		///		<item>
		///		<description>
		///		<see cref="HTMLData.HTMLPageNavigation.HoverBackColor">HoverBackColor</see> is applied to HTML Pages generated, 
		///		if <see cref="HTMLData.HTMLPageNavigation.UseTextLinks">UseTextLinks</see> is set to <b>true</b>.
		///		</description>
		///		</item>
		///		<item>
		///		<description>
		///		<see cref="HTMLData.HTMLPageNavigation.HoverBackColor">HoverBackColor</see> is ignored - 
		///		if <see cref="HTMLData.HTMLPageNavigation.UseTextLinks">UseTextLinks</see> is set to <b>false</b>.
		///		</description>
		///		</item>
		///		</list>
		/// </value> 
		public Color HoverBackColor
		{
			get { return hoverBackColor; }
			set { if (!this.UnderConstruction) { hoverBackColor = value; } }
		}
		/// <summary>
		/// Color used to display the Text of the Link when the mouse cursor hovers over
		/// </summary>
		/// <value>
		/// <list type="bullet">
		/// <item>
		/// <description>
		/// <b>DarkRed</b> - Default (<see cref="System.Drawing.Color.DarkRed">RGB(139, 0, 0)</see>).
		/// </description>
		/// </item>
		/// </list>
		/// HTML Display Rules -
		///		<list type="bullet">
		///		<item>
		///		<description>
		///		<see cref="HTMLData.HTMLPageNavigation.HoverForeColor">HoverForeColor</see> is applied to HTML Pages generated, 
		///		if <see cref="HTMLData.HTMLPageNavigation.UseTextLinks">UseTextLinks</see> is set to <b>true</b>.
		///		</description>
		///		</item>
		///		<item>
		///		<description>
		///		<see cref="HTMLData.HTMLPageNavigation.HoverForeColor">HoverForeColor</see> is ignored - 
		///		if <see cref="HTMLData.HTMLPageNavigation.UseTextLinks">UseTextLinks</see> is set to <b>false</b>.
		///		</description>
		///		</item>
		///		</list>
		/// </value> 
		public Color HoverForeColor
		{
			get { return hoverForeColor; }
			set { if (!this.UnderConstruction) { hoverForeColor = value; } }
		}
		/// <summary>
		/// Path for the Image Button which displays the Start of Document (First) link
		/// </summary>
		/// <value>
		/// Local Path (e.g. My Document\myImage.gif).
		/// </value>
		/// <remarks>
		/// Sets the path or location of the <b><u>F</u>irst</b> Image Button used for
		/// the HTML output. If the file does not exist, Text links are used instead.</remarks>		  
		public string ImageSourceFirst
		{
			get { return imageSourceFirst; }
			set { if (!this.UnderConstruction) { imageSourceFirst = value; } }
		}
		/// <summary>
		/// Path for the Image Button which displays the Previous Page link
		/// </summary>
		/// <value>
		/// Local Path (e.g. My Document\myImage.gif).
		/// </value>
		/// <remarks>
		/// Sets the path or location of the <b><u>P</u>revious</b> Image Button used for
		/// the HTML output. If the file does not exist, Text links are used instead.
		/// </remarks>		  
		public string ImageSourcePrevious
		{
			get { return imageSourcePrevious; }
			set { if (!this.UnderConstruction) { imageSourcePrevious = value; } }
		}
		/// <summary>
		/// Path for the Image Button which displays the Next Page link
		/// </summary>
		/// <value>
		/// Local Path (e.g. My Document\myImage.gif).
		/// </value>
		/// <remarks>
		/// Sets the path or location of the Forward or <b><u>N</u>ext</b> Image Button used for
		/// the HTML output. If the file does not exist, Text links are used instead.
		/// </remarks>		  
		public string ImageSourceNext
		{
			get { return imageSourceNext; }
			set { if (!this.UnderConstruction) { imageSourceNext = value; } }
		}
		/// <summary>
		/// Path for the Image Button which displays the End of Document (Last) link
		/// </summary>
		/// <value>
		/// Local Path (e.g. My Document\myImage.gif).
		/// </value>
		/// <remarks>
		/// Sets the path or location of the <b><u>L</u>ast</b> Image Button used for
		/// the HTML output. If the file does not exist, Text links are used instead.
		/// </remarks>		  
		public string ImageSourceLast
		{
			get { return imageSourceLast; }
			set { if (!this.UnderConstruction) { imageSourceLast = value; } }
		}
		/// <summary>
		/// Link text displaying the First Page of the Document 
		/// </summary>
		/// <remarks>
		/// This text can be customized when used in Text links, e.g. when <see cref="HTMLData.HTMLPageNavigation.UseTextLinks">UseTextLinks</see> is set to <b>true</b>.
		/// </remarks>		  
		public string TextFirst
		{
			get { return navigatorTextFirst; }
			set { if (!this.UnderConstruction) { navigatorTextFirst = value; } }
		}
		/// <summary>
		/// Link text displaying the Previous Page of the Document 
		/// </summary>
		/// <remarks>
		/// This text can be customized when used in Text links, e.g. when <see cref="HTMLData.HTMLPageNavigation.UseTextLinks">UseTextLinks</see> is set to <b>true</b>.
		/// </remarks>		  
		public string TextPrevious
		{
			get { return navigatorTextPrevious; }
			set { if (!this.UnderConstruction) { navigatorTextPrevious = value; } }
		}
		/// <summary>
		/// Link text displaying the next Page of the Document 
		/// </summary>
		/// <remarks>
		/// This text can be customized when used in Text links, e.g. when <see cref="HTMLData.HTMLPageNavigation.UseTextLinks">UseTextLinks</see> is set to <b>true</b>.
		/// </remarks>		  
		public string TextNext
		{
			get { return navigatorTextNext; }
			set { if (!this.UnderConstruction) { navigatorTextNext = value; } }
		}
		/// <summary>
		/// Link text displaying the Last Page of the Document 
		/// </summary>
		/// <remarks>
		/// This text can be customized when used in Text links, e.g. when <see cref="HTMLData.HTMLPageNavigation.UseTextLinks">UseTextLinks</see> is set to <b>true</b>.
		/// </remarks>		  
		public string TextLast
		{
			get { return navigatorTextLast; }
			set { if (!this.UnderConstruction) { navigatorTextLast = value; } }
		}
		/// <summary>
		/// Determines whether the links are orientated in Horizontal or Vertical direction 
		/// </summary>
		/// <value>
		/// <list type="bullet">
		/// <item>
		/// <description>
		/// <see cref="HTMLData.HTMLPageNavigation.HTMLNavigatorOrientation.Horizontal">Horizontal</see> - Default side by side direction for links.
		/// </description>
		/// </item>
		/// <item>
		/// <description>
		/// <see cref="HTMLData.HTMLPageNavigation.HTMLNavigatorOrientation.Vertical">Vertical</see> - Stacked direction for links.
		/// </description>
		/// </item>
		/// </list>
		/// </value>
		/// <remarks>
		/// Page Navigator can be set to either -
		///		<list type="bullet">
		///		<item>
		///		<description>A Floating Panel fixed to a position in View Screen</description>
		///		</item>
		///		<item>
		///		<description>A Panel with a fixed position on each page</description>
		///		</item>
		///		</list>
		/// Panel can be positioned along the Top, Center or Bottom of the page depending on the NavigatorPosition property. 
		/// The panel contains links processed from each button represented by - 
		///		<list type="bullet">
		///		<item>
		///		<description>Image Buttons</description>
		///		</item>
		///		<item>
		///		<description>Text Buttons</description>
		///		</item>
		///		</list>
		/// </remarks>	
		public HTMLNavigatorOrientation NavigatorOrientation
		{
			get { return orientationNavigator; }
			set { if (!this.UnderConstruction) { orientationNavigator = value; } }
		}
		/// <summary>
		/// Determines the position (<see cref="HTMLData.HTMLPageNavigation.HTMLNavigatorPosition">HTMLNavigatorPosition</see>) 
		/// of the HTML Page Navigator on an HTML Page 
		/// </summary>
		/// <value>
		/// <list type="bullet">
		/// <item>
		/// <description>
		/// <see cref="HTMLData.HTMLPageNavigation.HTMLNavigatorPosition.TopLeft">TopLeft</see> - Positions Navigator at Top Left of Page.
		/// </description>
		/// <description>
		/// <see cref="HTMLData.HTMLPageNavigation.HTMLNavigatorPosition.Center">Center</see> - Positions Navigator in the Center of Page.
		/// </description>
		/// <description>
		/// <see cref="HTMLData.HTMLPageNavigation.HTMLNavigatorPosition.CenterLeft">CenterLeft</see> - Positions Navigator in the Center-Left of Page.
		/// </description>
		/// <description>
		/// <see cref="HTMLData.HTMLPageNavigation.HTMLNavigatorPosition.CenterRight">CenterRight</see> - Positions Navigator in the Center-Right of Page.
		/// </description>
		/// <description>
		/// <see cref="HTMLData.HTMLPageNavigation.HTMLNavigatorPosition.TopCenter">TopCenter</see> - Positions Navigator in the Top Center of Page.
		/// </description>
		/// <description>
		/// <see cref="HTMLData.HTMLPageNavigation.HTMLNavigatorPosition.BottomCenter">BottomCenter</see> - Positions Navigator in the Bottom Center of Page.
		/// </description>
		/// <description>
		/// <see cref="HTMLData.HTMLPageNavigation.HTMLNavigatorPosition.TopRight">TopRight</see> - Positions Navigator in the Top Right Corner of Page.
		/// </description>
		/// <description>
		/// <see cref="HTMLData.HTMLPageNavigation.HTMLNavigatorPosition.BottomLeft">BottomLeft</see> - Positions Navigator in the Bottom Left of Page.
		/// </description>
		/// <description>
		/// <see cref="HTMLData.HTMLPageNavigation.HTMLNavigatorPosition.BottomRight">BottomRight</see> - Default (Positions Navigator in the Bottom Right of Page).
		/// </description>
		/// </item>
		/// </list>
		/// </value>
		/// <remarks>Page Navigator can be set to either -
		///		<list type="bullet">
		///		<item>
		///		<description>A Floating Panel fixed to a position in View Screen</description>
		///		</item>
		///		<item>
		///		<description>A Panel with a fixed position on each page</description>
		///		</item>
		///		</list>
		/// Panel can be positioned along the Top, Center or Bottom of the page depending on the NavigatorPosition property. 
		/// The panel contains links processed from each button represented by - 
		///		<list type="bullet">
		///		<item>
		///		<description>Image Buttons</description>
		///		</item>
		///		<item>
		///		<description>Text Buttons</description>
		///		</item>
		///		</list>
		/// </remarks>
		public HTMLNavigatorPosition NavigatorPosition
		{
			get { return positionNavigator; }
			set { if (!this.UnderConstruction) { positionNavigator = value; } }
		}
		/// <summary>
		/// Determines whether the HTML Page Navigator floats in the View Screen 
		/// or is fixed on each HTML Page 
		/// </summary>
		/// <value>
		/// <list type="bullet">
		/// <item>
		/// <description>
		/// <see cref="HTMLData.HTMLPageNavigation.HTMLNavigatorType.FixedToScreen">FixedToScreen</see> = <b>0</b> - Default (Floating Panel fixed to a position in View Screen).
		/// </description>
		/// </item>
		/// <item>
		/// <description>
		/// <see cref="HTMLData.HTMLPageNavigation.HTMLNavigatorType.FixedToPage">FixedToPage</see> = <b>1</b> - Panel with a fixed position on each page.
		/// </description>
		/// </item>
		/// </list>
		/// </value>
		/// <remarks>Page Navigator can be set to either -
		/// <list type="bullet">
		/// <item>
		/// <description>A Floating Panel fixed to a position in View Screen</description>
		/// </item>
		/// <item>
		/// <description>A Panel with a fixed position on each page</description>
		/// </item>
		/// </list>
		/// Panel can be positioned along the Top, Center or Bottom of the page depending on the NavigatorPosition property. 
		/// The panel contains links processed from each button represented by - 
		/// <list type="bullet">
		/// <item>
		/// <description>Image Buttons</description>
		/// </item>
		/// <item>
		/// <description>Text Buttons</description>
		/// </item>
		/// </list>
		/// </remarks>
		public HTMLNavigatorType NavigatorType
		{
			get { return typeNavigator; }
			set { if (!this.UnderConstruction) { typeNavigator = value; } }
		}
		/// <summary>
		/// Determines whether the links use Images or Text
		/// </summary>
		/// <value>
		/// <list type="bullet">
		/// <item>
		/// <description>
		/// <b>true</b> - Uses Text for the links (default - Requires font specified for property <see cref="HTMLData.HTMLPageNavigation.NavigatorFont">NavigatorFont</see> 
		/// to be installed on the system viewing the HTML Document).
		/// </description>
		/// </item>
		/// <item>
		/// <description>
		/// <b>false</b> - Uses Images (*.gif, *.jpg) for the links (requires Paths for all four links).
		/// </description>
		/// </item>
		/// </list>
		/// </value>
		public bool UseTextLinks
		{
			get { return useTextLinks; }
			set { if (!this.UnderConstruction) { useTextLinks = value; } }
		}


		/// <summary>
		/// Initializes a new instance of the HTMLPageNavigation class.
		/// </summary>
		internal HTMLPageNavigation()
		{
			UnderConstruction = false;
			showNavigator = true;
			// Default text links are drawn in this font, so the system viewing the page needs it
			// installed.
			navigatorFont = new Font("Wingdings", 18);
			foreColor = System.Drawing.Color.White;
			backColor = System.Drawing.Color.Blue;
			hoverBackColor = System.Drawing.Color.Red;
			hoverForeColor = System.Drawing.Color.DarkRed;
			imageSourceFirst = "";
			imageSourcePrevious = "";
			imageSourceNext ="";
			imageSourceLast ="";
			navigatorTextFirst = HTMLConstants.strCSSNavigatorFirst;
			navigatorTextPrevious = HTMLConstants.strCSSNavigatorPrevious;
			navigatorTextNext = HTMLConstants.strCSSNavigatorSelectPage;
			navigatorTextLast = HTMLConstants.strCSSNavigatorNext;
			orientationNavigator = HTMLNavigatorOrientation.Horizontal;
			positionNavigator = HTMLNavigatorPosition.BottomRight;
			typeNavigator = HTMLNavigatorType.FixedToScreen;
			useTextLinks = true;
		}

		public enum HTMLNavigatorOrientation
		{
			Horizontal,
			Vertical
		}

		public enum HTMLNavigatorPosition
		{
			TopLeft,
			TopCenter,
			TopRight,
			CenterLeft,
			Center,
			CenterRight,
			BottomLeft,
			BottomCenter,
			BottomRight
		}

		public enum HTMLNavigatorType
		{
			FixedToScreen,
			FixedToPage
		}

		#region HTML Generation
		
		/// <summary>
		/// Sizes the whole panel from one link: the First text or the First image stands in for all
		/// four, then that size is multiplied by four along the orientation.
		/// </summary>
		internal void GetNavigatorSize (Graphics graphics)
		{
			double width;
			double height;
			// Kept when image links are chosen but the First image file is absent, giving a 128 by
			// 32 horizontal panel.
			width = 32;
			height = 32;

			if (useTextLinks) 
			{
				SizeF textSize;
				// Only the First text, with one period appended, is measured; the other three
				// texts are not.
				textSize = graphics.MeasureString (
					navigatorTextFirst + ".", 
					navigatorFont);
				width = textSize.Width;
				height = textSize.Height;
			}
			else 
			{
				if (System.IO.File.Exists (ImageSourceFirst))
				{
					System.Drawing.Image imageFirst;
				
					// Image.FromFile keeps the file locked until disposal, so the finally block
					// releases it even if reading the size fails.
					imageFirst = System.Drawing.Image.FromFile (ImageSourceFirst);
					try 
					{
						// A 20 by 20 image gives 30 by 30 per link, so 120 by 30 for a horizontal
						// panel.
						width = imageFirst.Width * 1.5;
						height = imageFirst.Height * 1.5;
					}
					finally 
					{	imageFirst.Dispose (); }
				}
			}
			switch (orientationNavigator) 
			{
				case HTMLNavigatorOrientation.Horizontal:
					// The cast binds before the multiplication, so a measured width of 33.7
					// becomes 33 * 4 = 132.
					navigatorWidth = (int) width * 4;
					navigatorHeight = (int) height;
					break;
				case HTMLNavigatorOrientation.Vertical:
					navigatorWidth = (int) width;
					navigatorHeight = (int) height * 4;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Returns an empty string when the navigator is hidden. FixedToScreen wraps the panel in
		/// the span that the floating script moves; FixedToPage places it at a computed absolute
		/// position on every page.
		/// </summary>
		internal string CreateHTMLCodeForNavigator(string positionAbsolute, int currentPageNumber, int totalPages, StringCollection reportFileNames, double pageWidth, double pageHeight)
		{
			string navigator = "";
			if (showNavigator)
			{
				if (typeNavigator == HTMLNavigatorType.FixedToScreen) 
				{
					// The span ID must match the PsNavigator name used in
					// CreateHTMLNavigatorScript; the stylesheet's SPAN rule keeps it hidden until
					// initNavigator shows it.
					navigator = "<SPAN ID=\"PsNavigator\"><DIV STYLE=\"" +positionAbsolute;
					if (useTextLinks) 
					{	
						// Only text links need a font and color here; image links take their look
						// from the images.
						navigator += "font: " + 
							Math.Round(navigatorFont.SizeInPoints) + "pt " +
							navigatorFont.Name + "; " +
							HTMLStyleSheet.CreateHTMLCodeForColor(foreColor);
					}
					navigator += "\" NoWrap>" +
						CreateHTMLCodeForLink(currentPageNumber, totalPages,reportFileNames) + "</DIV>" +
						SupportClass.inLine + "</SPAN>";
				}
				else 
				{
					double navigatorLeft;
					double navigatorTop;

					// Zero covers the Left column and the Top row.
					navigatorLeft = 0;
					navigatorTop = 0;
					// Example: pageWidth 800 and navigatorWidth 132 give left 668 for the right
					// column and 334 for the centre column.
					if (positionNavigator == HTMLNavigatorPosition.TopRight ||	positionNavigator == HTMLNavigatorPosition.CenterRight ||	positionNavigator == HTMLNavigatorPosition.BottomRight)
					{	navigatorLeft = pageWidth - navigatorWidth; } 
					else if (positionNavigator == HTMLNavigatorPosition.TopCenter ||	positionNavigator == HTMLNavigatorPosition.Center ||	positionNavigator == HTMLNavigatorPosition.BottomCenter)
					{ navigatorLeft = (pageWidth - navigatorWidth) / 2;}
					if (positionNavigator == HTMLNavigatorPosition.CenterLeft ||	positionNavigator == HTMLNavigatorPosition.Center ||	positionNavigator == HTMLNavigatorPosition.CenterRight) 
					{navigatorTop = (pageHeight - navigatorHeight) / 2;	}
					else if (positionNavigator == HTMLNavigatorPosition.BottomLeft ||	positionNavigator == HTMLNavigatorPosition.BottomCenter ||	positionNavigator == HTMLNavigatorPosition.BottomRight)
					{navigatorTop = pageHeight - navigatorHeight;}
					// positionAbsolute comes first and the remaining declarations are appended to
					// the same STYLE attribute.
					navigator = "<DIV STYLE=\"" +positionAbsolute + 
						"top: " + Math.Round(navigatorTop).ToString() + "px; " +
						"left: " + Math.Round(navigatorLeft).ToString() + "px; ";
					
					if (orientationNavigator == HTMLNavigatorOrientation.Vertical)
					{ navigator += "width: 1px; ";}
					if (useTextLinks) 
					{
						navigator += "font: " + 
							Math.Round(navigatorFont.SizeInPoints)+ "pt " +
							navigatorFont.Name + "; " +
							HTMLStyleSheet.CreateHTMLCodeForColor(foreColor);
					}
					navigator += "\" NoWrap>" +
						CreateHTMLCodeForLink(currentPageNumber, totalPages,reportFileNames) + "</DIV>" +
						SupportClass.inLine;
				}
			}
			return navigator;
		}

		/// <summary>
		/// Builds three script functions whose offsets are fixed at generation time from
		/// navigatorWidth and navigatorHeight, so GetNavigatorSize must have run first.
		/// </summary>
		internal string CreateHTMLNavigatorScript()
		{
			string script;
			string indent;
			string leftAlign;
			string topAlign;

			indent = "\t";
			leftAlign = "document.body.scrollLeft";
			// Example for BottomRight with width 132: "document.body.scrollLeft +
			// document.body.clientWidth - 132".
			if (positionNavigator == HTMLNavigatorPosition.TopRight ||	positionNavigator == HTMLNavigatorPosition.CenterRight ||	positionNavigator == HTMLNavigatorPosition.BottomRight)
			{ leftAlign += " + document.body.clientWidth - " + this.navigatorWidth.ToString ();} 
			else if (positionNavigator == HTMLNavigatorPosition.TopCenter ||	positionNavigator == HTMLNavigatorPosition.Center ||	positionNavigator == HTMLNavigatorPosition.BottomCenter)
			{ leftAlign += " + (document.body.clientWidth / 2) - " + (navigatorWidth / 2).ToString ();}

			topAlign = "document.body.scrollTop";
			if (positionNavigator == HTMLNavigatorPosition.CenterLeft ||	positionNavigator == HTMLNavigatorPosition.Center ||	positionNavigator == HTMLNavigatorPosition.CenterRight) 
			{topAlign +=  " + (document.body.clientHeight / 2) - " + (navigatorHeight / 2).ToString ();} 
			else if (positionNavigator == HTMLNavigatorPosition.BottomLeft ||	positionNavigator == HTMLNavigatorPosition.BottomCenter ||	positionNavigator == HTMLNavigatorPosition.BottomRight)
			{topAlign += " + document.body.clientHeight - " + this.navigatorHeight.ToString ();}

			// Browsers with document.all are repositioned on scroll and resize; the others are
			// polled every 100 ms through setInterval.
			script = "function floatNavigator()" + 
				"{" +
				SupportClass.inLine +
				indent + "if (document.all)" +
				"{document.all.PsNavigator.style.pixelTop = " + topAlign + ";" +
				 "document.all.PsNavigator.style.pixelLeft = " + leftAlign + ";}" +
				SupportClass.inLine +
				indent + "else if(document.getElementById)" +
				"{document.getElementById" +
				"  ('PsNavigator').style.top = window.pageYOffset + 'px';" +
				"document.getElementById" +
				"  ('PsNavigator').style.left = window.pageXOffset + 'px';}" + 
				SupportClass.inLine +
				"}" +
				SupportClass.inLine +
				"if (document.all)" +
				"{window.onresize = SetResizeLeft;" +
				"window.onscroll = floatNavigator;}" +
				SupportClass.inLine +
				"else setInterval" +
				"  ('floatNavigator()', 100);" +
				SupportClass.inLine +
				"function initNavigator()" +
				"{" +
				SupportClass.inLine +
				"if (document.all)" +
				"{document.all.PsNavigator.style.pixelTop = " + topAlign + ";" +
				"document.all.PsNavigator.style.pixelLeft = " + leftAlign + ";" +
				"document.all.PsNavigator.style.visibility = 'visible';}" +
				SupportClass.inLine +
				indent + "else if" +
				" (document.getElementById)" +
				"{document.getElementById" +
				"  ('PsNavigator').style.top = window.pageYOffset + 'px';" +
				"document.getElementById" +
				"  ('PsNavigator').style.left = window.pageXOffset + 'px';" +
				"document.getElementById" +
				"  ('PsNavigator').style.visibility = 'visible';" +
				"}" +
				SupportClass.inLine + "}" +
				SupportClass.inLine +
				"function SetResizeLeft()" +
				"{" +
				SupportClass.inLine +
				indent + "if (document.all)" +
				"{document.all.PsNavigator.style.pixelTop = " + topAlign + ";" +
				"document.all.PsNavigator.style.pixelLeft = " + leftAlign + ";}" +
				SupportClass.inLine +
				indent + "else if (document.getElementById)" +
				"{document.getElementById" +
				"  ('PsNavigator').style.top = window.pageYOffset + 'px';" +
				"document.getElementById" +
				"  ('PsNavigator').style.left = window.pageXOffset + 'px';}" +
				SupportClass.inLine +
				"}";

			return script;
		}

		/// <summary>
		/// Text links replace the image border rule rather than add to it. The SN class must match
		/// CLASS="SN" written by CreateHTMLCodeForLink.
		/// </summary>
		internal string CreateStyleForNavigator()
		{
			string style;

			style = "Img {border-style: none}";
			if (useTextLinks) 
			{
				style = ".SN:link {font: " +
							Math.Round(navigatorFont.SizeInPoints).ToString() + "pt " +
							navigatorFont.Name +
							"; text-decoration: none; " + HTMLStyleSheet.CreateHTMLCodeForColor(foreColor);
				// "background-" joined with "color: #..." yields a background-color declaration;
				// an empty BackColor leaves it out.
				if (! backColor.IsEmpty)
				{ style += "; background-" + HTMLStyleSheet.CreateHTMLCodeForColor(backColor);}
				style += "}" + SupportClass.inLine;
				style += ".SN:visited {font: " +
					Math.Round(navigatorFont.SizeInPoints).ToString() + "pt " +
					navigatorFont.Name +
					"; text-decoration: none;" + HTMLStyleSheet.CreateHTMLCodeForColor(foreColor);
				if (! backColor.IsEmpty)
				{style += "; background-" + HTMLStyleSheet.CreateHTMLCodeForColor(backColor);}
				style += "}" + SupportClass.inLine;
				// The hover rule always writes both colors, even when they are empty.
				style += ".SN:hover {font: " +
					Math.Round(navigatorFont.SizeInPoints).ToString() + "pt " +
					navigatorFont.Name +
					"; text-decoration: none;" +
					HTMLStyleSheet.CreateHTMLCodeForColor(hoverForeColor) +
					"; background-" + HTMLStyleSheet.CreateHTMLCodeForColor(hoverBackColor)+ "}";
			}
			return style;
		}

		#endregion HTML Generation

		#region "HTML Link Code Generation"
		/// <summary>
		/// The folder is joined to the file name by plain concatenation, so it must already end
		/// with a separator.
		/// </summary>
		private string CreateHTMLCodeForLinkImageFile(string imageCreateFolder, string file)
		{
			string src;

			src = "";
			if (System.IO.File.Exists (file)) 
			{
				// Copying overwrites, so two sources with the same file name leave only the last
				// one in the folder.
				src = imageCreateFolder + System.IO.Path.GetFileName(file);
				// Copy the image file into the image folder
				System.IO.File.Copy (file, src, true);
			}
			else 
			{	// Invalid Image path - fall back to Text Link Navigation
				// One missing file switches the whole navigator to text links; the remaining
				// images are still copied, but CreateHTMLCodeForLink then ignores them, and the
				// switch stays on this object afterwards.
				this.useTextLinks = true;
			}
			return src;
		}

		/// <summary>
		/// Nothing is copied for single-file output or when text links are in use.
		/// </summary>
		internal void CreateHTMLCodeForLinkImageFiles(string imageCreateFolder, bool allPagesInSingleFile)
		{
			if (showNavigator && ! allPagesInSingleFile && ! useTextLinks) 
			{
				imageWebFirst = CreateHTMLCodeForLinkImageFile(imageCreateFolder, imageSourceFirst);
				imageWebPrevious =CreateHTMLCodeForLinkImageFile(imageCreateFolder, imageSourcePrevious);
				imageWebNext =CreateHTMLCodeForLinkImageFile(imageCreateFolder, imageSourceNext);
				imageWebLast =CreateHTMLCodeForLinkImageFile(imageCreateFolder, imageSourceLast);
			}
		}

		/// <summary>
		/// currentPageNumber is 1-based and reportFileNames is 0-based; for page 3 of 5 the links
		/// use First [0], Previous [1], Next [3] and Last [4].
		/// </summary>
		internal string CreateHTMLCodeForLink(int currentPageNumber, int totalPages, StringCollection reportFileNames)
		{
			bool onFirstPage;
			bool onLastPage;
			string hrefPersFirst;
			string hrefPersPrev;
			string hrefPersNext;
			string hrefPersLast;
			string line;
			string navigatorHTML;

			// On the first or last page the matching anchors get no HREF and render without a
			// link; a single page gets none at all. reportFileNames must hold at least totalPages
			// entries.
			onFirstPage = currentPageNumber == 1;
			onLastPage = currentPageNumber == totalPages;
			hrefPersFirst = "";
			hrefPersPrev = "";
			hrefPersNext = "";
			hrefPersLast = "";
			if (! onFirstPage) 
			{
				hrefPersFirst = "HREF=\"" + System.IO.Path.GetFileName(reportFileNames[0]) +"\" " ;
				hrefPersPrev = "HREF=\"" + System.IO.Path.GetFileName(reportFileNames[currentPageNumber - 2]) + "\" ";
			}
			if (!onLastPage )
			{
				hrefPersLast = "HREF=\"" + System.IO.Path.GetFileName(reportFileNames[totalPages - 1]) + "\" ";
				hrefPersNext = "HREF=\"" + System.IO.Path.GetFileName(reportFileNames[currentPageNumber]) + "\" ";
			}

			// Horizontal links are separated by a non-breaking space, vertical ones by a line
			// break.
			if ( orientationNavigator == HTMLNavigatorOrientation.Horizontal) 
			{line = "&nbsp;"; } else {line = "<BR>";}

			navigatorHTML = "";
			if ( useTextLinks) 
			{
				navigatorHTML = 
					string.Format ("<A {0}TITLE=\"{1}\" CLASS =\"SN\">{2}</A>",
						hrefPersFirst,
						HTMLConstants.strNavigatorFirstImageText,
						HTMLConstants.ConvertUTFEncoding (navigatorTextFirst)) + 
					line + 
					string.Format ("<A {0}TITLE=\"{1}\" CLASS =\"SN\">{2}</A>", 
						hrefPersPrev,
						HTMLConstants.strNavigatorPrevImageText,
						HTMLConstants.ConvertUTFEncoding (navigatorTextPrevious)) + 
					line +
					string.Format ("<A {0}TITLE=\"{1}\" CLASS =\"SN\">{2}</A>", 
						hrefPersNext,
						HTMLConstants.strNavigatorNextImageText,
						HTMLConstants.ConvertUTFEncoding (navigatorTextNext)) + 
					line +
					string.Format ("<A {0}TITLE=\"{1}\" CLASS =\"SN\">{2}</A>", 
						hrefPersLast,
						HTMLConstants.strNavigatorLastImageText,
						HTMLConstants.ConvertUTFEncoding (navigatorTextLast));
			}
			else 
			{
				navigatorHTML = string.Format ("<A {0}TITLE=\"{1}\"><IMG SRC=\"{2}\" ALT=\"{3}\"></A>", 
						hrefPersFirst,
						HTMLConstants.strNavigatorFirstImageText,
						this.imageWebFirst,
						HTMLConstants.strNavigatorFirstImageText) + 
					line +
					string.Format ("<A {0}TITLE=\"{1}\"><IMG SRC=\"{2}\" ALT=\"{3}\"></A>", 
						hrefPersPrev,
						HTMLConstants.strNavigatorPrevImageText,
						this.imageWebPrevious,
						HTMLConstants.strNavigatorPrevImageText) + 
					line +
						string.Format ("<A {0}TITLE=\"{1}\"><IMG SRC=\"{2}\" ALT=\"{3}\"></A>", 
						hrefPersNext,
						HTMLConstants.strNavigatorNextImageText,
						this.imageWebNext,
						HTMLConstants.strNavigatorNextImageText) + 
					line +
					string.Format ("<A {0}TITLE=\"{1}\"><IMG SRC=\"{2}\" ALT=\"{3}\"></A>", 
						hrefPersLast,
						HTMLConstants.strNavigatorLastImageText,
						this.imageWebLast,
						HTMLConstants.strNavigatorLastImageText);
			}
			
			return navigatorHTML;
		}
		#endregion "HTML Link Code Generation"

	}
}
