using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using JalnoTra.DigitalDocumentCreation.Images;

namespace JalnoTra.DigitalDocumentCreation.Tests
{
	[TestFixture]
	public class ImageTests
	{
		[Test]
		public void ImageSetupDialogLoadsAndWritesBackTheAttributes()
		{
			Graphics g = new Graphics();
			g.SelectedFormat = DocumentFormats.PNG;
			Images.Images png = g.ImageProperties;
			decimal shownContrast = 0;
			DialogTests.WhenShown<B4>(delegate(B4 dialog)
			{
				shownContrast = DialogTests.Field<NumericUpDown>(dialog, "nudTextContrast").Value;
				DialogTests.Field<NumericUpDown>(dialog, "nudScaleX").Value = 2m;
				DialogTests.Field<ComboBox>(dialog, "cbSmoothingMode").SelectedItem = "AntiAlias";
				DialogTests.Field<Button>(dialog, "btnOk").PerformClick();
			});

			Assert.IsTrue(png.ShowSetupModal());
			Assert.AreEqual(4m, shownContrast);
			Assert.AreEqual(2f, png.ImageAttributes.ScaleX);
			Assert.AreEqual(1f, png.ImageAttributes.ScaleY);
			Assert.AreEqual(SmoothingMode.AntiAlias, png.ImageAttributes.SmoothingModes);
		}

		[Test]
		public void MetafileSaveErrorReachesOnErrorAndCancelsCleanly()
		{
			List<string> errors = new List<string>();
			Graphics g = CoreTests.Component(DocumentFormats.PNG, errors);
			string file = CoreTests.TempFile("page.png");
			g.ImageProperties.Save.FileName = file;
			g.BeginDoc();
			CoreTests.DrawPage(g, "one");
			CoreTests.DrawPage(g, "two");
			g.DrawHyperlink("link", "http://localhost/", new System.Drawing.Font("DejaVu Sans", 10), System.Drawing.Brushes.Blue, 0, 0, new System.Drawing.StringFormat());
			g.EndDoc();

			Assert.AreEqual(1, errors.Count);
			CollectionAssert.AreEqual(new string[] {file}, g.GetOutputFileNames());
			Assert.IsFalse(File.Exists(file));

			g.SelectedFormat = DocumentFormats.XML;
			g.SilentMode = true;
			g.XMLProperties.Save.FileName = CoreTests.TempFile("next.xml");
			g.BeginDoc();
			CoreTests.DrawPage(g, "next");
			g.EndDoc();
			Assert.IsTrue(File.Exists(g.XMLProperties.Save.FileName));
			Assert.AreEqual(1, errors.Count);
		}
	}
}
