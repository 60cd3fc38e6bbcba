/*
 * Exports report drawing calls to a BIFF spreadsheet. AddText classifies text as string, integer,
 * double, currency or percentage and keeps it sorted by position. EndPage lays that text out in
 * rows and columns and writes the cell records, beside the line and picture objects, into a
 * per-page memory stream, which it then saves to a temporary file. Fonts, colors and cell formats
 * are gathered in keyed collections as text arrives; WriteWorkbook later writes them as global
 * records, whose positions the cell records refer to, then writes the page files as one or several
 * sheets and hands the bytes to CompoundFile. Calls are expected in the order BeginDoc, then
 * BeginPage and EndPage for each page, then EndDoc; with SeparateFilePerPage, each EndPage
 * finishes its own workbook, and failures set IsExportCanceled, which BeginDoc, BeginPage and
 * EndPage check.
 */
using System;
using System.Collections;
using System.IO;
using System.Globalization;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace JalnoTra.DigitalDocumentCreation.ExcelDocument
{
	using Graphics = System.Drawing.Graphics;

	/// <summary>
	/// 	Excel File Writer
	/// </summary>
	[Serializable()]
	public sealed partial class Excel : Document
	{
		#region Private Constructors and Destructors

		/// <summary>
		/// 	Constructor
		/// </summary>
		internal Excel ()
		{
			this.Save.FileNameFilter = "*." + StringResources.STR_DefaultExtension;
			this.strDialogFilter = StringResources.STR_FileFormat;
			this.sheetProperties = new SheetProperties ();
			this.cellProperties = new CellProperties ();
			this.objectProperties = new ObjectProperties ();
			this.cellSize = new CellSize ();
			// ASCIIEncoding turns every character outside 7-bit ASCII into '?', so font names and
			// cell labels are written with those characters replaced.
			this.encoding = new ASCIIEncoding ();
			this.IsExportCanceled = false;
		}

		#endregion

		#region Private And Protected Enumerations, Constants and Fields

		/// <summary>
		/// Paths of the temporary files holding each finished page's records, in page order;
		/// WriteWorkbook copies and deletes them, and EndPage clears the list after a per-page
		/// workbook.
		/// </summary>
		private ArrayList pageFiles;

		/// <summary>
		/// Cell, line and picture records of the page being built; BeginPage creates it, and
		/// EndPage copies it to a temporary file and closes it.
		/// </summary>
		private MemoryStream pageStream;

		/// <summary>
		/// Fonts keyed by GetFontKey; a font's position plus 5 is the number cell formats use,
		/// because WriteWorkbook writes four default font records first and BIFF font numbering
		/// skips 4.
		/// </summary>
		private FormatCollection fonts;

		/// <summary>
		/// Cell formats keyed by font number, number format and alignment; a format's position plus
		/// 16 is its XF index, matching the 15 style records and one default cell record that
		/// WriteWorkbook writes before them.
		/// </summary>
		private FormatCollection formats;

		/// <summary>
		/// Colors keyed by Color.ToString(); a color's position plus 8 is its palette number, in
		/// the order WritePalette writes them.
		/// </summary>
		private FormatCollection colors;

		/// <summary>
		/// Worksheet row for the next text line; it carries over between pages that share a sheet,
		/// and is reset when a page ends its own file.
		/// </summary>
		private int currentRow;

		/// <summary>
		/// True while a shape made of several parts is exported, so DrawImage passes it on to
		/// WritePicture; each method that sets it clears it afterwards.
		/// </summary>
		private bool isGroupedShape = false;

		/// <summary>
		/// Set by CheckBrush for brushes that are neither solid nor hatched; DrawImage then forces
		/// BMP encoding, and each fill method clears it when done.
		/// </summary>
		private bool isComplexBrush = false;

		/// <summary>
		/// CellText items of the current page, kept sorted top to bottom and then left to right by
		/// InsertText.
		/// </summary>
		private ArrayList textItems;

		private DrawingWriter drawingWriter;

		/// <summary>
		/// Target of the workbook, either a new file or the caller's stream; WriteWorkbook reads it
		/// back and rewrites it, so it must support reading and seeking.
		/// </summary>
		private Stream outputStream;

		private ASCIIEncoding encoding;

		private SheetProperties sheetProperties;

		private CellProperties cellProperties;

		private ObjectProperties objectProperties;

		private CellSize cellSize;

		#endregion

		#region Public And Protected Properties

		/// <summary>
		/// 	Gets or sets whether the export properties may be changed
		/// </summary>
		protected override bool RestrictPropertyChange
		{
			get
			{
				return base.RestrictPropertyChange;
			}
		    // Setting the flag also locks or unlocks the members of the three property groups, so
		    // they follow the same restriction as the group objects themselves.
		    set
			{
				base.RestrictPropertyChange = value;
				this.Sheets.IsReadOnly  = value;
				this.Cells.PropertiesReadOnly = value;
				this.Objects.PropertiesReadOnly  = value;
		    }
		}

		[TypeConverter(typeof(ExpandableObjectConverter))]public SheetProperties Sheets
		{
			get
			{
				return this.sheetProperties;
			}
			set
			{
				// While property changes are restricted, the assignment is silently ignored; Cells
				// and Objects follow the same rule.
				if (! this.RestrictPropertyChange)
				{
					this.sheetProperties = value;
				}
			}
		}

		[TypeConverter(typeof(ExpandableObjectConverter))]public CellProperties Cells
		{
			get
			{
				return this.cellProperties;
			}
			set
			{
				if (! this.RestrictPropertyChange)
				{
					this.cellProperties = value;
				}
			}
		}

		[TypeConverter(typeof(ExpandableObjectConverter))]public ObjectProperties Objects
		{
			get
			{
				return this.objectProperties;
			}
			set
			{
				if (! this.RestrictPropertyChange)
				{
					this.objectProperties = value;
				}
			}
		}

		#endregion

		#region Private And Protected Methods
		/// <summary>
		/// Writes one FONT record to the workbook stream: a two-byte height, 13 bytes of
		/// attributes, then the name at one byte per character, so the header size is the name
		/// length plus 15.
		/// </summary>
		private void WriteFontRecord (ExcelFont font)
		{
			int fontColorIndex = this.GetColorIndex(this.FindColor(font.FontColor));
			// The stored color text is turned back into a Color and then into its palette number;
			// text that is not in the collection falls back to black.
			byte[] fontRecord = new byte[13];
            
			fontRecord[0] = 0;
			// Byte 0 holds style flags: 2 for italic and 8 for strikeout, added together when both
			// apply.
			if (font.tFont.Italic)
			{
				fontRecord[0] = Convert.ToByte(fontRecord[0] + 2);
			}
			if (font.tFont.Strikeout)
			{
				fontRecord[0] = Convert.ToByte(fontRecord[0] + 8);
			}
			fontRecord[1] = 0;
			fontRecord[2] = Convert.ToByte(fontColorIndex & 0xFF);
			fontRecord[3] = Convert.ToByte((fontColorIndex >> 8) & 0xFF);
			// Bytes 4 and 5 hold the weight, low byte first: 0x0190 is 400 for regular and 0x02BC
			// is 700 for bold.
			fontRecord[4] = 0x90;
			fontRecord[5] = 0x1;
			if (font.tFont.Bold)
			{
				fontRecord[4] = 0xBC;
				fontRecord[5] = 0x2;
			}
			fontRecord[6] = 0;
			fontRecord[7] = 0;
			fontRecord[8] = 0;
			if (font.tFont.Underline)
			{
				fontRecord[8] = 1;
			}
			fontRecord[9] = 0;
			fontRecord[10] = font.tFont.GdiCharSet;
			fontRecord[11] = 0;
			string fontName = font.tFont.Name;
			// The name length must fit in one byte; Convert.ToByte throws OverflowException for
			// names longer than 255 characters.
			fontRecord[12] = Convert.ToByte(fontName.Length);
			this.WriteRecordHeader(BIFFConstants.FONT, fontName.Length + 15, null, 0, this.outputStream);
			// Height is in twentieths of a point: a 10 pt font gives 200 and an 8.5 pt font gives
			// 170.
			ushort fontSizeInPoints = Convert.ToUInt16(20.0f * font.tFont.SizeInPoints);
			byte[] fontNameBytes = new byte[fontName.Length];
			this.outputStream.Write(BitConverter.GetBytes(fontSizeInPoints), 0, 2);
			this.outputStream.Write(fontRecord, 0, fontRecord.Length);
			this.encoding.GetBytes(fontName, 0, fontName.Length, fontNameBytes, 0);
			this.outputStream.Write(fontNameBytes, 0, fontNameBytes.Length);
		}

		/// <summary>
		/// Writes a BOF record that opens either the workbook globals or a worksheet; only bytes 1
		/// and 2 differ between the two, and the rest of the body is fixed.
		/// </summary>
		private void WriteBofRecord (bool IsWorkBook)
		{
			byte[] beginBiffRecord = new byte[BIFFConstants.BOF_SIZE];
			this.WriteRecordHeader(BIFFConstants.BOF, BIFFConstants.BOF_SIZE, null, 0, this.outputStream);

			beginBiffRecord[0] = 0;
			beginBiffRecord[1] = 0;
			beginBiffRecord[2] = 0x10;
			if (IsWorkBook)
			{
				beginBiffRecord[1] = 5;
				beginBiffRecord[2] = 5;
			}
			beginBiffRecord[3] = 0;
			beginBiffRecord[4] = 0x6B;
			beginBiffRecord[5] = 0x12;
			beginBiffRecord[6] = 0xCC;
			beginBiffRecord[7] = 0x07;
			this.outputStream.Write(beginBiffRecord, 0, BIFFConstants.BOF_SIZE);
		}

		/// <summary>
		/// Returns the position of the cell format for this font number, number format and
		/// alignment, adding a CellFormat when the combination is new. For font 5, format 2 and
		/// Left, the key is "5 2 AlignLeft", and a second call with the same values finds that
		/// entry instead of adding a duplicate. Alignments outside the three cases leave the
		/// alignment part of the key empty.
		/// </summary>
		private int GetFormatIndex (int fontIndex, int formatIndex, CellAlignment textAlignment)
		{
			string alignment = "";
			switch (textAlignment)
			{
				case CellAlignment.Left:
					alignment = "AlignLeft";

					break;
				case CellAlignment.Right:
					alignment = "AlignRight";
					break;
				case CellAlignment.Center:
					alignment = "AlignCenter";

					break;
			}
			string formatKey = fontIndex.ToString() + " " + formatIndex.ToString() + " " + alignment;
			int idx = this.formats.IndexOf(formatKey);
			if (idx == -1)
			{
				CellFormat formatDetail = new CellFormat ();
				formatDetail.FontIndex = fontIndex;
				formatDetail.FormatIndex = formatIndex;
				formatDetail.Alignment = textAlignment;
				return this.formats.AddObject(formatKey, formatDetail);
			}
			return idx;
		}

		/// <summary>
		/// 	Gets a key for Font
		/// </summary>
		/// <param name="font">
		/// 	Font to get install name of
		/// </param>
		/// <returns>
		/// 	Full font name with all the attributes specified
		/// </returns>
		private string GetFontKey (string fontName, ushort fontCharSet, int fontSize, Font font, Color fontColor)
		{
			// Joins name, character set, size and color, then appends one word per style flag:
			// Arial, charset 0, 10 pt, Color.Black and bold give "Arial 0 10 Color [Black] Bold".
			// Fonts that produce the same key share one FONT record.
			string fontDetails = "";
			fontDetails = fontName + " " + fontCharSet + " " + fontSize + " " + fontColor;
            
			if (font.Bold)
			{
				fontDetails += " Bold";
			}
			if (font.Italic)
			{
				fontDetails += " Italic";
			}
			if (font.Underline)
			{
				fontDetails = fontDetails + " " + "UnderLine";
			}
			if (font.Strikeout)
			{
				fontDetails += " " + "StrikeOut";
			}
			return fontDetails;
		}

		private int GetColorIndex (Color color)
		{
			// IndexOf gives the color's position in the collection, and adding 8 gives its palette
			// number, so the first collected color is number 8.
			return this.colors.IndexOf(color.ToString()) + 8;
		}

		private double ToColumn (float X)
		{
			// Converts a page coordinate to a fractional column: with a cell width of 50, X = 175
			// gives 3.5. Callers either round the result or pass the fraction on as an anchor.
			return X / this.cellSize.Width;
		}

		private double ToRow (float Y)
		{
			return Y / this.cellSize.Height;
		}

		private void AddColor (Color color)
		{
			// Colors are deduplicated by their ToString text, so a named color and the same ARGB
			// value without a name get separate entries.
			string colorName = color.ToString();
			if (this.colors.IndexOf(colorName) == - 1)
			{
				this.colors.AddObject(colorName, color);
			}
		}

		private void AddFont (Font font, Color color)
		{
			// The size is truncated to whole points before keying, which matches how EndPage calls
			// GetFontIndex.
			string fd = this.GetFontKey(font.Name, font.GdiCharSet, (int)font.SizeInPoints, font, color);
			if (this.fonts.IndexOf(fd) == - 1)
			{
				// The ExcelFont is built with a default face and then given the caller's Font and
				// color text, which WriteFontRecord reads back later.
				ExcelFont fontDetail = new ExcelFont ("Arial", 10);
				fontDetail.tFont = font;
				fontDetail.FontColor = color.ToString();
				this.fonts.AddObject(fd, fontDetail);
			}
		}

		/// <summary>
		/// 	If a font with such attributes is availible then it returns the index else it returns -1  
		/// </summary>
		/// <param name="fontName">
		/// 	Font Name in case
		/// </param>
		/// <param name="fontCharSet">
		/// 	Font Character Set in case
		/// </param>
		/// <param name="fontSize">
		/// 	Font Size in case
		/// </param>
		/// <param name="font">
		/// 	The Font to look for
		/// </param>
		/// <param name="fontColor">
		/// 	Color of the font
		/// </param>
		private int GetFontIndex (string fontName, ushort fontCharSet, int fontSize, Font font, Color fontColor)
		{
			// Rebuilds the same key AddFont used, so a font is found only if AddFont first saw the
			// same name, size, style and color; EndPage relies on DrawString having called
			// AddFont.
			string fd = this.GetFontKey(fontName, fontCharSet, fontSize, font, fontColor);
			if (this.fonts.IndexOf(fd) != - 1)
			{
				return this.fonts.IndexOf(fd);
			}
			else
			{
				return - 1;
			}
		}

		private Color FindColor (string textColor)
		{
			// Turns stored color text back into the Color it came from; text never passed to
			// AddColor yields black, which WriteWorkbook always adds to the palette.
			int colorIndex = this.colors.IndexOf(textColor);
			if (colorIndex != - 1)
			{
				return (Color)this.colors[colorIndex];
			}
			else
			{
				return Color.Black;
			}
		}

		/// <summary>
		/// Appends one NUMBER or LABEL record to the page stream: row and column at two bytes each,
		/// the two-byte XF index from Attrib, then either an 8-byte double or a two-byte length
		/// followed by one byte per character.
		/// </summary>
		private void WriteCell (int row, int column, byte[] Attrib, string data, CellValueType cellType)
		{
			ushort[] position = new ushort[2];
			byte[] strByte = null;
			string str = null;
			int datasize = 0;
			double dblData = 0;
			
			try
			{
				// Row and column must fit in 16 bits; a value above 65535 or below 0 raises
				// CellOutOfRange and cancels the export, and the record is still written with the
				// row set to 65535.
				position[0] = Convert.ToUInt16(row);
				position[1] = Convert.ToUInt16(column);
			}
			catch
			{
				this.RaiseError(BIFFConstants.CellOutOfRange);
				position[0] = UInt16.MaxValue;
				this.IsExportCanceled = true;
			}
			string number = data;
			// Group separators are removed before parsing, so "1,234.5" in a culture that groups
			// with ',' becomes 1234.5; the Text of numeric cells still holds the separators when
			// it arrives here.
			number = number.Replace(NumberFormatInfo.CurrentInfo.NumberGroupSeparator, "");
			switch (cellType)
			{
				case CellValueType.Double:
				case CellValueType.Integer:
				case CellValueType.Currency:
				case CellValueType.Percentage:
					this.WriteRecordHeader(BIFFConstants.NUMBER, BIFFConstants.NUMBER_SIZE, null, 0, this.pageStream);
                    
					// The text is parsed with the current culture; Percentage text has already
					// been divided by 100 in AddText, so "15%" is written as 0.15.
					dblData = Convert.ToDouble(number);
					datasize = 8;
					break;
				default:
					str = data;
					strByte = new byte[str.Length];
					// The label header size is the text length plus the fixed LABEL part, and it
					// must equal the bytes written below for the following records to stay
					// aligned.
					this.WriteRecordHeader(BIFFConstants.LABEL, data.Length + BIFFConstants.LABEL_SIZE, null, 0, this.pageStream);
					break;
			}
			this.pageStream.Write(BitConverter.GetBytes(position[0]), 0, 2);
			this.pageStream.Write(BitConverter.GetBytes(position[1]), 0, 2);
			this.pageStream.Write(Attrib, 0, Attrib.Length);
			if (str != null)
			{
				int strLength = str.Length;
				this.pageStream.Write(BitConverter.GetBytes(strLength), 0, 2);
				this.encoding.GetBytes(str, 0, str.Length, strByte, 0);
				this.pageStream.Write(strByte, 0, strByte.Length);
			}
			else
			{
				this.pageStream.Write(BitConverter.GetBytes(dblData), 0, datasize);
			}
		}

		/// <summary>
		/// Inserts a text item so the list stays ordered by Top, then by Left. It scans back from
		/// the end for the last item that belongs before the new one and inserts right after it.
		/// With tops 10, 20 and 30 and a new item at top 20 to the right of the existing one, the
		/// scan stops at index 1 and inserts at 2. Items at equal positions keep their arrival
		/// order, and an item above all others goes to index 0.
		/// </summary>
		private void InsertText (CellText textDetails, ref ArrayList aTextList)
		{
			int i;
			CellText item = new CellText();
			i = aTextList.Count - 1;
			for(;i >= 0; i--) {
				item = (CellText)(aTextList[i]);
                
				if (((textDetails.Top > item.Top)) || (textDetails.Top == item.Top && textDetails.Left >= item.Left)) {
					break;
				}
			}
			if (i == aTextList.Count)
			{
				aTextList.Add(textDetails);
			}
			else
			{
				aTextList.Insert(i + 1, textDetails);
			}
		}

		/// <summary>
		/// Writes a PALETTE record: a two-byte count, then four bytes per collected color in
		/// collection order, the same order GetColorIndex counts from.
		/// </summary>
		private void WritePalette ()
		{
			ushort colorCount = Convert.ToUInt16(this.colors.Count);
			this.WriteRecordHeader(BIFFConstants.PALETTE, colorCount * 4 + 2, null, 0, this.outputStream);
			this.outputStream.Write(BitConverter.GetBytes(colorCount), 0, 2);
			for (int i = 0; i <= this.colors.Count - 1; i++)
			{
				Color colordetail = (Color)this.colors[i];
				byte[] colorPaletteInfo = new byte[4];
				colorPaletteInfo[0] = colordetail.R;
				colorPaletteInfo[1] = colordetail.G;
				colorPaletteInfo[2] = colordetail.B;
				colorPaletteInfo[3] = colordetail.A;
				this.outputStream.Write(colorPaletteInfo, 0, colorPaletteInfo.Length);
			}
		}

		private void WriteSheetRecord (string sheetName, int sheetStartPos)
		{
			byte[] sheetsData = new byte[BIFFConstants.BOUNDSHEET_SIZE];
			// The sheet's absolute offset in the workbook stream is stored as four bytes, low byte
			// first; WriteWorkbook computes it before the sheet itself is written.
			sheetsData[0] = Convert.ToByte(sheetStartPos & 0xFF);
			sheetsData[1] = Convert.ToByte((sheetStartPos >> 8) & 0xFF);
			sheetsData[2] = Convert.ToByte((sheetStartPos >> 16) & 0xFF);
			sheetsData[3] = Convert.ToByte((sheetStartPos >> 24) & 0xFF);
			sheetsData[4] = 0;
			sheetsData[5] = 0;
			sheetsData[6] = Convert.ToByte(sheetName.Length);
			this.WriteRecordHeader(BIFFConstants.BOUNDSHEET, sheetName.Length + BIFFConstants.BOUNDSHEET_SIZE, null, 0, this.outputStream);
			this.outputStream.Write(sheetsData, 0, sheetsData.Length);
			this.WriteText(this.outputStream, sheetName);
		}

		private void WriteFixedRecord ()
		{
			byte[] palette = new byte[4];
			palette[0] = 0;
			palette[1] = 128;
			palette[2] = 0;
			palette[3] = 255;
			this.WriteRecordHeader(BIFFConstants.STYLE, 4, null, 0, this.outputStream);
			this.outputStream.Write(palette, 0, palette.Length);
		}

		private void WriteSheetSettings ()
		{
			byte[] refMode = new byte[BIFFConstants.WINDOW2_SIZE];
			refMode[0] = 182;
			refMode[1] = 6;
			refMode[2] = 0;
			refMode[3] = 0;
			refMode[4] = 0;
			refMode[5] = 0;
			refMode[6] = 0;
			refMode[7] = 0;
			refMode[8] = 0;
			refMode[9] = 0;
			this.WriteRecordHeader(BIFFConstants.WINDOW2, BIFFConstants.WINDOW2_SIZE, null, 0, this.outputStream);
			this.outputStream.Write(refMode, 0, refMode.Length);
		}

		/// <summary>
		/// Writes a record's type and size as two bytes each; the size must equal the body the
		/// caller writes next. When dataSize is non-zero, every word of Buf is written as the start
		/// of that body, whatever value dataSize has. Values above 65535 make Convert.ToUInt16
		/// throw OverflowException.
		/// </summary>
		private void WriteRecordHeader (int recType, int recSize, ushort[] Buf, int dataSize, Stream aStream)
		{
			ushort[] recordData = new ushort[2];
			recordData[0] = Convert.ToUInt16(recType);
			recordData[1] = Convert.ToUInt16(recSize);
			aStream.Write(BitConverter.GetBytes(recordData[0]), 0, 2);
			aStream.Write(BitConverter.GetBytes(recordData[1]), 0, 2);
			if (dataSize != 0)
			{
				for (int x = 0; x <= Buf.Length - 1; x++)
				{
					aStream.Write(BitConverter.GetBytes(Buf[x]), 0, 2);
				}
			}
		}

		private bool IsNumeric (string textval)
		{
			try
			{
				Convert.ToDouble(textval);
				return true;
			}
			catch (FormatException ex)
			{
				return false;
			}
		}

		/// <summary>
		/// Records a text line as a CellText and, unless all text must stay in general format,
		/// picks its cell type from how it looks in the current culture. In a culture using ',' for
		/// groups, '.' for decimals and '$' for currency: "1,234.50" becomes a Double, "42" an
		/// Integer, "$1,200" a Currency with text "1200", and "45%" a Percentage with text "0.45".
		/// Anything else stays a String.
		/// </summary>
		private void AddText (string aText, float posX, float posY, float width, Font font, Color color)
		{
			string goodFloat = aText;
			CellText textDetails = new CellText();
			textDetails.Text = aText;
			textDetails.Width = width;
			textDetails.Font = font;
			textDetails.TextColor = color.ToString();
			textDetails.Alignment = CellAlignment.Left;
			textDetails.Left = posX;
			textDetails.Top = posY;
			textDetails.CellType = CellValueType.String;
			if (! this.Cells.AllTextInGeneralFormat)
			{
				string trimmed = aText; 
				string currency = null; 
				string percent = null; 
			    trimmed = trimmed.Trim();
				// When both separators are the same, stripping one would also strip the decimal
				// point, so the untrimmed text is kept unchanged.
				if (NumberFormatInfo.CurrentInfo.NumberGroupSeparator != NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)
				{
					goodFloat = trimmed.Replace(NumberFormatInfo.CurrentInfo.NumberGroupSeparator, "");
				}
                
				// The currency symbol is looked for at the start, then at the end; in both cases a
				// single character is dropped to leave the amount. The percent sign is checked
				// only when neither currency case matched.
				if (goodFloat.IndexOf(NumberFormatInfo.CurrentInfo.CurrencySymbol, 0, goodFloat.Length) == 0)
				{
					currency = goodFloat.Substring(1, goodFloat.Length - 1);
				}
				else if (goodFloat.Length > 0 && goodFloat.IndexOf(NumberFormatInfo.CurrentInfo.CurrencySymbol, 0, goodFloat.Length) == goodFloat.Length - 1)
				{
					currency = goodFloat.Substring(0, goodFloat.Length - 1);
				}
				else if (goodFloat.Length > 0 && goodFloat.IndexOf(NumberFormatInfo.CurrentInfo.PercentSymbol, 0, goodFloat.Length) == goodFloat.Length - 1)
				{
					percent = goodFloat.Substring(0, goodFloat.Length - 1);
				}
				// A plain number wins over the currency and percent forms, and a decimal separator
				// anywhere marks it as a Double rather than an Integer. The non-short-circuit &
				// below also calls IsNumeric on a null part, so the null test alone decides that
				// case.
				if (this.IsNumeric(goodFloat))
				{
					if (goodFloat.IndexOf(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, 0, goodFloat.Length) != - 1)
					{
						textDetails.CellType = CellValueType.Double;
					}
					else
					{
						textDetails.CellType = CellValueType.Integer;
					}
				}
				else if (null != currency & this.IsNumeric(currency))
				{
					textDetails.CellType = CellValueType.Currency;
					textDetails.Text = currency;
				}
				else if (null != percent & this.IsNumeric(percent))
				{
					// The percentage is stored as a fraction: "12.5" becomes 0.125, converted back
					// to text in the current culture so that WriteCell can parse it again.
					double dPercent = Convert.ToDouble(percent) / 100;
					percent = Convert.ToString(dPercent);
					textDetails.CellType = CellValueType.Percentage;
					textDetails.Text = percent;
				}
				else
				{
					textDetails.CellType = CellValueType.String;
				}
			}
			else
			{
				textDetails.CellType = CellValueType.String;
			}

			this.InsertText(textDetails, ref this.textItems);
		}

		/// <summary>
		/// Writes one 16-byte XF record holding the font number, number format and horizontal
		/// alignment; style records use a fixed variant with the number format cleared.
		/// </summary>
		private void WriteFormatRecord (bool IsStyleRecord, int aFontIndex,
		    int aFormatIndex, CellAlignment aTextAlignment)
		{
			byte[] record = new byte[16];
			record[0] = Convert.ToByte(aFontIndex & 0xFF);
			record[1] = Convert.ToByte((aFontIndex >> 8) & 0xFF);
			record[2] = Convert.ToByte(aFormatIndex & 0xFF);
			record[3] = Convert.ToByte((aFormatIndex >> 8) & 0xFF);
			record[4] = 1;
			record[5] = 0;
			record[6] = 0x20;
			// Left keeps the base alignment byte, while Center and Right set its low bits to 2 and
			// 3.
			if (aTextAlignment == CellAlignment.Center)
			{
				record[6] = 0x22;
			}
			else if (aTextAlignment == CellAlignment.Right)
			{
				record[6] = 0x23;
			}
			record[7] = 0;
			record[8] = 0xC0;
			record[9] = 0x20;
			record[10] = 0;
			record[11] = 0;
			record[12] = 0;
			record[13] = 0;
			record[14] = 0;
			record[15] = 0;
			if (IsStyleRecord)
			{
				record[2] = 0;
				record[3] = 0;
				record[4] = 0xF5;
				record[5] = 0xFF;
				record[7] = 0xF4;
			}
			this.WriteRecordHeader(BIFFConstants.XF, 16, null, 0, this.outputStream);
			this.outputStream.Write(record, 0, record.Length);
		}

		/// <summary>
		/// 	Checks if the Brush Data is represents a series of Solid Colored Brush and
		/// 	toggles the Status if it is not.
		/// </summary>
		private void CheckBrush (Brush brush)
		{
			// Gradient, texture and other brushes that are neither solid nor hatched mark the next
			// image as needing BMP; a null brush leaves the flag alone.
			if (!(brush == null) & ! (brush is SolidBrush) & ! (brush is HatchBrush))
			{
				this.isComplexBrush = true;
			}
		}

		/// <summary>
		/// 	Swaps Value 2 with Value 1 and Value 1 with value 2.
		/// </summary>
		private void Swap (ref float val1, ref float val2)
		{
			float val1bak = val2;
			val2 = val1;
			val1 = val1bak;
		}

		/// <summary>
		/// Writes the whole workbook into outputStream: the globals (BOF, CODEPAGE, window, fonts,
		/// XF records, STYLE, PALETTE), the sheet directory and EOF, then each sheet with the page
		/// records copied from the temporary files. Sheet offsets are computed before the sheets
		/// are written, so every record length counted here must match what is written later.
		/// Finally the BIFF bytes are read back and handed to CompoundFile, which rewrites
		/// outputStream.
		/// </summary>
		private void WriteWorkbook ()
		{
			FileStream finalizeFile = null;
			try
			{
				{
					// Black gets a palette entry first, so the fallback color from FindColor
					// always has an index.
					this.AddColor(Color.Black);
					this.WriteBofRecord(true);
					this.WriteRecordHeader(BIFFConstants.CODEPAGE, 2, BIFFConstants.ToWords(BitConverter.GetBytes((ushort)CodePages.DefaultANSICodePage)), 2, this.outputStream);
					this.WriteWorkbookWindow();                    
					ExcelFont defFont = new ExcelFont("Arial", 10);
					int i;
					try
					{
						// Four default font records come before the collected fonts; since BIFF
						// skips font number 4, the first collected font becomes number 5, as
						// EndPage assumes.
						for (i = 1; i <= 4; i++)
						{
							this.WriteFontRecord(defFont);
						}
					}
					finally
					{
						defFont.Dispose();
					}
					defFont = new ExcelFont("Arial", 10);
					// Each collected ExcelFont is disposed right after its record is written; the
					// per-file path in EndPage then clears the collection.
					for (i = 0; i <= this.fonts.Count - 1; i++)
					{
						defFont = (ExcelFont)this.fonts[i];
						try
						{
							this.WriteFontRecord(defFont);
						}
						finally
						{
							defFont.Dispose();
						}
					}
					// Fifteen style XF records and one default cell XF come before the collected
					// formats, which is why EndPage adds 16 to a format's position.
					for (i = 0; i <= 14; i++)
					{
						this.WriteFormatRecord(true, 0, 0, CellAlignment.Left);
					}
					this.WriteFormatRecord(false, 0, 0, CellAlignment.Left);
					for (i = 0; i <= this.formats.Count - 1; i++)
					{
						CellFormat format = (CellFormat)this.formats[i];
						this.WriteFormatRecord(false, format.FontIndex, format.FormatIndex, format.Alignment);
					}
					this.WriteFixedRecord();
					this.WritePalette();
					int docCount = 1;
					if (this.Sheets.OneSheetPerPage)
					{
						docCount = this.pageFiles.Count;
					}
					// pageCount starts as the absolute offset of the first sheet: the globals
					// written so far, the globals EOF, and one BOUNDSHEET record per sheet, each
					// with its four-byte header.
					int pageCount = Convert.ToInt32(this.outputStream.Length + (BIFFConstants.GLOBALS_END_SIZE + 4) +
					    (BIFFConstants.BOUNDSHEET_SIZE + 4) * docCount);
					for (i = 0; i <= docCount - 1; i++)
					{
						// Sheet names add to the directory size: "Sheet1" to "Sheet9" add 6 bytes
						// each, and "Sheet10" onward add 7.
						pageCount += ("Sheet" + Convert.ToString(i + 1)).Length;
					}
					if (this.Sheets.OneSheetPerPage)
					{
						for (i = 0; i <= this.pageFiles.Count - 1; i++)
						{
							finalizeFile = new FileStream(this.pageFiles[i].ToString(), FileMode.Open);
							this.WriteSheetRecord("Sheet" + Convert.ToString(i + 1), pageCount);
							// After each directory entry the offset moves past that sheet: BOF,
							// DIMENSIONS, the page file and EOF, plus WINDOW2 for the first sheet
							// only, matching the later loop that writes WINDOW2 only when i is 0.
							if (i == 0)
							{
								pageCount += Convert.ToInt32(BIFFConstants.BOF_SIZE + 4 + (BIFFConstants.DIMENSIONS_SIZE + 4) + 
                                    (BIFFConstants.WINDOW2_SIZE + 4) + finalizeFile.Length + (BIFFConstants.EOF_SIZE + 4));
							}
							else
							{
								pageCount += Convert.ToInt32(BIFFConstants.BOF_SIZE + 4 + (BIFFConstants.DIMENSIONS_SIZE + 4) +
								    finalizeFile.Length + (BIFFConstants.EOF_SIZE + 4));
							}
							finalizeFile.Close();
						}
					}
					else
					{
						// Without one sheet per page, a single Sheet1 entry is written, and every
						// page file is later appended into that one sheet.
						this.WriteSheetRecord("Sheet1", pageCount);
					}
                   
					this.WriteRecordHeader(BIFFConstants.EOF, BIFFConstants.EOF_SIZE, null, 0, this.outputStream);
					for (i = 0; i <= docCount - 1; i++)
					{
						this.WriteBofRecord(false);
						ushort[] dimensions = new ushort[5];
						// DIMENSIONS is written with five zero words, and its body comes from the
						// header call because dataSize is non-zero.
						this.WriteRecordHeader(BIFFConstants.DIMENSIONS, BIFFConstants.DIMENSIONS_SIZE, dimensions, BIFFConstants.DIMENSIONS_SIZE, this.outputStream);
						if (this.Sheets.OneSheetPerPage)
						{
							finalizeFile = new FileStream(this.pageFiles[i].ToString(), FileMode.Open);
							finalizeFile.Position = 0;
							this.CopyStream(finalizeFile, this.outputStream);
							finalizeFile.Close();
							// Each temporary page file is deleted as soon as it has been copied.
							File.Delete(this.pageFiles[i].ToString());
						}
						else
						{
							for (int y = 0; y <= this.pageFiles.Count - 1; y++)
							{
								finalizeFile = new FileStream(this.pageFiles[y].ToString(), FileMode.Open);
								this.CopyStream(finalizeFile, this.outputStream);
								finalizeFile.Close();
								File.Delete(this.pageFiles[y].ToString());
							}
						}
						if (i == 0)
						{
							this.WriteSheetSettings();
						}
						this.WriteRecordHeader(BIFFConstants.EOF, BIFFConstants.EOF_SIZE, null, 0, this.outputStream);
					}
					CompoundFile oleData = new CompoundFile();
					try
					{
						// The BIFF bytes are copied out, outputStream is truncated to zero, and
						// CompoundFile writes its result back into the same stream, which
						// therefore must be readable and seekable.
						long dPos = this.outputStream.Position;
						this.outputStream.Position = 0;
						byte[] output = new byte[(int)this.outputStream.Length];
						this.outputStream.Read(output, 0, (int)this.outputStream.Length);
						this.outputStream.Position = dPos;
						oleData.Book.Write(output, 0, output.Length);
						this.outputStream.SetLength(0);
						this.outputStream.Position = 0;
						oleData.Output = this.outputStream;
						oleData.Write();
					}
					finally
					{
						oleData.Close();
					}
				}
			}
			catch (Exception exp)
			{
				// Any failure here cancels the export instead of propagating; the finally block
				// closes a page file left open by the failure.
				this.RaiseError(exp.Message);
				this.IsExportCanceled = true;
			}
			finally
			{
				if (finalizeFile != null)
				{
					finalizeFile.Close();
				}
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// 	Shows Setup Modal
		/// </summary>
		protected internal override bool ShowSetupModal ()
		{
			EXCELDlg dialog = new EXCELDlg ();
			dialog.ExportFilter = this;
			// Returns true only when the setup dialog is closed with OK.
			bool result = dialog.ShowDialog() == DialogResult.OK;
			dialog.Dispose();
			return result;
		}

		/// <summary>
		/// 	Prepares Feature Set for writing Excel File
		/// </summary>
		protected internal override void BeginDoc ()
		{
			// Base setup runs first and may cancel the export; the per-document collections are
			// created only if it did not.
			base.BeginDoc();
			if (this.IsExportCanceled)
			{
				return;
			}
			this.textItems = new ArrayList();
			this.pageFiles = new ArrayList();
			this.fonts = new FormatCollection();
			this.formats = new FormatCollection();
			this.colors = new FormatCollection();
			this.drawingWriter = new DrawingWriter();
			this.currentRow = 0;
		}

		/// <summary>
		/// 	Prepares Environment for writing new Page in Excel
		/// </summary>
		protected internal override void BeginPage ()
		{
			base.BeginPage();
			if (this.IsExportCanceled)
			{
				return;
			}
			// A report file name is added for the first page, and for every page when each page is
			// its own file; the lookup below indexes ReportFileNames by page number minus 1.
			if (this.Sheets.SeparateFilePerPage || (this.CurrentPageNumber == 1))
			{
				this.ReportFileNames.Add(SaveProperties.Combine(this.Save.FileName,
				    this.PageCount, this.CurrentPageNumber));
			}

			if (this.Sheets.SeparateFilePerPage || (this.CurrentPageNumber == 1))
			{
				try
				{
					// A file is created unless output goes to the caller's stream, and per-page
					// files always go to files, even in stream mode; the caller's stream is
					// rewound to 0.
					if (! this.ExportToStream || this.Sheets.SeparateFilePerPage)
					{
						this.outputStream = new FileStream(this.ReportFileNames[this.CurrentPageNumber - 1].ToString(),
						    FileMode.Create, FileAccess.ReadWrite);
					}
					else
					{
						this.outputStream = this.UserStrm;
						this.outputStream.Position = 0;
					}
				}
				catch (Exception ex)
				{
					this.RaiseError(CommonConstants.strOutputFileError);
					this.IsExportCanceled = true;
				}
			}
			// Every page, including pages that share a workbook, collects its records in a fresh
			// memory stream.
			this.pageStream = new MemoryStream();
		}

		/// <summary>
		/// 	Finalizes Operations on Page and Closes Page
		/// </summary>
		protected internal override void EndPage ()
		{
			// Lays the page's sorted text out in rows and columns, writes a cell record for each
			// item, and then saves the page's records to a temporary file. With
			// SeparateFilePerPage, the workbook is written and closed at once and all collected
			// state is reset; otherwise currentRow moves on for the next page. Errors cancel the
			// export.
			if (this.IsExportCanceled)
			{
				return;
			}
			try
			{
				byte[] attributes = new byte[2];
				CellText textDetail;
				byte fontIndex = 0;
				int formatIndex = 0;
				int numberFormat = 0;
				double cell = 0;
				double lastcell = 0;
				double lastRow = 0;
				double cellPosY = 0;
				double lastX = 0;
				double tempcellPos = 0;
				double fontSize = 0;
				ArrayList usedCells = new ArrayList(); 
				attributes[0] = 0;
				int p;
				for (p = 0; p <= this.textItems.Count - 1; p++)
				{
					textDetail = (CellText)this.textItems[p];
					switch (textDetail.CellType)
					{
						case CellValueType.String:
							numberFormat = 0;
							break;
						case CellValueType.Double:
							numberFormat = 2;
							break;
						case CellValueType.Integer:
							numberFormat = 1;
							break;
						case CellValueType.Currency:
							numberFormat = 7;
							break;
						case CellValueType.Percentage:
							numberFormat = 10;
							break;
					}
					// The first item sets the reference top and font size, so it never starts a
					// new row and lands on currentRow; a lastX of -1 makes its column count as
					// new.
					if (p == 0)
					{
						lastX = - 1;
						lastcell = textDetail.Top;
						fontSize = textDetail.Font.SizeInPoints;
					}
					cellPosY = textDetail.Top;
					// The font number is the font's position plus 5, which depends on DrawString
					// having called AddFont with the same font and color.
					fontIndex = (byte)(this.GetFontIndex(textDetail.Font.Name, textDetail.Font.GdiCharSet,
					    (int)(textDetail.Font.SizeInPoints), textDetail.Font,
					    this.FindColor(textDetail.TextColor)) + 5);
					// The XF index is the format's position plus 16 and must fit in a byte; more
					// than 239 distinct combinations make Convert.ToByte throw, and the catch
					// below turns that into a canceled export.
					formatIndex = Convert.ToByte(this.GetFormatIndex(fontIndex, numberFormat, CellAlignment.Left) + 16);
					attributes[0] = (byte)(formatIndex & 0xFF);
					attributes[1] = (byte)((formatIndex >> 8) & 0xFF);
					
					// A new row starts only when the item's top differs from the previous top by
					// more than the previous font size, so slightly offset text on one line stays
					// in one row.
					if ((lastcell != cellPosY) && (cellPosY - lastcell > fontSize))
					{
						switch (this.Objects.LineSpacing)
						{
							case TextSpacing.Actual:
								// Actual spacing maps the top to a row number, adding the height
								// of earlier pages when all pages go to one sheet. Math.Round
								// rounds halves to even, so with a cell height of 20 a top of 130
								// gives row 6; if that row is not past currentRow, the row just
								// moves down by one.
								tempcellPos = Math.Round(this.ToRow(textDetail.Top + (this.Sheets.AllPagesInOne ? (this.CurrentPageNumber - 1) * this.PageProperties.PageHeight : 0)), 0);
								if (tempcellPos > this.currentRow)
								{
									this.currentRow = (int)tempcellPos;
								}
								else
								{
									this.currentRow++;
								}
								break;
							default:
							    // Other spacing settings skip a fixed number of rows taken from
							    // SpacingRows for the chosen setting, plus one.
							    this.currentRow = this.currentRow + (int)BIFFConstants.SpacingRows[(int)this.Objects.LineSpacing] + 1;
								break;
						}
						usedCells.Clear();
						cell = Convert.ToInt32(Math.Round(this.ToColumn(textDetail.Left), 0));
					}
					// The column comes from the item's left edge; if that column is already used
					// in this row, the item goes to column 1. An item in the same column as the
					// previous one on the same row moves one column right, so two items at column
					// 3 land in columns 3 and 4.
					tempcellPos = Math.Round(this.ToColumn(textDetail.Left), 0);
					if (tempcellPos != lastX)
					{
						if ((usedCells.IndexOf(tempcellPos.ToString()) == - 1))
						{
							cell = tempcellPos;
						}
						else
						{
							cell = 1;
						}
					}
					else
					{
						if (this.currentRow == lastRow)
						{
							cell++;
						}
					}
					// An item with null text writes no record but still marks its column as used.
					if (textDetail.Text != null)
					{
						this.WriteCell(this.currentRow, (int)cell, attributes, textDetail.Text, textDetail.CellType);
					}
					usedCells.Add(cell.ToString());
					lastcell = cellPosY;
					lastX = cell;
					lastRow = this.currentRow;
					fontSize = textDetail.Font.SizeInPoints;
				}
				base.EndPage();
				this.textItems.Clear();
				this.pageStream.Position = 0;
				this.pageStream.Position = 0;
				// The page's records are saved to a temporary file, and its path is queued for
				// WriteWorkbook, which copies and deletes it.
				string pageFileName = System.IO.Path.GetTempFileName();
				this.pageFiles.Add(pageFileName);
				FileStream pageFile = new FileStream(pageFileName, FileMode.Create);
				pageFile.Write(this.pageStream.ToArray(), 0, this.pageStream.ToArray().Length);
				pageFile.Close();
                pageFile = null;
				// For per-page files, the workbook is finished now, the output and any caller
				// stream are closed, and fonts, colors, formats and rows start from scratch for
				// the next page.
				if (this.Sheets.SeparateFilePerPage)
				{
					this.WriteWorkbook();                    
					this.outputStream.Close();
					this.outputStream = null;
					if (this.UserStrm != null)
					{
						this.UserStrm.Close();
					}
					this.UserStrm = null;
					this.pageFiles.Clear();
					this.fonts.Clear();
					this.colors.Clear();
					this.formats.Clear();
					this.currentRow = 0;
				}
				else
				{
					if (this.Sheets.OneSheetPerPage)
					{
						// When each page has its own sheet, every following page restarts at row
						// 1.
						this.currentRow = 1;
					}
					else
					{
						// On a shared sheet, the next page starts at the row of this page's bottom
						// edge, or two rows further down if text has already passed it; with a
						// page height of 1100 on page 1 and a cell height of 20, that is row 55.
						tempcellPos = this.ToRow(this.CurrentPageNumber * this.PageProperties.PageHeight);
						if (tempcellPos > this.currentRow)
						{
							this.currentRow = (int)tempcellPos;
						}
						else
						{
							this.currentRow = this.currentRow + 2;
						}
					}
				}
				this.textItems.Clear();
				this.pageStream.Close();
				this.pageStream = null;
				usedCells = null;
				attributes = null;
			}
			catch (Exception ex)
			{
				this.RaiseError(ex.Message);
				this.IsExportCanceled = true;
			}
		}

		/// <summary>
		/// 	Finalizes the exported Excel File and saves and closes it.
		/// </summary>
		protected internal override void EndDoc ()
		{
			try
			{
				// Nothing is written when no output stream is open, as happens after per-page
				// files have already been finished in EndPage.
				if (this.outputStream == null)
				{
					return;
				}
				if (! this.Sheets.SeparateFilePerPage)
				{
					this.WriteWorkbook();
					// A stream supplied by the caller is left open for the caller; only files are
					// closed here.
					if (! this.ExportToStream)
					{
						this.outputStream.Close();
					}
				}
				this.textItems = null;
				this.pageFiles = null;
				this.fonts = null;
				this.colors = null;
				this.formats = null;
				this.drawingWriter = null;
				base.EndDoc();
			}
			catch (Exception ex)
			{
				this.RaiseError(ex.Message);
				this.IsExportCanceled = true;
			}
		}

		/// <summary>
		/// 	Draws Arc on the Excel
		/// </summary>
		protected internal override void DrawArc (Pen pen, float x, float y, float width,
		    float height, float startAngle, float sweepAngle)
		{
			// Shapes are exported as pictures through the AsImage helpers, and only when shapes
			// are included.
			if (this.Objects.IncludeShapes)
			{
				this.DrawArcAsImage(pen, x, y, width, height, startAngle, sweepAngle);
			}
		}

		/// <summary>
		/// 	Draws Bezier Curve to the Excel
		/// </summary>
		protected internal override void DrawBezier (Pen pen, float x1, float y1, float x2, float y2,
		    float x3, float y3, float x4, float y4)
		{
			if (this.Objects.IncludeShapes)
			{
				this.DrawBezierAsImage(pen, x1, y1, x2, y2, x3, y3, x4, y4);
			}
		}

		/// <summary>
		/// 	Draws Bezier Curve on Exported Excel File.
		/// </summary>
		protected internal override void DrawBeziers (Pen pen, PointF[] points)
		{
			// Multi-part shapes are flagged as grouped while their picture is written, and the
			// flag is cleared afterwards.
			this.isGroupedShape = true;
			if (this.Objects.IncludeShapes)
			{
				this.DrawBeziersAsImage(pen, points);
			}
			this.isGroupedShape = false;
		}

		/// <summary>
		/// 	Draws Closed Curve on Excel File from given set of poitns
		/// </summary>
		protected internal override void DrawClosedCurve (Pen pen, PointF[] points,
		    float tension, FillMode fillmode)
		{
			this.isGroupedShape = true;
			if (this.Objects.IncludeShapes)
			{
				this.DrawClosedCurveAsImage(pen, null, points, fillmode, tension);
			}
			this.isGroupedShape = false;
		}

		/// <summary>
		/// 	Draws Curve on the Excel Page
		/// </summary>
		protected internal override void DrawCurve (Pen pen, PointF[] points, float offset,
		    float numberOfSegments, float tension)
		{
			this.isGroupedShape = true;
			if (this.Objects.IncludeShapes)
			{
				this.DrawCurveAsImage(pen, points, (int)offset, (int)numberOfSegments, tension);
			}
			this.isGroupedShape = false;
		}

		/// <summary>
		/// 	Draws Ellipse on the Excel Page
		/// </summary>
		protected internal override void DrawEllipse (Pen pen, float x, float y, float width, float height)
		{
			if (this.Objects.IncludeShapes)
			{
				this.DrawEllipseAsImage(pen, null, x, y, width, height);
			}
		}

		/// <summary>
		/// 	Draws Line on Excel Page
		/// </summary>
		protected internal override void DrawLine (Pen pen, float x1, float y1, float x2, float y2)
		{
			if (this.Objects.IncludeLines)
			{
				// Lines become native line objects rather than pictures, and their bounding box is
				// converted to fractional cell positions. The direction is 0 for a line drawn down
				// and to the right, 1 down and left, 2 up and left, and 3 up and right, with y
				// growing downward; horizontal and vertical lines keep 0. A line from (100,40) to
				// (20,80) gives 1, with its box starting at x 20 and y 40.
				float w = Math.Abs(x2 - x1);
				float h = Math.Abs(y2 - y1);
				Color dColor = Color.Black;
				// A solid pen's color is read through a temporary SolidBrush, while other pens use
				// their own brush.
				if (pen.PenType == PenType.SolidColor)
				{
					using (SolidBrush solid = new SolidBrush(pen.Color)) dColor = CellText.GetColor(solid);
				}
				else
				{
					dColor = CellText.GetColor(pen.Brush);
				}
				this.AddColor(dColor);
				byte direction = 0;
				if ((y1 < y2) && (x1 < x2))
				{
					direction = 0;
				}
				else if ((y1 < y2) && (x1 > x2))
				{
					direction = 1;
				}
				else if ((y1 > y2) && (x1 > x2))
				{
					direction = 2;
				}
				else if ((y1 > y2) && (x1 < x2))
				{
					direction = 3;
				}
				float top = Math.Min(y1, y2);
				// When all pages go to one sheet, the line moves down by the height of the earlier
				// pages.
				if (this.Sheets.AllPagesInOne)
				{
					top += (this.CurrentPageNumber - 1) * this.PageProperties.PageHeight;
				}
				this.drawingWriter.WriteLine(ref this.pageStream, pen, this.GetColorIndex(dColor), this.ToColumn(Math.Min(x1, x2)), this.ToRow(top), this.ToColumn(Math.Min(x1, x2) + w), this.ToRow(top + h), direction);
			}
		}

		/// <summary>
		/// 	Draws Array of Lines on Excel page
		/// </summary>
		protected internal override void DrawLines (Pen pen, PointF[] points)
		{
			if (this.Objects.IncludeLines)
			{
				// Polylines are exported only when both lines and shapes are included.
				this.isGroupedShape = true;
				if (this.Objects.IncludeShapes)
				{
					this.DrawLinesAsImage(pen, points);
				}
				this.isGroupedShape = false;
			}
		}

		/// <summary>
		/// 	Draws Rectangle on Excel Page
		/// </summary>
		protected internal override void DrawRectangle (Pen pen, float x, float y, float width, float height)
		{
			if (this.Objects.IncludeShapes)
			{
				this.DrawRectangleAsImage(pen, null, x, y, width, height);
			}
		}

		/// <summary>
		/// 	Draws Array of Rectangle on Excel Page
		/// </summary>
		protected internal override void DrawRectangles (Pen pen, RectangleF[] rects)
		{
			this.isGroupedShape = true;
			if (this.Objects.IncludeShapes)
			{
				this.DrawRectanglesAsImage(pen, null, rects);
			}
			this.isGroupedShape = false;
		}

		/// <summary>
		/// 	Draws Text on Excel Choosing Right Font and Positioning for Only Text Cells
		/// </summary>
		protected internal override void DrawString (string s, Font font, Brush brush,
		    float x, float y, StringFormat format)
		{
			// Horizontal text becomes cells: the text is split at '\n', and each non-empty line is
			// added at y, which then moves down by the measured line height. Blank or vertical
			// text is instead drawn into a metafile and placed as a picture. Because | evaluates
			// both sides, format must not be null, even for blank text.
			if (! (s.Trim().Length == 0 | format.FormatFlags == StringFormatFlags.DirectionVertical))
			{
				String str = s;
				SizeF szText = new SizeF (0f, 0f);
				int i = str.IndexOf('\n');
				while (i >= 0)
				{
					s = str.Substring(0, i);
					str = str.Substring(i + 1, str.Length - i - 1);
					// A hidden Form supplies a window handle, so that a Graphics can measure the
					// line with the given font.
					Form cont = new Form();
					Graphics gfx = Graphics.FromHwnd(cont.Handle);
					// an empty line is no cell, but takes the height of a line
					szText = gfx.MeasureString(s.Length > 0 ? s : " ", font);
					gfx.Dispose();
					cont.Dispose();
					Color dColor = CellText.GetColor(brush);
					this.AddFont(font, dColor);
					this.AddColor(dColor);
					if (s.Length > 0) this.AddText(s, x, y, 0f, font, dColor);
					y += szText.Height;
					i = str.IndexOf('\n');
				}
				// The text after the last newline, or the whole text when there is none, becomes
				// the final cell.
				if (i == -1)
				{
					s = str;
					Color textColor = CellText.GetColor(brush);
					this.AddFont(font, textColor);
					this.AddColor(textColor);
					this.AddText(s, x, y, 0f, font, textColor);
					return;
				}
			}
			else
			{
				// The text is drawn into a metafile bound to hDC and placed as a picture at the
				// same point.
				MemoryStream ms = new MemoryStream();
				Metafile metafile = new Metafile(ms, this.hDC);
				Graphics graphics = Graphics.FromImage(metafile);
				graphics.DrawString(s, font, brush, x, y, format);
				graphics.Dispose();
				this.DrawImage(metafile, x, y, metafile.Width, metafile.Height);
				metafile.Dispose();
			}
		}

		/// <summary>
		/// 	Draws String Within Speficied Boundaries
		/// 	This Method Wraps the Text into Lines and then Calls DrawString for each Line
		/// </summary>
		protected internal override void DrawString (string s, Font font, Brush brush,
		    RectangleF layoutRectangle, StringFormat format)
		{
			// Wraps text to the rectangle's width and sends each line to the point overload, one
			// line height lower each time. Wrapping is attempted only when the text is too wide or
			// contains a '\n' after its first character.
			PointF ptRect = layoutRectangle.Location;
			double distanceAllowed = layoutRectangle.Width;
			double ctlHeight = layoutRectangle.Height;
			string str = s;
			int lineCount = 0;
			SizeF szLine;
			Form cont = new Form();
			Graphics graphics = Graphics.FromHwnd(cont.Handle);
			SizeF szText = graphics.MeasureString(s, font);
			string strcache = "";
			int j = 1;
			int lastpos = 0;
			int lastSpacePos = 0;
			double offset = this.GetOffset("s", font);

			if ((szText.Width > distanceAllowed) || (str.IndexOf('\n') > 0))
			{
				while (j <= str.Length)
				{
					strcache = str.Substring(0, j);
					lastpos = (int)graphics.MeasureString(strcache, font).Width;
					// The prefix grows one character at a time until it is wider than the width
					// minus a margin from GetOffset. The line then breaks at the last space after
					// position 0, dropping that space, or otherwise just before the character that
					// overflowed.
					if (lastpos > (distanceAllowed - offset))
					{
						lastSpacePos = strcache.LastIndexOf(" ");
						if (lastSpacePos > 0)
						{
							strcache = strcache.Substring(0, lastSpacePos);
							str = str.Substring(lastSpacePos + 1, str.Length - (lastSpacePos + 1));
						}
						else
						{
							// a line holds one character at least, as narrow as the layout may be
							int cut = Math.Max(j - 1, 1);
							strcache = str.Substring(0, cut);
							str = str.Substring(cut, str.Length - cut);
						}
						szLine = graphics.MeasureString(strcache, font);

						this.DrawString(strcache, font, brush, ptRect.X, ptRect.Y + lineCount * szLine.Height, format);
						lineCount++;
						// j restarts at 0, and the increment below makes it 1, so measuring begins
						// again on the rest of the text.
						j = 0;
					}
					else
					{
						// A newline within the width ends the line early, and the newline is
						// trimmed from the drawn text.
						if (strcache[j - 1] == '\n')
						{
							str = str.Substring(j, str.Length - j);
							strcache = strcache.Trim('\n');
							szLine = graphics.MeasureString(strcache, font);
							this.DrawString(strcache, font, brush, ptRect.X, ptRect.Y + lineCount * szLine.Height, format);
							lineCount++;
							j = 0;
						}
					}
					j++;
				}
			}
			szLine = graphics.MeasureString(str, font);
			// Only the last remaining line is checked against the rectangle height; it is dropped
			// when its top would fall at or below the bottom.
			if (lineCount * szLine.Height < ctlHeight)
			{
				this.DrawString(str, font, brush, ptRect.X, ptRect.Y + lineCount * szLine.Height, format);
			}
			graphics.Dispose();
			cont.Dispose();
		}

		protected internal override void DrawHyperlink(String s, string href, Font font, Brush brush, float x, float y, StringFormat format)
		{
			// The link target is not written; the text is exported as an ordinary string.
			DrawString(s, font, brush, x, y, format);
		}

		protected internal override void DrawHyperlink(String s, string href, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format)
		{
			DrawString(s, font, brush, layoutRectangle, format);
		}

		/// <summary>
		/// 	Draws Pie on Excel Page
		/// </summary>
		protected internal override void DrawPie (Pen pen, float x, float y, float width, float height,
		    float startAngle, float sweepAngle)
		{
			this.isGroupedShape = true;
			if (this.Objects.IncludeShapes)
			{
				this.DrawPieAsImage(pen, null, x, y, width, height, startAngle, sweepAngle);
			}
			this.isGroupedShape = false;
		}

		/// <summary>
		/// 	Draws Polygon on Excel Page from given set of points
		/// </summary>
		protected internal override void DrawPolygon (Pen pen, PointF[] points)
		{
			if (this.Objects.IncludeShapes)
			{
				this.DrawPolygonAsImage(pen, null, points, FillMode.Alternate);
			}
		}		

        /// <summary>
        /// Draws The Specified Image As Image Object in Excel Page
        /// </summary>
        protected internal override void DrawImage(Image image, float x, float y,
            float width, float height) {
          if (this.Objects.IncludeImages) {
            // A metafile is replayed into a new metafile scaled to the requested width and height,
            // so it stays vector.
            if (image is Metafile) {
              MemoryStream ms = new MemoryStream();
              Metafile metafile = new Metafile(ms, this.hDC);
              Graphics graphics = Graphics.FromImage(metafile);
              graphics.DrawImage(image, 0, 0, width, height);
              graphics.Dispose();
              ms.Close();
              this.DrawImage(metafile, x, y);
              metafile.Dispose();
            } else {
              int imgW = (int)(width);
              int imgH = (int)(height);
              // Indexed pixel formats are replaced by 32-bit ARGB, because GDI+ cannot create a
              // Graphics on an indexed bitmap; the bitmap's size is the requested size truncated
              // to whole pixels.
              Bitmap bmp = new Bitmap(imgW, imgH, (image.PixelFormat & PixelFormat.Indexed) != 0 ? PixelFormat.Format32bppArgb : image.PixelFormat);
              Graphics graphics = Graphics.FromImage(bmp);

              // Re-added white background
              graphics.Clear(Color.White);

              graphics.DrawImage(image, 0, 0, width, height);
              graphics.Dispose();
              this.DrawImage(bmp, x, y);
              bmp.Dispose();
            }
          }
        }

		/// <summary>
		/// 	Draws Image on Excel File
		/// </summary>
		protected internal override void DrawImage (Image image, float x, float y)
		{
			ExcelImageFormat chosenFormat = this.Objects.ImageEncodeFormat;
			// Bitmaps and images produced from complex brushes are encoded as BMP, and the chosen
			// format is put back after the picture is written.
			if (this.isComplexBrush | image is Bitmap)
			{
				this.Objects.ImageEncodeFormat = ExcelImageFormat.BMP;
			}
			// Shapes arrive here as pictures, so either include flag lets the picture through.
			if (this.Objects.IncludeImages || this.Objects.IncludeShapes)
			{
				try
				{
					if (this.Sheets.AllPagesInOne)
					{
						y += (this.CurrentPageNumber - 1) * this.PageProperties.PageHeight;
					}
					// Position and size are converted to fractional cells, with the size taken
					// from the image's own Width and Height.
					this.drawingWriter.WritePicture(image, ref this.pageStream, this.Objects.ImageEncodeFormat,
                         this.ToColumn(x), this.ToRow(y), this.ToColumn(image.Width), this.ToRow(image.Height),
                         this.isGroupedShape);
					this.Objects.ImageEncodeFormat = chosenFormat;
				}
				catch (Exception ex)
				{
					this.RaiseError(ex.Message);
					this.IsExportCanceled = true;
				}
			}
		}

		/// <summary>
		/// 	Draws FillClosedCurve on Excel File
		/// </summary>
		protected internal override void FillClosedCurve (Brush brush, PointF[] points,
		    FillMode fillmode, float tension)
		{
			// The brush is checked before drawing so that DrawImage can pick BMP for it, and the
			// flag is cleared afterwards, as in the other fill methods.
			this.CheckBrush(brush);
			this.isGroupedShape = true;
			if (this.Objects.IncludeShapes)
			{
				this.DrawClosedCurveAsImage(null, brush, points, fillmode, tension);
			}
			this.isGroupedShape = false;
			this.isComplexBrush = false;
		}

		/// <summary>
		/// 	Draws FillEllipse on Excel
		/// </summary>
		protected internal override void FillEllipse (Brush brush, float x, float y, float width, float height)
		{
			this.CheckBrush(brush);
			if (this.Objects.IncludeShapes)
			{
				this.DrawEllipseAsImage(null, brush, x, y, width, height);
			}
			this.isComplexBrush = false;
		}

		/// <summary>
		/// 	Draws FillPie on  Excel File
		/// </summary>
		protected internal override void FillPie (Brush brush, float x, float y, float width, float height,
		    float startAngle, float sweepAngle)
		{
			this.CheckBrush(brush);
			this.isGroupedShape = true;
			if (this.Objects.IncludeShapes)
			{
				this.DrawPieAsImage(null, brush, x, y, width, height, startAngle, sweepAngle);
			}
			this.isGroupedShape = false;
			this.isComplexBrush = false;
		}

		/// <summary>
		/// 	Draws FillPolygon on Excel File
		/// </summary>
		protected internal override void FillPolygon (Brush brush, PointF[] points, FillMode fillMode)
		{
			this.CheckBrush(brush);
			if (this.Objects.IncludeShapes)
			{
				this.DrawPolygonAsImage(null, brush, points, fillMode);
			}
			this.isComplexBrush = false;
		}

		/// <summary>
		/// 	Draws FillRectangle on Excel File
		/// </summary>
		protected internal override void FillRectangle (Brush brush, float x, float y, float width, float height)
		{
			this.CheckBrush(brush);
			if (this.Objects.IncludeShapes)
			{
				this.DrawRectangleAsImage(null, brush, x, y, width, height);
			}
			this.isComplexBrush = false;
		}

		/// <summary>
		/// 	Draws FillRectangles on Excel File
		/// </summary>
		protected internal override void FillRectangles (Brush brush, RectangleF[] rects)
		{
			this.CheckBrush(brush);
			this.isGroupedShape = true;
			if (this.Objects.IncludeShapes)
			{
				this.DrawRectanglesAsImage(null, brush, rects);
			}
			this.isGroupedShape = false;
			this.isComplexBrush = false;
		}

        #endregion
    }
}
