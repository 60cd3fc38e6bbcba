/*
 * Holds two independent flags for HTML page output, defaulting to page end lines on and one file
 * per page; setters ignore writes while isReadOnly is set.
 */
using System;

namespace JalnoTra.DigitalDocumentCreation.HTMLDocument
{
	[Serializable]
	public sealed class HTMLPages
	{
		private bool pageEndLines;
		private bool allPagesInSingleFile;
		internal bool isReadOnly;

		public bool PageEndLines
		{
			get { return pageEndLines; }
			set
			{
				if (isReadOnly == false)
					pageEndLines = value;
			}
		}

		public bool AllPagesInSingleFile
		{
			get { return allPagesInSingleFile; }
			set
			{
				if (isReadOnly == false)
					allPagesInSingleFile = value;
			}
		}

		internal HTMLPages()
		{
			isReadOnly = false;
			allPagesInSingleFile = false;
			pageEndLines = true;
		}
	}
}
