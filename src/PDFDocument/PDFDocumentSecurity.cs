/*
 * Holds a document's encryption settings and, while the file is written, turns them into an
 * encryptor that encrypts string values and stream bytes per object and produces the encryption
 * dictionary. BeginEncrypt must run first: FileID, GetDictionary and the encrypting branches read
 * the encryptor it creates, and EndEncrypt discards it. With EncryptDocument false, text becomes
 * an escaped literal string and streams are left as they are.
 */
using System;
using System.ComponentModel;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
    [Serializable]
    public sealed class PDFDocumentSecurity
    {
		bool mEncryptDocument;
		string mUserPassword;
		string mMasterPassword;
		PDFEncryptionLevel mEncryptionLevel;
		PDFPermissions mPermissions;

		Encryption.PDFEncryptor mEncryptor;
		/// <summary>
		/// When true, every public setter silently ignores the assignment and throws nothing.
		/// </summary>
		internal bool IsReadOnly;

		/// <summary>
		/// Encrypt or not encrypt, that's the question
		/// </summary>
        public bool EncryptDocument
        {
			get { return mEncryptDocument; }
			set { if (!IsReadOnly) mEncryptDocument = value; }
        }

		/// <summary>
		/// Gets or sets the user password. Users should enter this password to view the document.
		/// </summary>
		public string UserPassword
		{
			get { return mUserPassword; }
			set { if (!IsReadOnly) mUserPassword = value; }
		}

		/// <summary>
		/// Gets or sets the master password. User should enter this password to change security settings.
		/// </summary>
		public string MasterPassword
		{
			get { return mMasterPassword; }
			set { if (!IsReadOnly) mMasterPassword = value; }
		}

		/// <summary>
		/// Gets or sets the security level.
		/// </summary>
		public PDFEncryptionLevel EncryptionLevel
		{
			get { return mEncryptionLevel; }
			set { if (!IsReadOnly) mEncryptionLevel = value; }
		}

		[TypeConverter(typeof(ExpandableObjectConverter))]
		public PDFPermissions Permissions
		{
			get { return mPermissions; }
			set { if (!IsReadOnly) mPermissions = value; }
		}

		/// <summary>
		/// Defaults are no encryption, empty passwords, 40-bit level and a new PDFPermissions.
		/// </summary>
		internal PDFDocumentSecurity()
		{
			IsReadOnly = false;
			mEncryptDocument = false;
			mUserPassword = "";
			mMasterPassword = "";
			mEncryptionLevel = PDFEncryptionLevel.el40bit;
			mPermissions = new PDFPermissions();
		}


		/// <summary>
		/// Copies the current settings into a new encryptor, so later property changes do not
		/// affect it; MakeFileKey must run before any data is encrypted or the dictionary is
		/// written.
		/// </summary>
		internal void BeginEncrypt()
		{
			if (mEncryptDocument)
			{
				mEncryptor = new Encryption.PDFEncryptor();
				mEncryptor.EncryptionLevel = mEncryptionLevel;
				mEncryptor.OwnerPassword = mMasterPassword;
				mEncryptor.UserPassword = mUserPassword;
				mEncryptor.Permissions = mPermissions;
				mEncryptor.MakeFileKey();
			}
			else
				mEncryptor = null;
		}


		/// <summary>
		/// The file identifier the keys were made with, written as the trailer's /ID
		/// </summary>
		internal byte[] FileID
		{
			// Valid only after BeginEncrypt with encryption on; otherwise mEncryptor is null.
			get { return mEncryptor.FileID; }
		}

		internal void EndEncrypt()
		{
			mEncryptor = null;
		}


		/// <summary>
		/// Encrypted text is written as a hex string, since the encrypted bytes may not be
		/// printable; ASCIIEncoding turns non-ASCII characters into '?' first.
		/// </summary>
		internal string Encrypt(string text, int objectNumber, int generationNumber)
		{
			string res = text;
			if (mEncryptDocument)
			{
				System.Text.ASCIIEncoding encoder = new System.Text.ASCIIEncoding();
				byte[] vals = encoder.GetBytes(text);
				byte[] encVals = new byte[vals.Length];
				mEncryptor.EncryptData(vals, encVals, objectNumber, generationNumber);
				// The output holds exactly as many bytes as the input, e.g. 5 characters give 5
				// encrypted bytes.
				res = "<" + Common.Utils.Convert(encVals, 16) + ">";
			}
			else
				res = "(" + PDFDocument.PDFFormatter.Convert(res) + ")";
			return res;
		}

		/// <summary>
		/// When encryption is off, dest is not written to.
		/// </summary>
		internal void Encrypt(ref System.IO.MemoryStream src, ref System.IO.MemoryStream dest, int objectNumber, int generationNumber)
		{
			if (mEncryptDocument)
			{
				byte[] vals = src.ToArray();
				byte[] encVals = new byte[src.Length];
				mEncryptor.EncryptData(vals, encVals, objectNumber, generationNumber);
				// Truncating first means no old bytes remain past the encrypted data.
				dest.SetLength(0);
				dest.SetLength(encVals.Length);
				dest.Position = 0;
				dest.Write(encVals, 0, encVals.Length);				
			}
		}

		internal string GetDictionary(int encryptionObjectNumber)
		{
			string res = PDFDocument.PDFFormatter.Convert(encryptionObjectNumber) + Common.Utils.CRLF + "<<" + Common.Utils.CRLF;

			// Levels other than these two get no /V or /R entries.
			switch (mEncryptionLevel)
			{
				case PDFEncryptionLevel.el40bit:
					res += "/V 1" + Common.Utils.CRLF;
					res += "/R 2" + Common.Utils.CRLF;
					break;

				case PDFEncryptionLevel.el128bit:
					res += "/V 2" + Common.Utils.CRLF;
					res += "/Length 128" + Common.Utils.CRLF;
					res += "/R 3" + Common.Utils.CRLF;
					break;
			}

			res += "/Filter /Standard" + Common.Utils.CRLF;
			// /P is the permissions packed into one 32-bit integer.
			res += "/P " + mEncryptor.Permissions.PDFPermissions32().ToString() + Common.Utils.CRLF;
			res += "/O <" + Common.Utils.Convert(mEncryptor.OwnerKey, 16) + ">" + Common.Utils.CRLF;
			res += "/U <" + Common.Utils.Convert(mEncryptor.UserKey, 16) + ">" + Common.Utils.CRLF;
			res += ">>" + Common.Utils.CRLF;
			res += "endobj" + Common.Utils.CRLF;

			return res;
		}
	}
}
