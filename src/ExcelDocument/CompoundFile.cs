using System;
using System.IO;
using System.Text;

namespace JalnoTra.DigitalDocumentCreation.ExcelDocument
{
	/// <summary>
	/// Wraps the BIFF stream in an OLE2 compound file with one "Book" stream: 512-byte sectors,
	/// [FAT][DIFAT][directory][Book]; a Book under 4096 bytes is padded so it needs no mini stream
	/// </summary>
	internal sealed class CompoundFile
	{
		private const int SectorSize = 512;
		private const int ENDOFCHAIN = -2;
		private const int FREESECT = -1;
		private const int FATSECT = -3;
		private const int DIFSECT = -4;

		/// <summary>
		/// The BIFF stream
		/// </summary>
		internal Stream Book = new MemoryStream();

		/// <summary>
		/// Where the compound file is written; left open
		/// </summary>
		internal Stream Output;

		internal void Write()
		{
			byte[] book = ((MemoryStream)this.Book).ToArray();
			// 4096 is the mini stream cutoff written into the header; a Book at least that long
			// goes into normal sectors, so no mini stream or mini FAT is needed.
			int bookLength = Math.Max(book.Length, 4096);
			int dataSectors = (bookLength + SectorSize - 1) / SectorSize;
			int fatSectors = 0, difatSectors = 0;
			while (true)
			{
				// The FAT must cover its own sectors, the DIFAT, the directory and the data, 128
				// entries a sector; as more FAT can need more sectors, this repeats until stable.
				// A 4096-byte Book has 8 data sectors and needs 1 FAT sector, so the directory is
				// sector 1 and the data starts at 2.
				int needed = (fatSectors + difatSectors + 1 + dataSectors + 127) / 128;
				// The header holds 109 FAT sector numbers; each DIFAT sector holds 127 more and
				// the number of the next DIFAT sector.
				int difat = needed > 109 ? (needed - 109 + 126) / 127 : 0;
				if (needed == fatSectors && difat == difatSectors) break;
				fatSectors = needed;
				difatSectors = difat;
			}
			int directorySector = fatSectors + difatSectors;
			int firstDataSector = directorySector + 1;

			BinaryWriter writer = new BinaryWriter(this.Output);
			// header
			writer.Write(new byte[] {0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1});
			writer.Write(new byte[16]);
			writer.Write((ushort)0x003E);
			writer.Write((ushort)3);
			writer.Write((ushort)0xFFFE);
			// A sector shift of 9 gives 2^9 = 512 bytes, matching SectorSize.
			writer.Write((ushort)9);
			writer.Write((ushort)6);
			writer.Write(new byte[6]);
			writer.Write(0);
			writer.Write(fatSectors);
			writer.Write(directorySector);
			writer.Write(0);
			writer.Write(4096);
			writer.Write(ENDOFCHAIN);
			writer.Write(0);
			// The first DIFAT sector directly follows the FAT sectors.
			writer.Write(difatSectors > 0 ? fatSectors : ENDOFCHAIN);
			writer.Write(difatSectors);
			for (int i = 0; i < 109; i++)
			{
				writer.Write(i < fatSectors ? i : FREESECT);
			}

			// FAT
			int entries = fatSectors * 128;
			for (int i = 0; i < entries; i++)
			{
				int next = FREESECT;
				if (i < fatSectors) next = FATSECT;
				else if (i < directorySector) next = DIFSECT;
				else if (i == directorySector) next = ENDOFCHAIN;
				else if (i < firstDataSector + dataSectors) next = i == firstDataSector + dataSectors - 1 ? ENDOFCHAIN : i + 1;
				writer.Write(next);
			}

			// DIFAT: the FAT sectors past the 109 of the header, 127 a sector and the next sector last
			for (int s = 0; s < difatSectors; s++)
			{
				for (int i = 0; i < 127; i++)
				{
					int fat = 109 + s * 127 + i;
					writer.Write(fat < fatSectors ? fat : FREESECT);
				}
				// The last word of a DIFAT sector links to the next one, or ends the chain.
				writer.Write(s + 1 < difatSectors ? fatSectors + s + 1 : ENDOFCHAIN);
			}

			// directory: root, Book and two empty entries
			WriteEntry(writer, "Root Entry", 5, 1, ENDOFCHAIN, 0);
			// The size is the padded length, so a short Book is seen as 4096 bytes with zeros at
			// the end.
			WriteEntry(writer, "Book", 2, FREESECT, firstDataSector, bookLength);
			WriteEntry(writer, "", 0, FREESECT, 0, 0);
			WriteEntry(writer, "", 0, FREESECT, 0, 0);

			writer.Write(book);
			// Pads the Book to a whole number of sectors.
			writer.Write(new byte[dataSectors * SectorSize - book.Length]);
			// The writer is flushed but not closed, as closing it would close Output.
			writer.Flush();
		}

		private static void WriteEntry(BinaryWriter writer, string name, byte type, int child, int start, int size)
		{
			byte[] entry = new byte[128];
			byte[] nameBytes = Encoding.Unicode.GetBytes(name);
			nameBytes.CopyTo(entry, 0);
			// Name length in bytes with the two-byte terminator: "Book" gives 10; names must stay
			// under 32 characters to fit the 64-byte field.
			BitConverter.GetBytes((ushort)(name.Length == 0 ? 0 : nameBytes.Length + 2)).CopyTo(entry, 64);
			entry[66] = type;
			entry[67] = 1;								// black
			BitConverter.GetBytes(FREESECT).CopyTo(entry, 68);		// left sibling
			BitConverter.GetBytes(FREESECT).CopyTo(entry, 72);		// right sibling
			BitConverter.GetBytes(child).CopyTo(entry, 76);
			BitConverter.GetBytes(start).CopyTo(entry, 116);
			BitConverter.GetBytes(size).CopyTo(entry, 120);
			writer.Write(entry);
		}

		internal void Close()
		{
			this.Book.Close();
		}
	}
}
