/*
 * Computes MD5 digests incrementally: Update buffers partial 64-byte blocks, passes each full
 * block to TransformBlock and keeps a 64-bit bit count in _count. ComputeHash pads the data,
 * appends that count, encodes the four state words as 16 bytes and then calls Init, so one
 * instance can hash message after message. Hashing two messages must not interleave, since both
 * would share _buffer, _count and _state.
 */
using System;

namespace JalnoTra.DigitalDocumentCreation
{
	// MD5 hashing algorithm
	internal sealed class MD5 
	{
		/// <summary>
		/// Source of padding bytes for ComputeHash; its 64 bytes cover the largest request, 64
		/// bytes, made when 56 bytes are buffered.
		/// </summary>
		internal readonly byte[] PADDING = 
		{
			0x80, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00
		};
		/// <summary>
		/// Rotation amounts: each round uses its own group of four, cycling through them step by
		/// step.
		/// </summary>
		byte[] S = {7, 12, 17, 22, 5, 9, 14, 20, 4, 11, 16, 23, 6, 10, 15, 21};
		/// <summary>
		/// Additive constants, one per step; TransformBlock uses T[0] through T[63] in order.
		/// </summary>
		uint[] T = {0xd76aa478, 0xe8c7b756, 0x242070db, 0xc1bdceee, 0xf57c0faf, 0x4787c62a, 
				0xa8304613, 0xfd469501, 0x698098d8, 0x8b44f7af, 0xffff5bb1, 0x895cd7be, 
				0x6b901122, 0xfd987193, 0xa679438e, 0x49b40821, 0xf61e2562, 0xc040b340, 
				0x265e5a51, 0xe9b6c7aa, 0xd62f105d,  0x2441453, 0xd8a1e681, 0xe7d3fbc8, 
				0x21e1cde6, 0xc33707d6, 0xf4d50d87, 0x455a14ed, 0xa9e3e905, 0xfcefa3f8, 
				0x676f02d9, 0x8d2a4c8a, 0xfffa3942, 0x8771f681, 0x6d9d6122, 0xfde5380c, 
				0xa4beea44, 0x4bdecfa9, 0xf6bb4b60, 0xbebfbc70, 0x289b7ec6, 0xeaa127fa, 
				0xd4ef3085,  0x4881d05,  0xd9d4d039, 0xe6db99e5, 0x1fa27cf8, 0xc4ac5665, 
				0xf4292244, 0x432aff97, 0xab9423a7, 0xfc93a039, 0x655b59c3, 0x8f0ccc92, 
				0xffeff47d, 0x85845dd1, 0x6fa87e4f, 0xfe2ce6e0, 0xa3014314, 0x4e0811a1, 
				0xf7537e82, 0xbd3af235, 0x2ad7d2bb, 0xeb86d391 };

		/// <summary>
		/// Holds the bytes of a not yet complete 64-byte block between Update calls.
		/// </summary>
		private byte[] _buffer;
		/// <summary>
		/// Total input length in bits as a 64-bit number, _count[0] the low word and _count[1] the
		/// high word; (_count[0] &gt;&gt; 3) &amp; 63 gives the buffered byte count.
		/// </summary>
		private uint[] _count;
		/// <summary>
		/// Chaining words that each block's result is added into and that ComputeHash writes out as
		/// the digest.
		/// </summary>
		private uint[] _state;
	

		public MD5()
		{
			this._state = new uint[4];
			this._count = new uint[2];
			this._buffer = new byte[64];
			this.Init();
		}
		
		/// <summary>
		/// Packs bytes from index into little-endian words; length counts bytes, so 64 bytes fill
		/// 16 words, e.g. bytes 01 02 03 04 become 0x04030201.
		/// </summary>
		private void Transform(byte[] source, int index, uint[] dest, int length)
		{
			uint a = 0;
			int k = 0;
			for (int i = 1; i <= length/4; i++)
			{
				a = source[index++];
				a |= ((uint)source[index++])<<8;
				a |= ((uint)source[index++])<<16;
				a |= ((uint)source[index++])<<24;
				dest[k++] = a;
			}
		}
		
