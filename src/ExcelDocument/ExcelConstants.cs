using System;
using System.Drawing;

namespace JalnoTra.DigitalDocumentCreation.ExcelDocument
{
	/// <summary>
	/// Excel object type enumeration.
	/// </summary>
	internal enum ExcelObjectType
	{
		/// <summary>
		/// Values are implicit, 0 through 19 in this order, so inserting or reordering members
		/// shifts every later number.
		/// </summary>
		Group,
		Line,
		Rectangle,
		Oval,
		Arc,
		Chart,
		Text,
		Button,
		Picture,
		Polygon,
		CheckBox,
		OptionButton,
		EditBox,
		label,
		DialogFrame,
		Spinner,
		ScrollBar,
		ListBox,
		GroupBox,
		DropDown
	}
	/// <summary>
	/// Image alignment enumeration.
	/// </summary>
	internal enum ImageAlignment
	{
		/// <summary>
		/// Implicit values run from Bottom = 0 to Right = 4.
		/// </summary>
		Bottom,
		Top,
		Center,
		Left,
		Right
	}
	/// <summary>
	/// Exported image format enumeration.
	/// </summary>
	public enum ExcelImageFormat
	{
		/// <summary>
		/// Bitmap image.
		/// </summary>
		BMP,
		/// <summary>
		/// Windows metafile image.
		/// </summary>
		WMF,
		/// <summary>
		/// As the image is: a bitmap as BMP, a metafile as WMF.
		/// </summary>
		AsIs
	}
	/// <summary>
	/// Cell value type enumeration.
	/// </summary>
	internal enum CellValueType
	{
		/// <summary>
		/// String is 0 and is the default of an unset field of this type.
		/// </summary>
		String,
		Integer,
		Double,
		Currency,
		Percentage
	}
	/// <summary>
	/// Spacing modes enumeration.
	/// </summary>
	public enum TextSpacing
	{
		/// <summary>
		/// Actual.
		/// </summary>
		Actual,
		/// <summary>
		/// No blank.
		/// </summary>
		NoBlank,
		/// <summary>
		/// One blank.
		/// </summary>
		OneBlank,
		/// <summary>
		/// Two blank.
		/// </summary>
		TwoBlank,
		/// <summary>
		/// Three blank.
		/// </summary>
		ThreeBlank,
		/// <summary>
		/// Four blank.
		/// </summary>
		FourBlank,
		/// <summary>
		/// Five blank.
		/// </summary>
		FiveBlank
	}
}
