using System;

namespace JalnoTra.DigitalDocumentCreation.ZLIB
{
	/// <summary>
	/// Deflates data in the zlib format
	/// </summary>
	internal sealed class F8
	{
		internal const int BEST_COMPRESSION = 9;
		internal const int DEFAULT_COMPRESSION = -1;
		internal const int BEST_SPEED = 1;

		internal static byte[] Deflate(byte[] data, int level)
		{
			throw new NotImplementedException();
		}
	}
}
