using System;
using JalnoTra.DigitalDocumentCreation.ZLIB;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	/// <summary>
	/// A5 is pretty much used as a Tools class
	/// </summary>
	internal class A5 : CommonConstants
	{
		internal static readonly string ie;
		internal static readonly string ig;
		internal static readonly string ih;

		internal static readonly string D0;
		internal static readonly string E0;
		internal static readonly string F0;
		internal static readonly string G0;
		internal static readonly string H0;

		internal static readonly int I0;
		internal static readonly int J0;
		internal static readonly int K0;
		internal static readonly int L0;
		internal static readonly int M0;

		internal static readonly int N0;
		internal static readonly string O0;

		internal static readonly string[] P0;
		internal static readonly string[] Q0;

		internal static readonly byte[] R0;
		internal static readonly byte[] S0;
		internal static readonly byte[] T0;
		internal static readonly byte[] U0;
		internal static readonly byte[] V0;
		internal static readonly byte[] W0;

		internal static readonly byte X0;
		internal static readonly byte Y0;
		internal static readonly byte Z0;
		internal static readonly byte a0;

		internal static readonly int[] b0;

		internal static readonly string[] c0;
		internal static readonly string[] d0;
		internal static readonly string[] e0;

		internal static readonly string[] f0;

		internal static string A0(int objectNumber)
		{
			return objectNumber.ToString() + " 0 obj";
		}

		internal static string B0(int objectNumber)
		{
			return objectNumber.ToString() + " 0 R";
		}


		internal static string C0(string text)
		{
			// properly escape back slash, left and right parentheses
			string s = text.Replace("\\", "\\\\");
			s = s.Replace("(", "\\(");
			s = s.Replace(")", "\\)");
			return s;
		}

		static A5()
		{
			ie =  "pdf";
			ig = "Adobe Acrobat Document (*.pdf)";
			ih = CommonConstants.strProductName + " - PDF";
			D0 = "Compression";
			E0 = "Font Embedding";
			F0 = "Document Security";
			G0 = "Viewer Preferences";
			H0 = "Slide Show";
			I0 = 1;
			J0 = 2;
			K0 = 3;
			L0 = 4;
			M0 = 5;
			N0 = 5;
			O0 = "The Passwords you typed do not match. Try again.";
			
			P0 = new string[] {"false", "true"};
			Q0 = new string[] {"0", "1"};

			R0 = new byte[] {0, 1};
			S0 = new byte[] {0, 2};
			T0 = new byte[] {0, 4};
			U0 = new byte[] {0, 8};
			V0 = new byte[] {0, 32};
			W0 = new byte[] {0, 64};

			X0 = 1;
			Y0 = 16;
			Z0 = 64;
			a0 = 4;

			
			b0 = new int[] { F8.BEST_COMPRESSION, F8.DEFAULT_COMPRESSION, F8.BEST_SPEED };

			c0 = new string[] {"40-Bit (Standard)", "128-Bit (5.x Compatible)"};

			d0 = new string[] {"SinglePage", "OneColumn", "TwoColumnLeft", "TwoColumnRight"};
			e0 = new string[] {"UseNone", "UseOutlines", "UseThumbs", "FullScreen"};

			f0 = new string[] {"/Split /Dm /H /M /I", 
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
