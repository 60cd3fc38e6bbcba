/*
 * Holds the component's fixed texts as read-only static fields, grouped by use: call-order and
 * progress messages, captions of the setup dialogs' pages, the worksheet export's file filter and
 * option descriptions, and the image file filter shared by the dialogs.
 */
namespace JalnoTra.DigitalDocumentCreation
{
	/// <summary>
	/// Texts and settings of the component
	/// </summary>
	internal sealed class Constants
	{
		internal static readonly string VERSION = "1.0.0";
		internal static readonly string ErrorCaption = CommonConstants.strProductName + " - Error";
		internal static readonly string CallOrderError = "BeginDoc, BeginPage, EndPage and EndDoc were called out of order.";
		internal static readonly string ProgressStartText = "Creating the document...";
		/// <summary>
		/// {0} is a placeholder for the page number, to be filled in with string.Format.
		/// </summary>
		internal static readonly string ProgressPageText = "Creating page {0}...";
		internal static readonly string ProgressEndText = "Finishing the document...";
		internal static readonly string ProductPageUrl = "http://www.jalnotra.com/DigitalDocumentCreation";
	}

	/// <summary>
	/// Captions of the setup dialogs' pages
	/// </summary>
	internal sealed class Messages
	{
		internal static readonly string msgSave = "Save";
		internal static readonly string msgDocument = "Document Properties";
		internal static readonly string msgImages = "Images & Shapes";
	}

	/// <summary>
	/// Texts of the Excel export and its dialog
	/// </summary>
	internal sealed class StringResources
	{
		internal static readonly string STR_FileFormat = "Microsoft Excel Worksheet (*.xls)";
		/// <summary>
		/// The extension is stored without a leading dot.
		/// </summary>
		internal static readonly string STR_DefaultExtension = "xls";
		internal static readonly string Sheets = "Sheets";
		internal static readonly string Objects = "Objects";
		internal static readonly string Cell = "Cell";
		/// <summary>
		/// This text and the next describe the two values of CellProperties.AllTextInGeneralFormat:
		/// true here, false below.
		/// </summary>
		internal static readonly string CellAsText = "Every text is written in a cell of General format, as text.";
		internal static readonly string BestCellFormat = "Numbers, currency and percentages are written as numbers in their formats; other text as text.";
	}
}

namespace JalnoTra.DigitalDocumentCreation
{
	/// <summary>
	/// File dialog filters shared by the setup dialogs
	/// </summary>
	internal sealed class ExportFilterStrings
	{
		/// <summary>
		/// A FileDialog filter: a description, a bar, then the patterns separated by semicolons.
		/// </summary>
		internal static readonly string ImageFilterStr = "Image Files (*.gif;*.jpg;*.jpeg;*.png;*.bmp)|*.gif;*.jpg;*.jpeg;*.png;*.bmp";
	}
}