		/// <summary>
		/// Reverse of Transform, but length counts words: each word becomes four bytes, least
		/// significant first, so 4 words give 16 bytes.
		/// </summary>
		private void Encode(uint[] source, byte[] dest, int length)
		{
			int k = 0;
			int j = 0;
			uint a=0;
			for (int i=1; i<=length; i++)
			{
				a = source[j++];
				dest[k++] = (byte)(a & 0xff);
				dest[k++] = (byte)((a >> 8) & 0xff);
				dest[k++] = (byte)((a >> 16) & 0xff);
				dest[k++] = (byte)((a >> 24) & 0xff);
			}
		}
		
		
		private uint F(uint x, uint y, uint z) 
		{
			return (x & y) | (~x & z);
		}

		private uint G(uint x, uint y, uint z)
		{
			return (x & z) | (y & ~z);
		}

		private uint H(uint x, uint y, uint z)
		{
			return x ^ y ^ z;
		}

		private uint I(uint x, uint y, uint z)
		{
			return y ^ (x | ~z);
		}

		private uint RotateLeft(uint x, byte n)
		{
			return (x << n) | (x >> (32-n));
		}

		/// <summary>
		/// One step: adds the round function, message word and constant to a, rotates left by s,
		/// then adds b; GG, HH and II do the same, and all rely on uint sums wrapping modulo 2^32.
		/// </summary>
		private uint FF(uint a, uint b, uint c, uint d, uint x, byte s, uint ac) 
		{
			a = (uint)(a + F(b, c, d) + x + ac);
			a = (uint)RotateLeft(a, s);
			a += b;
			return a;
		}

		private uint GG(uint a, uint b, uint c, uint d, uint x, byte s, uint ac) 
		{
			a = (uint)(a + G(b, c, d) + x + ac);
			a = (uint)RotateLeft(a, s);
			a += b;
			return a;
		}

		private uint HH(uint a, uint b, uint c, uint d, uint x, byte s, uint ac) 
		{
			a = (uint)(a + H(b, c, d) + x + ac);
			a = (uint)RotateLeft(a, s);
			a += b;
			return a;
		}
		
		private uint II(uint a, uint b, uint c, uint d, uint x, byte s, uint ac) 
		{
			a = (uint)(a + I(b, c, d) + x + ac);
			a = (uint)RotateLeft(a, s);
			a += b;
			return a;
		}

