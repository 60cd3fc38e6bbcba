using System;

namespace JalnoTra.DigitalDocumentCreation.ExcelDocument
{
	/// <summary>
	/// How texts are typed into cells
	/// </summary>
	[Serializable]
	public sealed class CellProperties
	{
		private bool allTextInGeneralFormat;
		private bool removeBlankSpaces;
		internal bool PropertiesReadOnly;

		public CellProperties()
		{
			allTextInGeneralFormat = false;
			removeBlankSpaces = false;
			PropertiesReadOnly = false;
		}

		/// <summary>
		/// True: every text is a text cell of General format; false: numbers, currency and percentages are numbers
		/// </summary>
		public bool AllTextInGeneralFormat
		{
			get { return allTextInGeneralFormat; }
			set
			{
				if (!PropertiesReadOnly)
					allTextInGeneralFormat = value;
			}
		}

		public bool RemoveBlankSpaces
		{
			get { return removeBlankSpaces; }
			set
			{
				if (!PropertiesReadOnly)
					removeBlankSpaces = value;
			}
		}
	}
}
