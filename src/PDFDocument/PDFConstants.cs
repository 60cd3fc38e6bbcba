/*
 * Shared static tables and formatting helpers for the PDF writer, filled once by the static
 * constructor. The five fixed object numbers name the objects PDF.EndDoc writes last, and
 * FixedObjects sets where dynamic numbering starts. The name arrays are indexed by integer values
 * of settings enums or by a bool converted to a byte, so their order has to match those values.
 */
using System;
using JalnoTra.DigitalDocumentCreation.ZLIB;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	/// <summary>
	/// PDFConstants is pretty much used as a Tools class
	/// </summary>
	internal class PDFConstants : CommonConstants
	{
		internal static readonly string strDefaultPDFExt;
		internal static readonly string strDialogFilter;
		internal static readonly string strDialogText;

		internal static readonly string TabCompression;
		internal static readonly string TabFontEmbedding;
		internal static readonly string TabDocumentSecurity;
		internal static readonly string TabViewerPreferences;
		internal static readonly string TabSlideShow;

		/// <summary>
		/// Numbers 1 to 5 are reserved from the start of every export because these objects are
		/// written after all pages.
		/// </summary>
		internal static readonly int CatalogObject;
		internal static readonly int PagesObject;
		internal static readonly int InfoObject;
		internal static readonly int ProcSetObject;
		internal static readonly int ResourcesObject;

		/// <summary>
		/// Equal to the highest fixed number; BeginDoc starts numbering at FixedObjects + 1.
		/// </summary>
		internal static readonly int FixedObjects;
		internal static readonly string ConfirmPassword;

		/// <summary>
		/// Indexed by Convert.ToByte of a bool: 0 for false, 1 for true.
		/// </summary>
		internal static readonly string[] BooleanNames;
		internal static readonly string[] BooleanDigits;

		/// <summary>
		/// Each pair turns a bool converted to a byte into 0 or the flag's bit, matching the PDF
		/// font descriptor /Flags bits.
		/// </summary>
		internal static readonly byte[] FixedPitchFlag;
		internal static readonly byte[] SerifFlag;
		internal static readonly byte[] SymbolicFlag;
		internal static readonly byte[] ScriptFlag;
		internal static readonly byte[] NonsymbolicFlag;
		internal static readonly byte[] ItalicFlag;

		internal static readonly byte TMPF_FIXED_PITCH;
		internal static readonly byte FF_ROMAN;
		internal static readonly byte FF_SCRIPT;
		internal static readonly byte TMPF_TRUETYPE;

		/// <summary>
		/// Ordered as the PDFCompressionLevel enum: Best, Default, Fastest.
		/// </summary>
		internal static readonly int[] CompressionLevels;

		internal static readonly string[] EncryptionLevelNames;
		internal static readonly string[] PageLayoutNames;
		internal static readonly string[] PageModeNames;

		internal static readonly string[] TransitionStyles;

		/// <summary>
		/// e.g. 7 gives '7 0 obj'; the generation number here is always 0.
		/// </summary>
		internal static string ObjectHeader(int objectNumber)
		{
			return objectNumber.ToString() + " 0 obj";
		}

		/// <summary>
		/// e.g. 7 gives '7 0 R'.
		/// </summary>
		internal static string ObjectReference(int objectNumber)
		{
			return objectNumber.ToString() + " 0 R";
		}


		internal static string EscapeString(string text)
		{
			// properly escape back slash, left and right parentheses
			string s = text.Replace("\\", "\\\\");
			s = s.Replace("(", "\\(");
			s = s.Replace(")", "\\)");
			return s;
		}

		static PDFConstants()
		{
			strDefaultPDFExt =  "pdf";
			strDialogFilter = "Adobe Acrobat Document (*.pdf)";
			strDialogText = CommonConstants.strProductName + " - PDF";
			TabCompression = "Compression";
			TabFontEmbedding = "Font Embedding";
			TabDocumentSecurity = "Document Security";
			TabViewerPreferences = "Viewer Preferences";
			TabSlideShow = "Slide Show";
			CatalogObject = 1;
			PagesObject = 2;
			InfoObject = 3;
			ProcSetObject = 4;
			ResourcesObject = 5;
			FixedObjects = 5;
			ConfirmPassword = "The Passwords you typed do not match. Try again.";
			
			BooleanNames = new string[] {"false", "true"};
			BooleanDigits = new string[] {"0", "1"};

			FixedPitchFlag = new byte[] {0, 1};
			SerifFlag = new byte[] {0, 2};
			SymbolicFlag = new byte[] {0, 4};
			ScriptFlag = new byte[] {0, 8};
			NonsymbolicFlag = new byte[] {0, 32};
			ItalicFlag = new byte[] {0, 64};

			TMPF_FIXED_PITCH = 1;
			FF_ROMAN = 16;
			FF_SCRIPT = 64;
			TMPF_TRUETYPE = 4;

			
			CompressionLevels = new int[] { Deflater.BEST_COMPRESSION, Deflater.DEFAULT_COMPRESSION, Deflater.BEST_SPEED };

			EncryptionLevelNames = new string[] {"40-Bit (Standard)", "128-Bit (5.x Compatible)"};

			PageLayoutNames = new string[] {"SinglePage", "OneColumn", "TwoColumnLeft", "TwoColumnRight"};
			PageModeNames = new string[] {"UseNone", "UseOutlines", "UseThumbs", "FullScreen"};

			// Indexed by the transition effect's integer value; EndPage skips the lookup for None.
			TransitionStyles = new string[] {"/Split /Dm /H /M /I", 
				"/Split /Dm /H /M /O",
				"/Split /Dm /V /M /I",
				"/Split /Dm /V /M /O",
				"/Blinds /Dm /H",
				"/Blinds /Dm /V",
				"/Box /M /I",
				"/Box /M /O",
				"/Wipe /Di 0",
				"/Wipe /Di 90",
				"/Wipe /Di 180",
				"/Wipe /Di 270",
				"/Dissolve",
				"/Glitter /Di 0",
				"/Glitter /Di 270",
				"/Glitter /Di 315",
				""};
		}
	}
}
