namespace JalnoTra.DigitalDocumentCreation.ExcelDocument
{
	/// <summary>
	/// BIFF5 record numbers and sizes, and the texts of the Excel writer
	/// </summary>
	internal sealed class BIFFConstants
	{
		// record numbers
		internal const int BOF = 0x0809;
		internal const int EOF = 0x000A;
		internal const int CODEPAGE = 0x0042;
		internal const int WINDOW1 = 0x003D;
		internal const int FONT = 0x0031;
		internal const int XF = 0x00E0;
		internal const int STYLE = 0x0293;
		internal const int PALETTE = 0x0092;
		internal const int BOUNDSHEET = 0x0085;
		internal const int DIMENSIONS = 0x0200;
		internal const int WINDOW2 = 0x023E;
		internal const int LABEL = 0x0204;
		internal const int NUMBER = 0x0203;
		internal const int OBJ = 0x005D;
		internal const int IMDATA = 0x007F;
		internal const int CONTINUE = 0x003C;

		// record sizes
		internal const int BOF_SIZE = 8;
		internal const int EOF_SIZE = 0;
		internal const int GLOBALS_END_SIZE = 0;			// globals after the BOUNDSHEET records
		internal const int BOUNDSHEET_SIZE = 7;			// BOUNDSHEET without the name
		internal const int DIMENSIONS_SIZE = 10;
		internal const int WINDOW2_SIZE = 10;
		internal const int NUMBER_SIZE = 14;
		internal const int LABEL_SIZE = 8;			// LABEL without the text
		/// <summary>
		/// Data longer than this is split into a first record and CONTINUE records.
		/// </summary>
		internal const int MAX_RECORD_SIZE = 2080;		// largest record data

		/// <summary>
		/// Blank rows between two lines of text, by TextSpacing
		/// </summary>
		internal static readonly double[] SpacingRows = {0, 0, 1, 2, 3, 4, 5};

		internal static readonly string CellOutOfRange = "The cell position is out of the sheet's range.";

		/// <summary>
		/// The bytes as little-endian 16-bit words
		/// </summary>
		internal static ushort[] ToWords(byte[] data)
		{
			// Two bytes make a word, the low byte first: {0x34, 0x12} gives 0x1234; an odd last
			// byte is dropped.
			ushort[] words = new ushort[data.Length / 2];
			for (int i = 0; i < words.Length; i++)
			{
				words[i] = (ushort)(data[2 * i] | (data[2 * i + 1] << 8));
			}
			return words;
		}
	}
}
