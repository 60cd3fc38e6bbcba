using System;
using System.Drawing;
using System.Drawing.Text;
using System.ComponentModel;
using System.Collections;
using System.IO;
using JalnoTra.DigitalDocumentCreation;

namespace JalnoTra.DigitalDocumentCreation.HTMLDocument
{
	/// <summary>
	/// Cascading Style Sheet (CSS) Settings for Font and Color used for Text within an HTML Document
	/// </summary>
	/// <remarks>
	/// CSS file produced when -
	///		<list type="bullet">
	///		<item>
	///		<description><see cref="HTMLData.HTMLStyleSheet.OptimizeStyles">OptimizeStyles</see> = true</description>
	///		</item>
	///		<item>
	///		<description><see cref="HTMLData.HTMLStyleSheet.SaveStylesInCSSFile">SaveStylesInCSSFile</see> = true</description>
	///		</item>
	///		</list>
	/// Font styles written to the style definitions are -
	///		<list type="bullet">
	///		<item>
	///		<description><see cref="System.Drawing.FontStyle.Italic">Italic</see> - Determines whether text is in italic </description>
	///		</item>
	///		<item>
	///		<description><see cref="System.Drawing.FontStyle.Bold">Bold</see> - Determines whether text is Bold-faced </description>
	///		</item>
	///		<item>
	///		<description><see cref="System.Drawing.FontStyle.Underline">Underline</see> - Determines whether text is Underlined </description>
	///		</item>
	///		<item>
	///		<description><see cref="System.Drawing.FontStyle.Strikeout">Strikeout</see> - Determines whether text is Strike-through</description>
	///		</item>
	///		</list>
	/// </remarks>
	[Serializable]
	public sealed class HTMLStyleSheet
	{
		/// <summary>
		/// While true, every public setter ignores the assignment.
		/// </summary>
		internal bool UnderConstruction = false;
		bool optimizeStyles;
		bool saveStylesInCSSFile;
		string sylesSheetFile;
		Font defaultFont;
		/// <summary>
		/// Class number N is the index of its declaration here; entries are only appended, so class
		/// numbers handed out never change until InitStyles runs again.
		/// </summary>
		ArrayList styles;
		string cssFileEncodedName; // style file encode name
		string cssFileCreateName; // full path to Style file

