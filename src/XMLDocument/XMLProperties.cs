/*
 * Serializable holder of XML export options, defaulting to the root name "JalnoTraXML" with all
 * pages in one file; while isLocked is true, both setters silently ignore new values.
 */
using System;

namespace JalnoTra.DigitalDocumentCreation.XMLDocument
{
	[Serializable]
	public sealed class XMLProperties
	{
		private string rootCaption;
		private bool allPagesInSingleFile;
		internal bool isLocked;
		internal XMLProperties()
		{
			rootCaption = "JalnoTraXML";
			allPagesInSingleFile = true;
			isLocked = false;
		}

		public string RootCaption 
		{ 
			get{return rootCaption;}
			set{if (!isLocked) rootCaption = value;}
		}

		public bool AllPagesInSingleFile
		{
			get{return allPagesInSingleFile;}
			set{if (!isLocked) allPagesInSingleFile = value;}
		}

	

	}
}
