using System;

namespace JalnoTra.DigitalDocumentCreation.Images
{
	/// <summary>
	/// Setup dialog of the image export
	/// </summary>
	internal sealed class B4 : MainDlg
	{
		internal B4()
		{
			throw new NotImplementedException();
		}
	}
}
