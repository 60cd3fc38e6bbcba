using System;
using System.IO;

namespace JalnoTra.DigitalDocumentCreation.ExcelDocument
{
	/// <summary>
	/// Wraps the BIFF stream in an OLE2 compound file with one "Book" stream
	/// </summary>
	internal sealed class K2
	{
		/// <summary>
		/// The BIFF stream
		/// </summary>
		internal Stream bv = new MemoryStream();

		/// <summary>
		/// Where the compound file is written; left open
		/// </summary>
		internal Stream bu;

		internal void O16()
		{
			throw new NotImplementedException();
		}

		internal void A16()
		{
			this.bv.Close();
		}
	}
}
