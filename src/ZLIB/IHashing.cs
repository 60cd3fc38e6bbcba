namespace JalnoTra.DigitalDocumentCreation.ZLIB
{
	/// <summary>
	/// Interface for generating hashes (Adler32, CRC32, etc.) for a data stream
	/// </summary>
	internal interface IHashing
	{
		/// <summary>
		/// Return the current value of the hash
		/// </summary>
		long Value{ get; }
		/// <summary>
		/// Reset the hashing value to the initial state
		/// </summary>
		void Reset();
		/// <summary>
		/// Accumulate a hash code
		/// </summary>
		/// <param name="bval">A byte value to accumulate</param>
		void Update(int bval);
		/// <summary>
		/// Accumulate a hash code
		/// </summary>
		/// <param name="buffer">Byte values to accumulate</param>
		void Update(byte[] buffer);
		/// <summary>
		/// Accumulate a hash code
		/// </summary>
		/// <param name="buf">Buffer containing bytes to add</param>
		/// <param name="off">Offset to begin processing in the buffer</param>
		/// <param name="len">Number of bytes to process</param>
		void Update(byte[] buf, int off, int len);
	}
}
