using System;
using System.IO;

namespace JalnoTra.DigitalDocumentCreation.HTMLDocument
{
	/// <summary>
	/// Class with JavaScript properties
	/// </summary>
	[Serializable]
	public sealed class HTMLJavaScript
	{
		/// <summary>
		/// Instantiate an <c>HTMLJavaScript</c> object. 
		/// </summary>
		internal HTMLJavaScript()
		{
			bSaveLockProperty = false;
			bSaveScriptsInJavaScriptFile = true;
			strJavaScriptFile=@"";
		}

		internal void Evaluate(string imageEncodeFolder,string fileName)
		{
			if(bSaveScriptsInJavaScriptFile)
			{
				// Both names are rebuilt from the current setting on every call.
				strJavaScriptFileName=strJavaScriptFile.Trim();
				try
				{
					if(strJavaScriptFileName.Length==0)
					{
						strJavaScriptFileName=imageEncodeFolder+Path.GetFileName(fileName);
					}
					// A setting that ends in a separator names only a folder, so the output file's
					// name is appended.
					if(Path.GetFileName(strJavaScriptFileName).Length==0)//Check in case someone added only a directory
					{
						strJavaScriptFileName+=Path.GetFileName(fileName);
					}
					strJavaScriptFileName=strJavaScriptFileName.Replace('/',Path.DirectorySeparatorChar);
					// The extension is always forced to .js, whatever extension the setting or the
					// output name carries.
					strJavaScriptFileName=Path.ChangeExtension(strJavaScriptFileName,".js");
					strJavaScriptFileCreateName=JalnoTra.DigitalDocumentCreation.HTMLDocument.HTMLConstants.GetDirectory(strJavaScriptFileName,Path.GetFullPath(fileName));
					strJavaScriptFileCreateName+=Path.GetFileName(strJavaScriptFileName);
					strJavaScriptFileCreateName=strJavaScriptFileCreateName.Replace('/',Path.DirectorySeparatorChar);
					// Only the name used in the src attribute gets forward slashes; the create
					// name keeps platform separators for writing the file. Example:
					// "C:\AppDir\OutFolder\" with "Output.htm" gives
					// "C:/AppDir/OutFolder/Output.js" here.
					strJavaScriptFileName=strJavaScriptFileName.Replace("\\","/");
				}
				catch
				{
					//the default name failed too: the caller reports it
					string setting=strJavaScriptFile;
					if(setting.Trim().Length==0) throw;
					strJavaScriptFile="";
					// The user's setting failed to resolve, so this retries with the default name
					// built from the image folder. The setting is restored afterwards so the
					// JavaScriptFile property still returns what was set. A blank setting rethrows
					// instead, which also stops the recursion.
					Evaluate(imageEncodeFolder,fileName);
					strJavaScriptFile=setting;
				}
			}
		}

		internal string CreateJavaScriptTag(JalnoTra.DigitalDocumentCreation.HTMLDocument.HTMLPageNavigation navigator)
		{
			string strTag="<SCRIPT LANGUAGE=\"JavaScript\"";
			if(bSaveScriptsInJavaScriptFile)
			{
				// Evaluate must have run first, since the src name is set there.
				strTag+=" src=\""+strJavaScriptFileName+"\">";
			}
			else
			{
				// The inline script is wrapped in HTML comment markers so browsers without script
				// support do not show it as page text.
				strTag+=	">"+CommonConstants.nl+
					"<!--"+CommonConstants.nl+
					navigator.CreateHTMLNavigatorScript()+CommonConstants.nl+
					"-->";
			}
			strTag+=CommonConstants.nl+"</SCRIPT>";
			return strTag;
		}

		internal void CreateExternalJavaScriptFile(ref JalnoTra.DigitalDocumentCreation.HTMLDocument.HTMLPageNavigation navigator,bool allPagesInSingleFile,int totalpages)
		{			
			// The external file is written only when all of these hold: a fixed-to-screen
			// navigator that is shown, pages in separate files, more than one page, and scripts
			// saved externally. Every other case writes nothing.
			if(navigator.NavigatorType==JalnoTra.DigitalDocumentCreation.HTMLDocument.HTMLPageNavigation.HTMLNavigatorType.FixedToScreen & !allPagesInSingleFile & bSaveScriptsInJavaScriptFile & navigator.ShowNavigator & totalpages>1)
			{
				string strNavigatorScript=navigator.CreateHTMLNavigatorScript();				
				// FileMode.Create overwrites an existing file of the same name.
				FileStream fileStreamJS=new FileStream(strJavaScriptFileCreateName,FileMode.Create,FileAccess.ReadWrite);
				try
				{
					StreamWriter streamwriter=new StreamWriter(fileStreamJS) ;
					streamwriter.Write(strNavigatorScript); 
					// Closing the writer flushes the script and closes the stream; the finally
					// still closes the stream if writing fails.
					streamwriter.Close() ;
				}
				finally
				{
					fileStreamJS.Close();
				}
			}
		}

		/// <summary>
		/// Get and Set the flag to specify if script has to saved within the HTML page or to external java script file
		/// </summary>
		/// <value><c>true</c> if script has to be saved in java script file</value>
		/// <example>
		/// Code snippet Example.:<br />
		/// <code>
		/// // Do not save Script in file
		/// HTMLJavaScript.SaveScriptsInJavaScriptFile=false;  
		/// // Save Script in file  
		/// HTMLJavaScript.SaveScriptsInJavaScriptFile=true;	
		/// </code> 
		/// </example>
		public bool SaveScriptsInJavaScriptFile
		{
			get
			{
				return bSaveScriptsInJavaScriptFile;
			}
			set
			{
				// While the lock is set, assignments are silently ignored.
				if(!bSaveLockProperty)
				{
					bSaveScriptsInJavaScriptFile=value;
				}
			}
		}

		/// <summary>
		/// Get and Set the file name if output has to be saved to file
		/// </summary>
		/// <value><c>String</c> value specifying file name</value>
		/// <remarks>
		/// JavaScript file name has always extension as .js. it should be file name along with path.
		/// If the file has directory path and that directory doesn't exist program tries to 
		/// create the directory.
		/// </remarks>
		/// <returns><c>String</c> value specifying file name</returns>
		/// <example>
		/// Code snippet Example.:<br />
		/// <code>
		/// HTMLJavaScript.JavaScriptFile=@"C:\AppDir\Output.htm"; 
		/// // Creates the JavaScript files in the directory - C:\AppDir\	
		/// 
		/// HTMLJavaScript.JavaScriptFile=@"C:\AppDir\OutFolder\Output.htm"; 
		/// // Creates the JavaScript files in the directory - C:\AppDir\OutFolder\	
		/// 
		/// HTMLJavaScript.JavaScriptFile=@"C:\AppDir\OutFolder\"; 
		/// // Creates the JavaScript file in the directory - C:\AppDir\OutFolder\	
		/// </code> 
		/// </example>
		public string JavaScriptFile
		{
			get
			{
				return strJavaScriptFile;
			}
			set
			{
				if(!bSaveLockProperty)
				{ 
					strJavaScriptFile=value;
				}
			}
		}

		internal bool bSaveLockProperty;
		private bool bSaveScriptsInJavaScriptFile;		
		private string strJavaScriptFile;
		private string strJavaScriptFileName;

		private string strJavaScriptFileCreateName;
		internal string JavaScriptFileCreateName
		{
			get
			{
				return strJavaScriptFileCreateName;
			}
		}
	}
}
