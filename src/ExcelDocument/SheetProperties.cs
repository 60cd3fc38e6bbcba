/*
 * Holds three mutually exclusive page-layout choices for spreadsheet output, starting with all
 * pages in one. Each property setter does nothing while IsReadOnly is set. Otherwise it passes a
 * fixed index to PerformPropertyIndexSet, which turns the chosen option on and the other two off.
 * Assigning false, or true to the option already on, changes nothing, so exactly one option stays
 * selected.
 */
using System;
using System.ComponentModel;

namespace JalnoTra.DigitalDocumentCreation.ExcelDocument
{
	[Serializable]
	public sealed class SheetProperties
	{
		private bool allPagesInOne;
		private bool oneSheetPerPage;
		private bool separateFilePerPage;
		internal bool IsReadOnly;

		public SheetProperties()
		{
			allPagesInOne = true;
			oneSheetPerPage = false;
			separateFilePerPage = false;
			IsReadOnly = false;
		}

		private void PerformPropertyIndexSet(int index, bool value)
		{
			// Multiple of the same properties are set
			// so that all the options don't have to be checked
			// before an option is selected

			switch (index)
			{
				case 0:
					// For example, with oneSheetPerPage on, setting AllPagesInOne to true clears
					// it and sets allPagesInOne; passing false never clears an option.
					if ((oneSheetPerPage | separateFilePerPage) && value)
					{
						oneSheetPerPage = (!value);
						separateFilePerPage = (!value);
						allPagesInOne = value;
					}
					break;
				case 1:
					if ((allPagesInOne | separateFilePerPage) && value)
					{
						allPagesInOne = (!value);
						separateFilePerPage = (!value);
						oneSheetPerPage = value;
					}
					break;
				case 2:
					if ((allPagesInOne | oneSheetPerPage) && value)
					{
						allPagesInOne = (!value);
						oneSheetPerPage = (!value);
						separateFilePerPage = value;
					}
					break;
			}
		}

		/// <summary>
		/// RefreshProperties.All makes a property grid re-read every property, since one assignment
		/// can change the other two.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		public bool AllPagesInOne
		{
			get { return allPagesInOne; }
			set 
			{ 
				if (!IsReadOnly)
					this.PerformPropertyIndexSet(0, value);
			}
		}

		[RefreshProperties(RefreshProperties.All)]
		public bool OneSheetPerPage
		{
			get { return oneSheetPerPage; }
			set 
			{ 
				if (!IsReadOnly)
					this.PerformPropertyIndexSet(1, value);
			}
		}

		[RefreshProperties(RefreshProperties.All)]
		public bool SeparateFilePerPage
		{
			get { return separateFilePerPage; }
			set
			{
				if (!IsReadOnly)
					this.PerformPropertyIndexSet(2, value);
			}
		}  
	}
}
