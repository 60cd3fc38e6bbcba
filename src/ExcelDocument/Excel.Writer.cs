using System;
using System.IO;

namespace JalnoTra.DigitalDocumentCreation.ExcelDocument
{
	public sealed partial class Excel
	{
		/// <summary>
		/// Writes the workbook records between CODEPAGE and the fonts
		/// </summary>
		private void C4()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Copies the source stream from its position into the destination
		/// </summary>
		private void G1(Stream source, Stream destination)
		{
			byte[] buffer = new byte[4096];
			int count;
			while ((count = source.Read(buffer, 0, buffer.Length)) > 0)
			{
				destination.Write(buffer, 0, count);
			}
		}

		/// <summary>
		/// Writes the text's bytes, one a character
		/// </summary>
		private void H1(Stream stream, string text)
		{
			byte[] bytes = this.encoding.GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
		}
	}
}
