/*
 * Dialog filter labels and short extensions for each image export format. Images reads them when
 * it picks its format and builds its save dialog filter. JPEG has two extensions, jpg and jpeg,
 * which the dialog offers together in one entry.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace JalnoTra.DigitalDocumentCreation.Images
{
	internal class ImageConstants : CommonConstants
	{
		#region "Fields"

		internal static string strBMPDialogFilter="Bitmap File (*.bmp)";
		internal static string strBMPShortExt="bmp";
		internal static string strEMFDialogFilter="Enhanced Metafile (*.emf)";
		internal static string strEMFShortExt="emf";
		internal static string strEXIFDialogFilter="Exchangeable Image File (*.exif)";
		internal static string strEXIFShortExt="exif";
		internal static string strGIFDialogFilter="Graphics Interchange Image File (*.gif)";
		internal static string strGIFShortExt="gif";
		internal static string strJPEGDialogFilter="JPEG File Interchange Format(*.jpeg;*.jpg)";
		internal static string strJPEGShortExt="jpg";
		internal static string strJPEGShortExt2="jpeg";
		internal static string strPNGDialogFilter="Portable Network Graphics Image File (*.png)";
		internal static string strPNGShortExt="png";
		internal static string strTIFFDialogFilter="Tag Image File Format (*.tiff)";
		internal static string strTIFFShortExt="tiff";
		internal static string strWMFDialogFilter="Windows Metafile (*.wmf)";
		internal static string strWMFShortExt="wmf";
		internal static string strImageSetupDialogText="Image Properties";

		#endregion
	}
}
