using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace JalnoTra.DigitalDocumentCreation.ExcelDocument
{
	/// <summary>
	/// Writes the drawing objects of a sheet (BIFF5 OBJ records): lines and pictures
	/// </summary>
	internal sealed class DrawingWriter
	{
		/// <summary>
		/// Raised before each object, so the first id is 1 and ids are unique within one writer.
		/// </summary>
		private int objectId;

		/// <summary>
		/// A line object from the top left to the bottom right cell position; direction is the
		/// quadrant of its start (0 top left, 1 top right, 2 bottom right, 3 bottom left)
		/// </summary>
		internal void WriteLine(ref MemoryStream pageStream, Pen pen, int colorIndex, double colLeft, double rowTop, double colRight, double rowBottom, byte direction)
		{
			byte lineStyle = 0;
			// Solid, custom and any other dash style write style 0.
			switch (pen.DashStyle)
			{
				case DashStyle.Dash: lineStyle = 1; break;
				case DashStyle.Dot: lineStyle = 2; break;
				case DashStyle.DashDot: lineStyle = 3; break;
				case DashStyle.DashDotDot: lineStyle = 4; break;
			}
			// Pen widths up to 1.5 give weight 0, up to 2.5 weight 1, up to 4 weight 2, wider
			// weight 3: a 2-pixel pen gives 1, a 3-pixel pen 2.
			byte lineWeight = (byte)(pen.Width < 1.5f ? 0 : (pen.Width < 2.5f ? 1 : (pen.Width < 4f ? 2 : 3)));
			// 42 bytes of record data: 34 written by WriteObject and 8 line bytes below.
			BinaryWriter writer = this.WriteObject(pageStream, 1, 42, colLeft, rowTop, colRight, rowBottom);
			writer.Write((byte)colorIndex);
			writer.Write(lineStyle);
			writer.Write(lineWeight);
			writer.Write((byte)0);		// fAuto
			writer.Write((ushort)0);	// no arrows
			writer.Write(direction);
			writer.Write((byte)0);
		}

		/// <summary>
		/// A picture object with the image as a 24-bit bitmap (IMDATA, and CONTINUE past the record limit);
		/// metafiles are drawn into the bitmap
		/// </summary>
		internal void WritePicture(Image image, ref MemoryStream pageStream, ExcelImageFormat format, double colLeft, double rowTop, double widthInColumns, double heightInRows, bool isGroupedShape)
		{
			// An empty image writes no OBJ record at all.
			if (image.Width < 1 || image.Height < 1)
			{
				return;
			}
			byte[] bitmap = BitmapData(image);
			// 60 bytes of record data: 34 common bytes and the 26 picture bytes below.
			BinaryWriter writer = this.WriteObject(pageStream, 8, 60, colLeft, rowTop, colLeft + widthInColumns, rowTop + heightInRows);
			writer.Write((byte)9);		// background colour
			writer.Write((byte)9);		// foreground colour
			writer.Write((byte)0);		// no fill
			writer.Write((byte)0);
			writer.Write((byte)8);		// border colour
			writer.Write((byte)0xFF);	// no border
			writer.Write((byte)1);
			writer.Write((byte)0);
			writer.Write((ushort)0);	// frame style
			writer.Write((uint)9);		// bitmap
			writer.Write((ushort)0);
			writer.Write((ushort)0);	// no picture formula
			writer.Write((ushort)0);
			writer.Write((ushort)1);
			writer.Write((uint)0);

			// An 8-byte header comes before the bitmap: two words, then the bitmap length.
			byte[] data = new byte[8 + bitmap.Length];
			BitConverter.GetBytes((ushort)9).CopyTo(data, 0);
			BitConverter.GetBytes((ushort)1).CopyTo(data, 2);
			BitConverter.GetBytes(bitmap.Length).CopyTo(data, 4);
			bitmap.CopyTo(data, 8);
			int record = BIFFConstants.IMDATA;
			// A 5000-byte payload is written as IMDATA of 2080, CONTINUE of 2080 and CONTINUE of
			// 840.
			for (int offset = 0; offset < data.Length; offset += BIFFConstants.MAX_RECORD_SIZE)
			{
				int length = Math.Min(BIFFConstants.MAX_RECORD_SIZE, data.Length - offset);
				writer.Write((ushort)record);
				writer.Write((ushort)length);
				writer.Write(data, offset, length);
				record = BIFFConstants.CONTINUE;
			}
			writer.Flush();
		}

		/// <summary>
		/// Writes the header and the common part of an OBJ record, anchored on fractional cell positions
		/// </summary>
		private BinaryWriter WriteObject(Stream stream, ushort objectType, int length, double colLeft, double rowTop, double colRight, double rowBottom)
		{
			BinaryWriter writer = new BinaryWriter(stream);
			writer.Write((ushort)BIFFConstants.OBJ);
			writer.Write((ushort)length);
			writer.Write((uint)0);		// cObj
			writer.Write(objectType);
			writer.Write((ushort)(++this.objectId));
			writer.Write((ushort)0x0614);	// moves, locked, visible, printed
			// Columns are split into 1024 parts and rows into 256: column 2.5 is written as 2 and
			// 512.
			WriteAnchor(writer, colLeft, 1024);
			WriteAnchor(writer, rowTop, 256);
			WriteAnchor(writer, colRight, 1024);
			WriteAnchor(writer, rowBottom, 256);
			writer.Write((ushort)0);	// no macro
			writer.Write(new byte[6]);
			return writer;
		}

		private static void WriteAnchor(BinaryWriter writer, double position, int parts)
		{
			// Negative positions are clamped to 0; the part is capped at parts - 1 so it stays in
			// the cell.
			position = Math.Max(0, position);
			writer.Write((ushort)Math.Floor(position));
			writer.Write((ushort)Math.Min(parts - 1, (position - Math.Floor(position)) * parts));
		}

		/// <summary>
		/// BITMAPCOREHEADER and 24-bit rows, bottom up, on white
		/// </summary>
		private static byte[] BitmapData(Image image)
		{
			int width = image.Width, height = image.Height;
			// Rows are padded to a multiple of 4 bytes: 5 pixels take 15 bytes, stored in 16.
			int stride = (width * 3 + 3) & ~3;
			byte[] data = new byte[12 + stride * height];
			BitConverter.GetBytes(12).CopyTo(data, 0);
			// Width and height are 16-bit fields in this header.
			BitConverter.GetBytes((ushort)width).CopyTo(data, 4);
			BitConverter.GetBytes((ushort)height).CopyTo(data, 6);
			BitConverter.GetBytes((ushort)1).CopyTo(data, 8);
			BitConverter.GetBytes((ushort)24).CopyTo(data, 10);
			using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
			{
				using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
				{
					// Cleared to white because the 24-bit bitmap has no alpha, so transparent
					// parts come out white.
					graphics.Clear(Color.White);
					graphics.DrawImage(image, 0, 0, width, height);
				}
				BitmapData pixels = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
				for (int y = 0; y < height; y++)
				{
					// Rows are stored bottom up, row y at height - 1 - y; only width * 3 bytes are
					// copied, leaving the padding bytes zero.
					System.Runtime.InteropServices.Marshal.Copy(new IntPtr(pixels.Scan0.ToInt64() + (long)y * pixels.Stride),
						data, 12 + (height - 1 - y) * stride, width * 3);
				}
				bitmap.UnlockBits(pixels);
			}
			return data;
		}
	}
}
