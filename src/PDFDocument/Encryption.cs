using System;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument.Encryption
{
	/// <summary>
	/// The PDF standard security handler
	/// </summary>
	internal sealed class PDFEncryptor
	{
		internal PDFEncryptionLevel EncryptionLevel;
		internal string OwnerPassword;
		internal string UserPassword;
		internal PDFPermissions Permissions;
		internal byte[] OwnerKey;
		internal byte[] UserKey;
		internal byte[] FileID;

		internal void MakeFileKey()
		{
			throw new NotImplementedException();
		}

		internal void EncryptData(byte[] input, byte[] output, int objectNumber, int generationNumber)
		{
			throw new NotImplementedException();
		}
	}
}