		/// <summary>
		/// Determines whether styles are applied to HTML Elements
		/// </summary>
		/// <value>
		/// <list type="bullet">
		/// <item>
		/// <description>
		/// <b>true</b> - Uses Cascading Style Sheet (CSS) classes to apply style for the HTML Elements.
		/// </description>
		/// </item>
		/// <item>
		/// <description>
		/// <b>false</b> - Writes the style of each HTML Element inline.
		/// </description>
		/// </item>
		/// </list>
		/// </value>
		/// <remarks>
		/// CSS file produced when -
		///		<list type="bullet">
		///		<item>
		///		<description><see cref="HTMLData.HTMLStyleSheet.OptimizeStyles">OptimizeStyles</see> = true</description>
		///		</item>
		///		<item>
		///		<description><see cref="HTMLData.HTMLStyleSheet.SaveStylesInCSSFile">SaveStylesInCSSFile</see> = true</description>
		///		</item>
		///		</list>
		/// </remarks>
		public bool OptimizeStyles
		{
			get {return optimizeStyles;}
			set { if (!this.UnderConstruction) {optimizeStyles = value;}}
		}
		/// <summary>
		/// Default Font used for Text within an HTML Document
		/// </summary>
		/// <value>
		/// The <b>Font</b> Typeface must be installed on the system viewing the HTML Document.
		/// </value>
		/// <remarks>
		/// Behavior determined by <see cref="HTMLData.HTMLStyleSheet.OptimizeStyles">OptimizeStyles</see> -
		///		<list type="bullet">
		///		<item>
		///		<description>When <see cref="HTMLData.HTMLStyleSheet.OptimizeStyles">OptimizeStyles</see> is set to <b>true</b> - this font is applied as the default Font for displaying Text.
		///		</description>
		///		</item>
		///		<item>
		///		<description>When <see cref="HTMLData.HTMLStyleSheet.OptimizeStyles">OptimizeStyles</see> is set to <b>false</b> - this font is ignored in HTML Page; each Text element carries its own font definition.
		///		</description>
		///		</item>
		///		</list>
		/// CSS file produced when -
		///		<list type="bullet">
		///		<item>
		///		<description><see cref="HTMLData.HTMLStyleSheet.OptimizeStyles">OptimizeStyles</see> = true</description>
		///		</item>
		///		<item>
		///		<description><see cref="HTMLData.HTMLStyleSheet.SaveStylesInCSSFile">SaveStylesInCSSFile</see> = true</description>
		///		</item>
		///		</list>
		/// </remarks>
		[TypeConverter(typeof(ExpandableObjectConverter))] 
		public Font DefaultFont
		{
			get {return defaultFont;}
			set { if (!this.UnderConstruction) {defaultFont = value;}}
		}
		/// <summary>
		/// Determines whether styles will be stored in Cascading Style Sheet (CSS).
		/// </summary>
		/// <value>
		/// <list type="bullet">
		/// <item>
		/// <description>
		/// <b>true</b> - Generates Cascading Style Sheet (CSS) file if <see cref="HTMLData.HTMLStyleSheet.OptimizeStyles">OptimizeStyles</see> is set to <b>true</b>.
		/// </description>
		/// </item>
		/// <item>
		/// <description>
		/// <b>false</b> - Does not generate Cascading Style Sheet (CSS) file.
		/// </description>
		/// </item>
		/// </list>
		/// </value>
		/// <remarks>
		/// CSS file produced when -
		///		<list type="bullet">
		///		<item>
		///		<description><see cref="HTMLData.HTMLStyleSheet.OptimizeStyles">OptimizeStyles</see> = true</description>
		///		</item>
		///		<item>
		///		<description><see cref="HTMLData.HTMLStyleSheet.SaveStylesInCSSFile">SaveStylesInCSSFile</see> = true</description>
		///		</item>
		///		</list>
		/// </remarks>
		public bool SaveStylesInCSSFile
		{
			get { return saveStylesInCSSFile; }
			set { if (!this.UnderConstruction) { saveStylesInCSSFile = value; } }
		}
		/// <summary>
		/// Location of the Cascading Style Sheet (CSS) file.
		/// </summary>
		/// <value>
		/// Location of  Cascading Style Sheet (CSS) file; when empty the file is created in the image folder.
		/// </value>
		public string CSSFile
		{
			get { return sylesSheetFile; }
			set { if (!this.UnderConstruction) { sylesSheetFile = value; } }
		}

		internal string CSSFileEncodeName
		{
			get { return cssFileEncodedName; }
		}

		internal string CSSFileCreateName
		{
			get { return cssFileCreateName; }
		}


		/// <summary>
		/// Initializes a new instance of the HTMLStyleSheet class.
		/// </summary>
		internal HTMLStyleSheet()
		{
			this.UnderConstruction = false;
			optimizeStyles = true;
			saveStylesInCSSFile = true;
			sylesSheetFile = "";
			defaultFont = new Font("Arial", 10);
		}

		/// <summary>
		/// Must run before CreateHTMLTextStyle, which adds to this list; it also clears the CSS
		/// names from any earlier run.
		/// </summary>
		internal void InitStyles ()
		{
			styles = new ArrayList ();
			cssFileEncodedName = "";
			cssFileCreateName = "";
		}
						
		/// <summary>
		/// Leaves the list null, so any style call before the next InitStyles throws a
		/// NullReferenceException.
		/// </summary>
		internal void ClearStyles()
		{
			styles.Clear();
			styles = null;
		}

