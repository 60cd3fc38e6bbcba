/*
 * Gives each strategy an explicit integer value from 0 to 2.
 */
namespace JalnoTra.DigitalDocumentCreation.ZLIB
{
	// deflate compression strategies

	internal enum CompressionStrategy
	{
		Default = 0,
		Filtered = 1,
		HuffmanOnly = 2
	}
}
