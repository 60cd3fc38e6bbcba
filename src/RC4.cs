/*
 * Implements the RC4 stream cipher: Init builds a 256-byte permutation from a key, and Crypt XORs
 * data with a keystream drawn from that permutation, so the same call both encrypts and decrypts.
 */
namespace JalnoTra.DigitalDocumentCreation
{
	internal sealed class RC4
	{
		private byte[] _state;

		public RC4() 
		{
			this._state = new byte[256];
		}

		// Initializes the RC4 Key
		public void Init(byte[] newKey, int length)
		{						
			int keyLen = length;

			// Returning here avoids i % keyLen dividing by zero below, leaving _state as it was.
			if(keyLen == 0)
				return;

			byte[] key = new byte[256];
			int i;
			for (i = 0; i <= 255; i++)
			{
				this._state[i] = (byte)i;
				// Shorter keys repeat cyclically across all 256 slots.
				key[i] = newKey[i % keyLen];
			}

			int indx2 = 0;
			{
				byte tmp;
				for (int indx1 = 0; indx1 <= 255; indx1++)
				{
					indx2 = ((indx2 + _state[indx1]) + key[indx1]) & 255;
					tmp = this._state[indx1];
					this._state[indx1] = this._state[indx2];
					this._state[indx2] = tmp;
				}			
			}
		}

		// encrypts/decrypts data using RC4 specified key.
		public void Crypt(byte[] inputData, byte[] outputData, int dataLength)
		{		
			var x = 0;
			var y = 0;
			{
				byte tmp;
				for (int i = 0; i < dataLength; i++)
				{
					x = (x + 1) & 255;
					y = (y + _state[x]) & 255;
					tmp = this._state[x];
					this._state[x] = this._state[y];
					this._state[y] = tmp;
					tmp = (byte)((this._state[x] + this._state[y]) & 255);
					outputData[i] = (byte)(inputData[i] ^ this._state[tmp]);
				}
			}
		}
	}
}
