/*
 * Covers the image filter: the setup dialog's round trip of attribute values, and PNG export of
 * drawn pages. The dialog test installs a handler through DialogTests before opening the modal
 * setup. That lets the handler read, change and confirm the dialog while it is shown.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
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
			DialogTests.WhenShown<ImageDlg>(delegate(ImageDlg dialog)
			{
				shownContrast = DialogTests.Field<NumericUpDown>(dialog, "nudTextContrast").Value;
				DialogTests.Field<NumericUpDown>(dialog, "nudScaleX").Value = 2m;
				DialogTests.Field<ComboBox>(dialog, "cbSmoothingMode").SelectedItem = "AntiAlias";
				DialogTests.Field<Button>(dialog, "btnOk").PerformClick();
			});

			// The handler clicked OK, so the call returns true. ScaleX takes the new 2 while
			// ScaleY keeps its 1.
			Assert.IsTrue(png.ShowSetupModal());
			Assert.AreEqual(4m, shownContrast);
			Assert.AreEqual(2f, png.ImageAttributes.ScaleX);
			Assert.AreEqual(1f, png.ImageAttributes.ScaleY);
			Assert.AreEqual(SmoothingMode.AntiAlias, png.ImageAttributes.SmoothingModes);
		}

		[Test]
		public void PngExportWritesEachPageAsAnImageOfThePageSize()
		{
			Graphics g = CoreTests.Export(DocumentFormats.PNG, "page.png", delegate(Graphics c) { return c.ImageProperties; }, delegate(Images.Images png) { },
				delegate(Graphics c) { c.FillRectangle(Brushes.Red, 100, 200, 50, 40); },
				delegate(Graphics c) { c.FillRectangle(Brushes.Blue, 300, 400, 50, 40); });

			Assert.AreEqual(2, g.GetOutputFileNames().Count);
			Color[] colours = {Color.Red, Color.Blue};
			for (int i = 0; i < 2; i++)
			{
				using (Bitmap page = new Bitmap(g.GetOutputFileNames()[i]))
				{
					Assert.AreEqual(ImageFormat.Png, page.RawFormat);
					Assert.AreEqual(new Size(g.ImageProperties.PageProperties.PageWidth, g.ImageProperties.PageProperties.PageHeight), page.Size);
					// For page 0 this samples (125, 220), inside the red rectangle spanning
					// 100..150, 200..240. For page 1 it samples (325, 420), inside the blue one.
					Assert.AreEqual(colours[i].ToArgb(), page.GetPixel(125 + i * 200, 220 + i * 200).ToArgb());
					// The point inside the other page's rectangle must stay white, so shapes are
					// not carried over between pages.
					Assert.AreEqual(Color.White.ToArgb(), page.GetPixel(125 + (1 - i) * 200, 220 + (1 - i) * 200).ToArgb());
				}
			}
		}
	}
}