		#region "Style Definition"

		private string CreateStylesheetContents ()
		{
			string styleSheetContents = "";
			for (int styleNumber = 0; styleNumber < styles.Count; styleNumber++) 
			{
				// Names come out as .S0, .S1 and so on, matching the CLASS values handed out by
				// CreateHTMLTextStyle.
				styleSheetContents = styleSheetContents + SupportClass.inLine +
					                 ".S" + styleNumber.ToString() + " {" +                       
					                 styles[styleNumber] +
					                 "}";
			}
			return styleSheetContents;
		}
	
		internal static string CreateHTMLCodeForColor (Color color)
		{
			byte[] rgb = new byte[3];
			rgb[0] = color.R;
			rgb[1] = color.G;
			rgb[2] = color.B;
			string colorNumber;

			// Only R, G and B are written, so alpha is dropped and Color.Empty gives the same code
			// as black.
			colorNumber = "color: #" + SupportClass.Base10toToBase (rgb, 16);
			return colorNumber;
		}
	
		internal static string CreateHTMLCodeForTextDecorationStyle (Font font)
		{
			string textDecorationStyle;

			textDecorationStyle = "";
			// Underline with Strikeout yields "; text-decoration: underline line-through"; the
			// leading "; " ends the font shorthand it follows.
			if (font.Underline) { textDecorationStyle = " underline";}
			if (font.Strikeout) {textDecorationStyle += " line-through";}
			if (textDecorationStyle.Length > 0) 
			{
				textDecorationStyle = "; text-decoration:" + textDecorationStyle;
			}
			return textDecorationStyle;
		}

		internal static string CreateHTMLCodeForFontSize (Font font)
		{
			// Math.Round rounds halves to even, so 10.5 pt gives "10pt" and 11.5 pt gives "12pt".
			return Math.Round(Math.Abs(font.SizeInPoints)).ToString() + "pt";
		}
	
		internal static string CreateHTMLCodeForFontStyle (Font font)
		{
			string fontStyle;

			fontStyle = "";
			if (font.Italic) { fontStyle += " italic";}
			if (font.Bold) { fontStyle += " bold";}

			return fontStyle;
		}

		/// <summary>
		/// Example: bold italic 12 pt Arial gives "italic bold 12pt Arial; color: #" followed by
		/// the color digits.
		/// </summary>
		internal static string CreateHTMLCodeForFont(Font font, Color color)
		{
			string fontDefinition;
			fontDefinition = CreateHTMLCodeForFontStyle (font);
			if (fontDefinition.Length > 0) { fontDefinition += " ";}

			fontDefinition += CreateHTMLCodeForFontSize (font) + 
				" " + font.Name +
				CreateHTMLCodeForTextDecorationStyle (font);
			fontDefinition = fontDefinition.Trim() +
				"; " +
				CreateHTMLCodeForColor (color);

			return fontDefinition;
		}
	
		private bool FontIsDefaultFont(Font font)
		{
			// Color is not part of this test; CreateHTMLTextStyle checks it separately.
			return defaultFont.Size == font.Size &
				defaultFont.Name == font.Name & 
				defaultFont.Style == font.Style;
		}

		/// <summary>
		/// With optimized styles the result starts with a quote that closes the caller's STYLE
		/// attribute and opens a CLASS attribute whose closing quote the caller supplies; otherwise
		/// it starts with "; " to extend the inline style.
		/// </summary>
		internal string CreateHTMLTextStyle(Font font, Color color)
		{
			string part;
			int number;

			part = "";
			if (optimizeStyles)
			{
				// The default font in black or empty color gets no class and falls back to the DIV
				// rule written by CreateHTMLStyleSheetText.
				if (!FontIsDefaultFont(font) | CreateHTMLCodeForColor(color) != CreateHTMLCodeForColor(Color.Empty))
				{part = "font: " + CreateHTMLCodeForFont(font, color);
					// Identical declarations share one class number.
					number = styles.IndexOf (part);
					if (number == -1) {number = styles.Add(part);}
					part = "\" CLASS=\"S" + number.ToString();
				}
			}
			else { part = "; font: " + CreateHTMLCodeForFont(font, color); }
			return part;			
		}