		// transforms 512-bit block
		private void TransformBlock(byte[] bytes, int index) 
		{
			// Reads 16 words, so index must leave 64 readable bytes in the array.
			uint [] x = new uint[16];
			this.Transform(bytes, index, x, 64);

			uint a = this._state[0];
			uint b = this._state[1];
			uint c = this._state[2];
			uint d = this._state[3];

			/* Round 1 */
			a = FF (a, b, c, d, x[ 0], S[ 0], T[0]); // 1 
			// The a, d, c, b order matters because each step uses the values earlier steps
			// produced; round 1 reads x[0] to x[15] in order, round 2 starts at x[1] stepping by 5
			// modulo 16, round 3 at x[5] by 3, round 4 at x[0] by 7.
			d = FF (d, a, b, c, x[ 1], S[ 1], T[1]); // 2 
			c = FF (c, d, a, b, x[ 2], S[ 2], T[2]); // 3 
			b = FF (b, c, d, a, x[ 3], S[ 3], T[3]); // 4 
			a = FF (a, b, c, d, x[ 4], S[ 0], T[4]); // 5 
			d = FF (d, a, b, c, x[ 5], S[ 1], T[5]); // 6 
			c = FF (c, d, a, b, x[ 6], S[ 2], T[6]); // 7 
			b = FF (b, c, d, a, x[ 7], S[ 3], T[7]); // 8 
			a = FF (a, b, c, d, x[ 8], S[ 0], T[8]); // 9 
			d = FF (d, a, b, c, x[ 9], S[ 1], T[9]); // 10 
			c = FF (c, d, a, b, x[10], S[ 2], T[10]); // 11 
			b = FF (b, c, d, a, x[11], S[ 3], T[11]); // 12 
			a = FF (a, b, c, d, x[12], S[ 0], T[12]); // 13 
			d = FF (d, a, b, c, x[13], S[ 1], T[13]); // 14 
			c = FF (c, d, a, b, x[14], S[ 2], T[14]); // 15 
			b = FF (b, c, d, a, x[15], S[ 3], T[15]); // 16 

			/* Round 2 */
			a = GG (a, b, c, d, x[ 1], S[ 4], T[16]); // 17 
			d = GG (d, a, b, c, x[ 6], S[ 5], T[17]); // 18 
			c = GG (c, d, a, b, x[11], S[ 6], T[18]); // 19 
			b = GG (b, c, d, a, x[ 0], S[ 7], T[19]); // 20 
			a = GG (a, b, c, d, x[ 5], S[ 4], T[20]); // 21 
			d = GG (d, a, b, c, x[10], S[ 5], T[21]); // 22
			c = GG (c, d, a, b, x[15], S[ 6], T[22]); // 23 
			b = GG (b, c, d, a, x[ 4], S[ 7], T[23]); // 24 
			a = GG (a, b, c, d, x[ 9], S[ 4], T[24]); // 25 
			d = GG (d, a, b, c, x[14], S[ 5], T[25]); // 26 
			c = GG (c, d, a, b, x[ 3], S[ 6], T[26]); // 27 
			b = GG (b, c, d, a, x[ 8], S[ 7], T[27]); // 28 
			a = GG (a, b, c, d, x[13], S[ 4], T[28]); // 29 
			d = GG (d, a, b, c, x[ 2], S[ 5], T[29]); // 30 
			c = GG (c, d, a, b, x[ 7], S[ 6], T[30]); // 31 
			b = GG (b, c, d, a, x[12], S[ 7], T[31]); // 32 

			/* Round 3 */
			a = HH (a, b, c, d, x[ 5], S[ 8], T[32]); // 33 
			d = HH (d, a, b, c, x[ 8], S[ 9], T[33]); // 34 
			c = HH (c, d, a, b, x[11], S[10], T[34]); // 35 
			b = HH (b, c, d, a, x[14], S[11], T[35]); // 36 
			a = HH (a, b, c, d, x[ 1], S[ 8], T[36]); // 37 
			d = HH (d, a, b, c, x[ 4], S[ 9], T[37]); // 38 
			c = HH (c, d, a, b, x[ 7], S[10], T[38]); // 39 
			b = HH (b, c, d, a, x[10], S[11], T[39]); // 40 
			a = HH (a, b, c, d, x[13], S[ 8], T[40]); // 41 
			d = HH (d, a, b, c, x[ 0], S[ 9], T[41]); // 42 
			c = HH (c, d, a, b, x[ 3], S[10], T[42]); // 43 
			b = HH (b, c, d, a, x[ 6], S[11], T[43]); // 44 
			a = HH (a, b, c, d, x[ 9], S[ 8], T[44]); // 45 
			d = HH (d, a, b, c, x[12], S[ 9], T[45]); // 46 
			c = HH (c, d, a, b, x[15], S[10], T[46]); // 47 
			b = HH (b, c, d, a, x[ 2], S[11], T[47]); // 48 

			/* Round 4 */
			a = II (a, b, c, d, x[ 0], S[12], T[48]); // 49 
			d = II (d, a, b, c, x[ 7], S[13], T[49]); // 50 
			c = II (c, d, a, b, x[14], S[14], T[50]); // 51 
			b = II (b, c, d, a, x[ 5], S[15], T[51]); // 52 
			a = II (a, b, c, d, x[12], S[12], T[52]); // 53 
			d = II (d, a, b, c, x[ 3], S[13], T[53]); // 54 
			c = II (c, d, a, b, x[10], S[14], T[54]); // 55 
			b = II (b, c, d, a, x[ 1], S[15], T[55]); // 56 
			a = II (a, b, c, d, x[ 8], S[12], T[56]); // 57 
			d = II (d, a, b, c, x[15], S[13], T[57]); // 58 
			c = II (c, d, a, b, x[ 6], S[14], T[58]); // 59 
			b = II (b, c, d, a, x[13], S[15], T[59]); // 60 
			a = II (a, b, c, d, x[ 4], S[12], T[60]); // 61 
			d = II (d, a, b, c, x[11], S[13], T[61]); // 62 
			c = II (c, d, a, b, x[ 2], S[14], T[62]); // 63 
			b = II (b, c, d, a, x[ 9], S[15], T[63]); // 64 

			// Adding into the previous state, rather than replacing it, chains every block into
			// the final digest.
			this._state[0] += a;
			this._state[1] += b;
			this._state[2] += c;
			this._state[3] += d;
		}

