/*
 * Checks PDF encryption. Encrypted exports a page with both passwords set, copying turned off and
 * a title; qpdf, pdftotext and pdfinfo then open it with the reader, owner and a wrong password. A
 * second test computes the 32-bit permission value straight from the flags.
 */
using System;
using NUnit.Framework;
using JalnoTra.DigitalDocumentCreation.PDFDocument;

namespace JalnoTra.DigitalDocumentCreation.Tests
{
	[TestFixture]
	public class PdfSecurityTests
	{
		private static string Encrypted(PDFEncryptionLevel level)
		{
			return PdfTests.Export(delegate(PDF pdf)
			{
				pdf.DocumentSecurity.EncryptDocument = true;
				pdf.DocumentSecurity.EncryptionLevel = level;
				pdf.DocumentSecurity.UserPassword = "reader";
				pdf.DocumentSecurity.MasterPassword = "owner";
				pdf.DocumentSecurity.Permissions.EnableCopying = false;
				pdf.DocumentInfo.Title = "Secret";
			}, delegate(Graphics g) { g.DrawString("Encrypted text", new System.Drawing.Font("DejaVu Sans", 12), System.Drawing.Brushes.Black, 40, 40); });
		}

		[TestCase(PDFEncryptionLevel.el128bit, "R = 3")]
		[TestCase(PDFEncryptionLevel.el40bit, "R = 2")]
		public void EncryptedPdfOpensWithEitherPasswordOnly(PDFEncryptionLevel level, string revision)
		{
			string file = Encrypted(level);

			// qpdf reports the standard security handler revision: 3 for 128-bit keys and 2 for
			// 40-bit keys.
			StringAssert.Contains(revision, PdfTests.Run("qpdf", "--show-encryption --password=reader " + file));
			StringAssert.Contains("No syntax or stream encoding errors", PdfTests.Run("qpdf", "--check --password=reader " + file));
			StringAssert.Contains("No syntax or stream encoding errors", PdfTests.Run("qpdf", "--check --password=owner " + file));
			// The error comes on standard error, which Run merges into its result.
			StringAssert.Contains("invalid password", PdfTests.Run("qpdf", "--check --password=wrong " + file));
			StringAssert.Contains("Encrypted text", PdfTests.Run("pdftotext", "-upw reader " + file + " -"));
			StringAssert.Contains("Title:           Secret", PdfTests.Run("pdfinfo", "-upw reader " + file));
			StringAssert.Contains("copy:no", PdfTests.Run("pdfinfo", "-upw reader " + file));
		}

		/// <summary>
		/// With every flag on, only the two lowest bits are clear, giving -4. Each flag turned off
		/// clears further bits, making the value more negative.
		/// </summary>
		[TestCase(true, true, true, -4)]
		[TestCase(false, false, false, -3904)]
		[TestCase(true, false, false, -1852)]
		[TestCase(false, true, true, -2056)]
		public void PermissionsGiveThePValue(bool printing, bool copying, bool modifying, int p)
		{
			PDFPermissions permissions = new Graphics().PDFProperties.DocumentSecurity.Permissions;
			permissions.EnablePrinting = printing;
			permissions.EnableCopying = copying;
			permissions.EnableModifying = modifying;

			Assert.AreEqual(p, permissions.PDFPermissions32());
		}
	}
}