		/// <summary>
		/// Example: an empty CSSFile, folder "img/" and file "report.htm" give the encoded name
		/// "img/report.css".
		/// </summary>
		internal void CreateCssFileNames (string imageEncodeFolder, string fileName)
		{
			if (optimizeStyles & saveStylesInCSSFile)
			{
				cssFileEncodedName = this.sylesSheetFile.Trim ();
				try 
				{
					if (cssFileEncodedName.Length == 0) 
					{
						//create in the default "encode" folder
						cssFileEncodedName = imageEncodeFolder + System.IO.Path.GetFileName(fileName);						
					}
					//append the HTML file name if only a folder was given
					if (System.IO.Path.GetFileName (cssFileEncodedName).Length == 0) 
					{ cssFileEncodedName += System.IO.Path.GetFileName(fileName); }

					//update the Back -slash
					cssFileEncodedName = this.cssFileEncodedName.Replace ('/', Path.DirectorySeparatorChar);
					//use the .css extension
					cssFileEncodedName = System.IO.Path.ChangeExtension (cssFileEncodedName, ".css");
					cssFileCreateName = HTMLConstants.GetDirectory (cssFileEncodedName, Path.GetFullPath(fileName));
					cssFileCreateName += System.IO.Path.GetFileName (cssFileEncodedName);
					cssFileCreateName = this.cssFileCreateName.Replace ('/', Path.DirectorySeparatorChar);		
					//use forward slashes for the encoded (URL) name
					cssFileEncodedName = cssFileEncodedName.Replace ("\\", "/");
				}
				catch 
				{
					//the default name failed too: the caller reports it
					string setting = sylesSheetFile;
					// With the setting already empty the retry has nothing left to fall back on,
					// so the exception propagates; otherwise the recursion goes at most one level
					// deep.
					if (setting.Trim().Length == 0) throw;
					sylesSheetFile = "";
					this.CreateCssFileNames (imageEncodeFolder, fileName);
					// The user's setting is restored so only this run uses the default location.
					sylesSheetFile = setting;
				}
			}
		}

		internal string CreateHTMLStyleSheetText()
		{
			string styleSheetText = "";
			if (optimizeStyles)
			{
				styleSheetText += SupportClass.inLine + "DIV {position:absolute; font:" +
					CreateHTMLCodeForFont (defaultFont, Color.Empty) + "}";
				styleSheetText += this.CreateStylesheetContents().ToString();
			}
			// Keeps the navigator span hidden until initNavigator sets it visible.
			styleSheetText += "SPAN {position: absolute; visibility: hidden}";
			return styleSheetText;
		}

		internal void WriteToCSSFile(bool allPagesInSingleFile, ref HTMLPageNavigation navigator)
		{
			if (optimizeStyles & saveStylesInCSSFile)
			{
				string styleSheetText;

				styleSheetText = "";			
				// Navigator rules are written only when there are separate pages to navigate and
				// the navigator is shown.
				if ( !allPagesInSingleFile & navigator.ShowNavigator) 
				{ styleSheetText = navigator.CreateStyleForNavigator(); }
				styleSheetText += SupportClass.inLine + this.CreateHTMLStyleSheetText();
				// FileMode.Create truncates any existing stylesheet of the same name.
				FileStream stylesheetstream = new FileStream(cssFileCreateName, FileMode.Create, FileAccess.ReadWrite);
				try 
				{
					StreamWriter writer = new System.IO.StreamWriter(stylesheetstream);
					writer.Write (styleSheetText);
					writer.Close();
				}
				finally {stylesheetstream.Close ();}
			}
		}
		#endregion "Style Definition"
	}
}
