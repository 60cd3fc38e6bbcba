/*
 * Produces zlib-framed deflate output: a two-byte header chosen by level, the raw stream from
 * DeflateStream, then the Adler-32 of the uncompressed input, which Adler32 sums byte by byte.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace JalnoTra.DigitalDocumentCreation.ZLIB
{
	/// <summary>
	/// Deflates data in the zlib format (/FlateDecode): a header, the framework's deflate data and the Adler-32 sum
	/// </summary>
	internal sealed class Deflater
	{
		internal const int BEST_COMPRESSION = 9;
		internal const int DEFAULT_COMPRESSION = -1;
		internal const int BEST_SPEED = 1;

		internal static byte[] Deflate(byte[] data, int level)
		{
			MemoryStream output = new MemoryStream();
			output.WriteByte(0x78);
			// The second byte makes 0x78*256 plus that byte a multiple of 31, which zlib readers
			// check: 0x7801 is 31*991. Any level other than fastest or best gets the default byte.
			output.WriteByte(level == BEST_SPEED ? (byte)0x01 : (level == BEST_COMPRESSION ? (byte)0xDA : (byte)0x9C));
			// leaveOpen keeps output usable after disposal, and disposal flushes the last block
			// before the checksum follows.
			using (DeflateStream deflater = new DeflateStream(output, level == BEST_SPEED ? CompressionLevel.Fastest : CompressionLevel.Optimal, true))
			{
				deflater.Write(data, 0, data.Length);
			}
			IHashing adler = new Adler32();
			adler.Update(data);
			uint sum = (uint)adler.Value;
			// zlib stores the sum high byte first.
			output.WriteByte((byte)(sum >> 24));
			output.WriteByte((byte)(sum >> 16));
			output.WriteByte((byte)(sum >> 8));
			output.WriteByte((byte)sum);
			return output.ToArray();
		}
	}

	/// <summary>
	/// The Adler-32 sum of zlib
	/// </summary>
	internal sealed class Adler32 : IHashing
	{
		private uint a = 1;
		private uint b = 0;

		public long Value
		{
			get { return (b << 16) | a; }
		}

		public void Reset()
		{
			a = 1;
			b = 0;
		}

		public void Update(int bval)
		{
			// 65521 is the largest prime below 65536; reducing on every byte keeps both sums
			// within 16 bits.
			a = (a + (uint)(bval & 0xFF)) % 65521;
			b = (b + a) % 65521;
		}

		public void Update(byte[] buffer)
		{
			Update(buffer, 0, buffer.Length);
		}

		public void Update(byte[] buf, int off, int len)
		{
			for (int i = off; i < off + len; i++)
			{
				Update(buf[i]);
			}
		}
	}
}
