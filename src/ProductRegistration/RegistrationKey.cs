/*
 * Builds and checks a 25-character registration key made of a five-character serial, a
 * ten-character free part and ten derived characters. ComputeKey pads the product code and serial
 * to 30 bytes each and feeds both into MD5. It then rehashes the result 50 more times and uses it
 * to initialise RC4, which turns the padded free part into keyBytes. UserKey maps the first ten of
 * those bytes onto keyAlphabet and groups the result with dashes. Validate(string) splits a typed
 * key, recomputes it and compares; the parameterless Validate reads the key from a .LIC file
 * beside the assembly, which SaveLicenseFile writes.
 */
using System;
using System.Security.Cryptography ; 
using JalnoTra.DigitalDocumentCreation;

namespace JalnoTra.DigitalDocumentCreation.ProductRegistration
{
	internal sealed class RegistrationKey
	{
		internal static readonly string ProductCode = "RFDDC"; 
		internal static readonly string SecondaryCode = "EMM63"; 

		private readonly char[] keyAlphabet = {'@','1','2','3','5','6','9','0','J','A','M','H','I','G','P','Y','C','E','K','L'};
		private readonly byte[] paddingBytes = {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
										 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
										 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};

		/// <summary>
		/// Filled by ComputeKey; only its first ten bytes reach the key.
		/// </summary>
		private byte[]		keyBytes = new byte[32];
		private byte[]		reservedBytes = new byte[30];
		private byte[]		productBytes = new byte[30];
		private byte[]		serialBytes = new byte[30];

		/// <summary>
		/// Needs serialNumber and randomPart set and ComputeKey already run. A five-character
		/// serial plus ten plus ten gives 25 characters, and dashes inserted at 5, 11, 17 and 23
		/// (each index counts earlier dashes) give five groups of five.
		/// </summary>
		internal string UserKey
		{
			get{
				string s = serialNumber;
				while (s.Length < 5)
				{
					s = "0" + s;
				}
				s += randomPart;
				for (int i=0;i<10;i++)
					s+= keyAlphabet[(keyBytes[i] % ((int)keyAlphabet.GetUpperBound(0)))];
				System.Text.StringBuilder sb = new System.Text.StringBuilder(s);
				for (int i=1;i<5;i++)
				{
					sb.Insert( (i*5+i-1),"-");
				}
 				return sb.ToString();
				
			}
		}
	
		internal string CCKey
		{
			get
			{
				return UserKey;
			}
		}
		#region variables & constants
		public readonly int MaxPasswordStrLength = 30;
		private string serialNumber;
		private string randomPart;
		#endregion variables & constants

		#region private functions
		/// <summary>
		/// Writes at most 30 ASCII bytes and zero-fills the rest up to 30, so dest must hold at
		/// least 30 bytes; for example, a five-character code gives 5 bytes and 25 zeros.
		/// </summary>
		private void FillPadded(string s, byte[] dest)
		{
			int n = s.Length;
			if (n > MaxPasswordStrLength)
				n = MaxPasswordStrLength;
			System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
			enc.GetBytes(s, 0, n, dest, 0);
			System.Array.Copy(paddingBytes, 0, dest, n, MaxPasswordStrLength - n);
		}
		private string RandomString(int length)
		{
            string s = "";
			int c = 0;
			Random random = new Random();
			int iter = random.Next( 10, 999 );
			for (int i=0;i<iter;i++)
			{
				c = random.Next(keyAlphabet.Length-2);
			}

			for (int i=0;i < length;i++)
			{
				s += keyAlphabet[c+1];
				c = random.Next(keyAlphabet.Length - 1);
			}
			return s;

		}
		#endregion private functions
		#region protected & internal functions

		internal void ComputeKey()
		{
			byte [] hash = new byte[32];

			FillPadded(ProductCode.ToUpper(), this.productBytes);
			FillPadded(serialNumber.ToUpper(), this.serialBytes);
			// The free part is the data RC4 transforms, not part of the hash input; it fills 30 of
			// the 32 bytes, and the last two stay zero.
			FillPadded(randomPart.ToUpper(), hash);

			MD5 md5 = new MD5();
			md5.Update(this.productBytes, this.productBytes.Length);
			md5.Update(this.serialBytes, this.serialBytes.Length);
			byte[] tmp = md5.ComputeHash();

			// Each pass hashes the previous digest again, so 51 MD5 rounds produce the RC4 key.
			for (int i=1;i<=50;i++)
			{
				md5 = new MD5();
				md5.Update(tmp, tmp.Length);
				tmp = md5.ComputeHash();
			}

			RC4 arc4 = new RC4();
			arc4.Init(tmp,tmp.Length);
			arc4.Crypt(hash,this.keyBytes, hash.Length);
		}

		internal bool Validate(string userKey)
		{
			// Dashes and spaces are ignored. Fewer than 25 remaining characters is rejected, and
			// any extra characters make the final comparison fail, because UserKey is 25
			// characters long.
			if (userKey.Length == 0)
				return false;

			string sregKey = userKey.Replace ("-","");
			sregKey = sregKey.Replace(" ","");
			if (sregKey.Length < 25)
				return false;

			this.serialNumber = new string(sregKey.ToCharArray(0, 5));
			this.randomPart = new string(sregKey.ToCharArray(5, 10));
			
			this.ComputeKey();
			// Only the upper-cased input is compared, against the recomputed key with its dashes
			// removed.
			return (sregKey.ToUpper() == UserKey.Replace ("-",""));
		}

		#endregion

		public bool Validate()
		{
			
			System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
			string fileName = System.IO.Path.ChangeExtension(asm.Location, ".LIC");
			bool succeeded = false;
			if (System.IO.File.Exists(fileName))
			{
				string userKey = "";
				System.IO.FileStream file = new System.IO.FileStream (fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				
				try
				{
					System.IO.StreamReader reader = new System.IO.StreamReader(file);
					// The buffer is sized from the file's byte length, and CR and LF are stripped
					// afterwards so a trailing line break does not break the match.
					char[] userKeyRead = new char[checked ((int)reader.BaseStream.Length)];
					reader.Read(userKeyRead,0,userKeyRead.Length);
					userKey = new string(userKeyRead);
					userKey = userKey.Replace(CommonConstants.CR,"");
					userKey = userKey.Replace(CommonConstants.LF,"");

				}
				finally
				{
					file.Close();
					file = null;
				} 
				succeeded = Validate(userKey);
			}
			return succeeded;
		}

		/// <summary>
		/// An empty name falls back to the assembly's path with a .LIC extension, the same path the
		/// parameterless Validate reads. Any old file is deleted, and the key is then written as
		/// ASCII with its dashes and no line ending.
		/// </summary>
		internal void SaveLicenseFile(string fileName)
		{
			
			if (fileName.Length == 0)
			{
				System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
				fileName = System.IO.Path.ChangeExtension(asm.Location, ".LIC");
			}

			if (System.IO.File.Exists(fileName))
			{
				System.IO.File.Delete(fileName);
			}
			System.IO.FileStream file = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
			try
			{
				System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
				byte[] b = enc.GetBytes(UserKey);
				file.Write(b,0,b.Length);
			}
			finally
			{
				file.Close();
				file = null;
			}
		}
	}
}
