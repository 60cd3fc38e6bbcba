using System;
using System.Text;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument.Encryption
{
	/// <summary>
	/// The PDF standard security handler: revision 2 (RC4, 40 bits) and revision 3 (RC4, 128 bits)
	/// </summary>
	internal sealed class PDFEncryptor
	{
		private static readonly byte[] Pad = {
			0x28, 0xBF, 0x4E, 0x5E, 0x4E, 0x75, 0x8A, 0x41, 0x64, 0x00, 0x4E, 0x56, 0xFF, 0xFA, 0x01, 0x08,
			0x2E, 0x2E, 0x00, 0xB6, 0xD0, 0x68, 0x3E, 0x80, 0x2F, 0x0C, 0xA9, 0xFE, 0x64, 0x53, 0x69, 0x7A};

		internal PDFEncryptionLevel EncryptionLevel;
		internal string OwnerPassword;
		internal string UserPassword;
		internal PDFPermissions Permissions;
		internal byte[] OwnerKey;
		internal byte[] UserKey;
		internal byte[] FileID;
		private byte[] fileKey;

		private bool Revision3
		{
			get { return this.EncryptionLevel == PDFEncryptionLevel.el128bit; }
		}

		private int KeyLength
		{
			get { return this.Revision3 ? 16 : 5; }
		}

		private static byte[] Hash(params byte[][] parts)
		{
			MD5 md5 = new MD5();
			foreach (byte[] part in parts)
			{
				md5.Update(part, part.Length);
			}
			return md5.ComputeHash();
		}

		private static byte[] Crypt(byte[] key, byte[] data)
		{
			byte[] result = new byte[data.Length];
			RC4 rc4 = new RC4();
			rc4.Init(key, key.Length);
			rc4.Crypt(data, result, data.Length);
			return result;
		}

		/// <summary>
		/// The password's bytes, cut or padded to 32 with the standard padding
		/// </summary>
		private static byte[] Padded(string password)
		{
			byte[] bytes = Encoding.GetEncoding(28591).GetBytes(password == null ? "" : password);
			byte[] padded = new byte[32];
			int length = Math.Min(32, bytes.Length);
			Array.Copy(bytes, padded, length);
			Array.Copy(Pad, 0, padded, length, 32 - length);
			return padded;
		}

		private byte[] First(byte[] data, int length)
		{
			byte[] first = new byte[length];
			Array.Copy(data, first, length);
			return first;
		}

		/// <summary>
		/// RC4 with the key, then for revision 3 nineteen more times with the key's bytes XOR 1 to 19
		/// </summary>
		private byte[] CryptRounds(byte[] key, byte[] data)
		{
			data = Crypt(key, data);
			for (int i = 1; this.Revision3 && i <= 19; i++)
			{
				byte[] roundKey = new byte[key.Length];
				for (int j = 0; j < key.Length; j++)
				{
					roundKey[j] = (byte)(key[j] ^ i);
				}
				data = Crypt(roundKey, data);
			}
			return data;
		}

		/// <summary>
		/// Makes the file identifier, the owner value, the file key and the user value
		/// </summary>
		internal void MakeFileKey()
		{
			this.FileID = Hash(BitConverter.GetBytes(DateTime.Now.Ticks), Guid.NewGuid().ToByteArray());

			string owner = string.IsNullOrEmpty(this.OwnerPassword) ? this.UserPassword : this.OwnerPassword;
			byte[] ownerHash = Hash(Padded(owner));
			for (int i = 0; this.Revision3 && i < 50; i++)
			{
				ownerHash = Hash(ownerHash);
			}
			this.OwnerKey = this.CryptRounds(this.First(ownerHash, this.KeyLength), Padded(this.UserPassword));

			byte[] key = Hash(Padded(this.UserPassword), this.OwnerKey, BitConverter.GetBytes(this.Permissions.PDFPermissions32()), this.FileID);
			for (int i = 0; this.Revision3 && i < 50; i++)
			{
				key = Hash(this.First(key, this.KeyLength));
			}
			this.fileKey = this.First(key, this.KeyLength);

			if (this.Revision3)
			{
				this.UserKey = new byte[32];
				this.CryptRounds(this.fileKey, Hash(Pad, this.FileID)).CopyTo(this.UserKey, 0);
			}
			else
			{
				this.UserKey = Crypt(this.fileKey, Pad);
			}
		}

		/// <summary>
		/// RC4 with the key of the object: the file key, the object number (3 bytes) and generation (2 bytes), hashed
		/// </summary>
		internal void EncryptData(byte[] input, byte[] output, int objectNumber, int generationNumber)
		{
			byte[] objectBytes = {(byte)objectNumber, (byte)(objectNumber >> 8), (byte)(objectNumber >> 16),
				(byte)generationNumber, (byte)(generationNumber >> 8)};
			byte[] key = this.First(Hash(this.fileKey, objectBytes), Math.Min(this.KeyLength + 5, 16));
			Crypt(key, input).CopyTo(output, 0);
		}
	}
}
