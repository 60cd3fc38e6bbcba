namespace JalnoTra.DigitalDocumentCreation.ExcelDocument
{
	/// <summary>
	/// BIFF5 record numbers and sizes, and the texts of the Excel writer
	/// </summary>
	internal sealed class C2
	{
		// record numbers
		internal const int E3 = 0x0809;		// BOF
		internal const int H3 = 0x000A;		// EOF
		internal const int k3 = 0x0042;		// CODEPAGE
		internal const int m3 = 0x003D;		// WINDOW1
		internal const int n3 = 0x0031;		// FONT
		internal const int h3 = 0x00E0;		// XF
		internal const int g3 = 0x0293;		// STYLE
		internal const int e3 = 0x0092;		// PALETTE
		internal const int f3 = 0x0085;		// BOUNDSHEET
		internal const int K3 = 0x0200;		// DIMENSIONS
		internal const int l3 = 0x023E;		// WINDOW2
		internal const int j3 = 0x0204;		// LABEL
		internal const int i3 = 0x0203;		// NUMBER
		internal const int p3 = 0x005D;		// OBJ
		internal const int q3 = 0x007F;		// IMDATA
		internal const int t3 = 0x003C;		// CONTINUE

		// record sizes
		internal const int C3 = 8;			// BOF
		internal const int J3 = 0;			// EOF
		internal const int I3 = 0;			// globals after the BOUNDSHEET records
		internal const int S3 = 7;			// BOUNDSHEET without the name
		internal const int L3 = 10;			// DIMENSIONS
		internal const int T3 = 10;			// WINDOW2
		internal const int d3 = 14;			// NUMBER
		internal const int R3 = 8;			// LABEL without the text
		internal const int u3 = 2080;		// largest record data

		/// <summary>
		/// Blank rows between two lines of text, by TextSpacing
		/// </summary>
		internal static readonly double[] o3 = {0, 0, 1, 2, 3, 4, 5};

		internal static readonly string y3 = "The cell position is out of the sheet's range.";

		/// <summary>
		/// The bytes as little-endian 16-bit words
		/// </summary>
		internal static ushort[] A3(byte[] data)
		{
			ushort[] words = new ushort[data.Length / 2];
			for (int i = 0; i < words.Length; i++)
			{
				words[i] = (ushort)(data[2 * i] | (data[2 * i + 1] << 8));
			}
			return words;
		}
	}
}
