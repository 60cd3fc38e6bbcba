using System;
using System.IO;

namespace JalnoTra.DigitalDocumentCreation.ExcelDocument
{
	public sealed partial class Excel
	{
		/// <summary>
		/// Writes the workbook records between CODEPAGE and the fonts
		/// </summary>
		private void WriteWorkbookWindow()
		{
			// WINDOW1: position and size of the window, tabs shown, first sheet active
			ushort[] window = {0, 0, 0x3A98, 0x2328, 0x38, 0, 0, 1, 0x258};
			// Nine 16-bit values make the 18 bytes given as the record length; adding a value
			// means raising both 18s.
			this.WriteRecordHeader(BIFFConstants.WINDOW1, 18, window, 18, this.outputStream);
		}

		/// <summary>
		/// Copies the source stream from its position into the destination
		/// </summary>
		private void CopyStream(Stream source, Stream destination)
		{
			byte[] buffer = new byte[4096];
			int count;
			// Read returns 0 only at the end of the stream. A short read is written as just its
			// count bytes, so partial buffers are never padded.
			while ((count = source.Read(buffer, 0, buffer.Length)) > 0)
			{
				destination.Write(buffer, 0, count);
			}
		}

		/// <summary>
		/// Writes the text's bytes, one a character
		/// </summary>
		private void WriteText(Stream stream, string text)
		{
			// The bytes follow this.encoding, so any character that encoding cannot represent is
			// replaced by its fallback.
			byte[] bytes = this.encoding.GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
		}
	}
}
