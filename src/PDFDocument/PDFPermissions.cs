using System;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	/// <summary>
	/// What a reader of an encrypted document may do without the master password
	/// </summary>
	[Serializable]
	public sealed class PDFPermissions
	{
		private bool enablePrinting;
		private bool enableCopying;
		private bool enableModifying;
		internal bool IsReadOnly;

		internal PDFPermissions()
		{
			enablePrinting = true;
			enableCopying = true;
			enableModifying = true;
		}

		public bool EnablePrinting
		{
			get { return enablePrinting; }
			set { if (!IsReadOnly) enablePrinting = value; }
		}

		public bool EnableCopying
		{
			get { return enableCopying; }
			set { if (!IsReadOnly) enableCopying = value; }
		}

		public bool EnableModifying
		{
			get { return enableModifying; }
			set { if (!IsReadOnly) enableModifying = value; }
		}

		/// <summary>
		/// The /P value: the reserved bits set, and the bits of the permissions granted
		/// </summary>
		public int PDFPermissions32()
		{
			int p = unchecked((int)0xFFFFF0C0);
			if (enablePrinting) p |= 4 | 2048;
			if (enableModifying) p |= 8 | 32 | 256 | 1024;
			if (enableCopying) p |= 16 | 512;
			return p;
		}
	}
}