		/// <summary>
		/// Resets to fixed starting words with a zero count and a cleared buffer, discarding any
		/// partial input.
		/// </summary>
		public void Init() 
		{
			this._state[0] = 0x67452301;
			this._state[1] = 0xefcdab89;
			this._state[2] = 0x98badcfe;
			this._state[3] = 0x10325476;

			this._count[0] = 0;
			this._count[1] = 0;

			Array.Clear(this._buffer, 0, this._buffer.Length);
		}

	
		// input block may not be complete
		public void Update(byte[] input, int length) 
		{			
			//Compute number of bytes mod 64
			int index = (int)(this._count[0] >> 3) & 0x3F;

			// update number of bits
			this._count[0] += (uint)(length << 3);
			// Carry into the high word: if the low word wrapped, its new value is smaller than the
			// amount just added.
			if (this._count[0] < (length<<3))
				this._count[1] += 1;

			// Adds the bits of length << 3 that do not fit in 32 bits.
			this._count[1] += (uint)(length >> 29);

			int partLen = 64-index;

			//Transform as many times as possible.
			int i = 0;
			// Example: with 36 bytes buffered and length 30, partLen is 28, so 28 bytes complete
			// and transform the buffer, no full block follows, and the last 2 bytes go to
			// buffer[0]; with length 20 the buffer just grows to 56 bytes.
			if (length >= partLen) 
			{
				Array.Copy(input, 0, this._buffer, index, partLen);
				this.TransformBlock(this._buffer, 0);

				// Hashes whole 64-byte blocks straight from input while one fits from i.
				for (i = partLen; i + 63 < length; i += 64)
					this.TransformBlock(input, i);

				index = 0;
			}
			else
				i = 0;
			//Buffer remaining input 
			Array.Copy(input, i, this._buffer, index, length-i);
		}


		public byte[] ComputeHash() 
		{
			// The bit count is encoded before padding, because the Update calls below increase
			// _count.
			byte[] bits = new byte[8];

			// store number of bits
			this.Encode(this._count, bits, 2);

			// pad out to 56 mod 64.
			int index = (int)((this._count[0] >> 3) & 0x3f);
			// Brings the buffered length to 56 mod 64, leaving room for 8 length bytes: index 36
			// pads 20 bytes, index 60 pads 60, reaching 120, a full block plus 56.
			int paddingLength = (index < 56) ? (56 - index) : (120 - index);
			this.Update(PADDING, paddingLength);

			// append length (before padding)
			this.Update(bits, 8);

			// store state in digest
			byte[] result = new byte[16];
			this.Encode(this._state, result, 4);

			// Must follow the encoding above, since Init overwrites _state; a later call with no
			// new input hashes the empty message.
			this.Init();

			return result;
		}

	}
}
