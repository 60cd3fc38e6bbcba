/*
 * Holds the HTML writer's fixed names: file extensions, dialog filters, the "{0}_Files" image
 * folder pattern, and navigator captions and colours. It also provides small helpers. ISOCharSet
 * picks the META charset from the default ANSI code page. ConvertUTFEncoding turns text into
 * numeric character references. GetDirectory and SetDirectory resolve and create output folders
 * and return them with a trailing separator.
 */
using System;
using JalnoTra.DigitalDocumentCreation;
using System.Security.Cryptography;
using System.Drawing;
using System.IO;

namespace JalnoTra.DigitalDocumentCreation.HTMLDocument
{
	internal class HTMLConstants : CommonConstants
	{
		#region "Constants and Fields"

		internal static readonly int HTMLDefaultFontSize = 2;

		internal static readonly string strDefaultHTMLExt = "html";		

		internal static readonly string strAlternateHTMLExt = "htm";		

		internal static readonly string strDialogFilter = "HTML Document (*.htm)";		

		internal static readonly string strDialogText = strProductName + " - HTML";

		/// <summary>
		/// Format pattern filled in BeginDoc with the HTML file name without its extension; for
		/// example, report gives report_Files.
		/// </summary>
		internal static readonly string strSubDirectoryExt = "{0}_Files";		

		internal static readonly string strPagesFolderName = "Pages";		    	

		internal static readonly string strNavigatorFolderName = "Page Navigation";		

		internal static readonly string strCSSFolderName = "Style Sheet";		

		internal static readonly string strJavaScriptFolderName = "Java Script";		


		internal static readonly string strCSSNavigatorFirst = "Ù";		

		internal static readonly string strCSSNavigatorPrevious = "×";

		internal static readonly string strCSSNavigatorSelectPage = "Ø";		

		internal static readonly string strCSSNavigatorNext = "Ú";		

		internal static readonly string strNavigatorFirstImageText = "First";		

		internal static readonly string strNavigatorPrevImageText = "Previous";
		
		internal static readonly string strNavigatorNextImageText = "Next";
		
		internal static readonly string strNavigatorLastImageText = "Last";

		internal static readonly string strCSSFileDialogFilter="Cascade Style Sheets (*.css)|*.css";

		internal static readonly string strJavaScriptFileDialogFilter="Java Script File Name (*.js)|*.js";

		#endregion

		/// <summary>
		/// Each of these getters builds a new Color. The foreground and hover foreground are pure
		/// blue, the plain background is transparent and the hover background is white.
		/// </summary>
		internal static Color NavigatorForeColor
		{
			get
			{
				return Color.FromArgb(0,0,255);
			}
		}

		internal static Color NavigatorBackColor
		{
			get
			{
				return Color.Transparent;
			}
		}
		internal static Color NavigatorHoverBackColor
		{
			get
			{
				return Color.FromArgb(255,255,255);
			}
		}
		internal static Color NavigatorHoverForeColor
		{
			get
			{
				return Color.FromArgb(0,0,255);
			}
		}

		internal static string ISOCharSet			
		{
			get
			{							
				// Any code page not listed falls back to ISO-8859-1, the same value as the 1252
				// case.
				switch(CodePages.DefaultANSICodePage)
				{
					case 874:
						return "ISO-8859-11";
					case 932:
						return "Windows-932";
					case 936:
						return "gb2312-80";
					case 1252:
						return "ISO-8859-1";
					case 1250:
						return "ISO-8859-2";
					case 1251:
						return "ISO-8859-5";
					case 1253:
						return "ISO-8859-7";
					case 1254:
						return "ISO-8859-9";
					case 1255:
						return "ISO-8859-8";
					case 1256:
						return "ISO-8859-6";
					case 1257:
						return "ISO-8859-13";
					case 949:
						return "Windows-949";
					case 950:
						return "csbig5";
					case 1200:
						return "ISO-10646";
					default:
						return "ISO-8859-1";//default value
				}				
			}
		}
		/// <summary>
		/// Every character, ASCII included, becomes "&amp;#n;", so "A" gives "&amp;#65;". A
		/// surrogate pair is joined into one code point (U+1F600 gives "&amp;#128512;") and the
		/// index skips its low half. Characters with value 0 are dropped.
		/// </summary>
		internal static string ConvertUTFEncoding(string text)
		{						
			string encoded="";
			char[] chars=text.ToCharArray();			
			int num=0;
			for(int i=0;i<chars.Length;i++)
			{
				num=Convert.ToInt32(chars[i]);
				if(char.IsSurrogatePair(text,i))
				{
					num=char.ConvertToUtf32(text,i++);
				}
				if(num!=0)
				{
					encoded+="&#"+num.ToString()+";";
				}				
			}
			return encoded;
		}		
		/// <summary>
		/// referenceDir is a file path, and dir is resolved relative to that file's directory by
		/// switching the current directory, which is restored in finally. Example: with
		/// referenceDir D\report.html and dir scripts\report.js, D\scripts\ is created and
		/// returned. An empty dir returns the reference file's directory. The result always ends in
		/// a separator.
		/// </summary>
		internal static string GetDirectory(string dir,string referenceDir)
		{			
			string strDir=Path.GetDirectoryName(referenceDir);
			if(dir.Length!=0)
			{
				string strCurrentDir=System.IO.Directory.GetCurrentDirectory();
				if(!System.IO.Directory.Exists(Path.GetDirectoryName(referenceDir)))
				{
					System.IO.Directory.CreateDirectory(Path.GetDirectoryName(referenceDir));
				}
				System.IO.Directory.SetCurrentDirectory(Path.GetDirectoryName(referenceDir));				
				try
				{
					strDir=Path.GetDirectoryName(Path.GetFullPath(dir));
					if(strDir.Length!=0)
					{
						strDir=SetDirectory(strDir);
					}
					if(!System.IO.Directory.Exists(strDir))
					{
						System.IO.Directory.CreateDirectory(strDir);
					}
				}
				finally
				{
					System.IO.Directory.SetCurrentDirectory(strCurrentDir);
				}
			}
			strDir=SetDirectory(strDir);
			return strDir;
		}
		internal static string SetDirectory(string s)
		{
			// The separator is appended only when missing, so calling this twice gives the same
			// result.
			if(!s.EndsWith(Convert.ToString(System.IO.Path.DirectorySeparatorChar)))
			{
				s+=System.IO.Path.DirectorySeparatorChar;
			}
			return s;
		}
	}
}
