/*
 * Builds the image-export page of a MainDlg setup dialog: a tab with two scale boxes, a
 * text-contrast box and drop-downs for the GDI+ smoothing and pixel-offset modes, plus a matching
 * category entry. The constructor hooks the form's Load event to MainDlg_Load, which adds the
 * categories and then calls LoadFromFilter to copy the filter's ImageProperties into the controls.
 * btnOk_Click writes the controls back into those properties before the base handler stores the
 * file name and closes the form with OK.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JalnoTra.DigitalDocumentCreation.Images
{
	/// <summary>
	/// Setup dialog of the image export: the file and the image attributes
	/// </summary>
	internal sealed class ImageDlg : MainDlg
	{
		private System.Windows.Forms.TabPage tpImage;
		private System.Windows.Forms.Label lblImageProperties;
		private System.Windows.Forms.Label lblScaleX;
		private System.Windows.Forms.Label lblScaleY;
		private System.Windows.Forms.Label lblTextContrast;
		private System.Windows.Forms.Label lblSmoothingMode;
		private System.Windows.Forms.Label lblPixelOffsetMode;
		private System.Windows.Forms.NumericUpDown nudScaleX;
		private System.Windows.Forms.NumericUpDown nudScaleY;
		private System.Windows.Forms.NumericUpDown nudTextContrast;
		private System.Windows.Forms.ComboBox cbSmoothingMode;
		private System.Windows.Forms.ComboBox cbPixelOffsetMode;

		internal ImageDlg()
		{
			this.tpImage = new TabPage();
			this.lblImageProperties = new Label();
			// Rows sit 28 pixels apart starting at 48, below the 32-pixel header. Each label is
			// created inline so its field is set as its row is added. The scales take two decimals
			// from 0.01 to 100, and contrast takes whole numbers from 1 to 12.
			this.nudScaleX = this.AddNumber(this.lblScaleX = new Label(), "Scale X", 48, 2, 0.01m, 100m);
			this.nudScaleY = this.AddNumber(this.lblScaleY = new Label(), "Scale Y", 76, 2, 0.01m, 100m);
			this.nudTextContrast = this.AddNumber(this.lblTextContrast = new Label(), "Text Contrast", 104, 0, 1m, 12m);
			this.cbSmoothingMode = this.AddChoice(this.lblSmoothingMode = new Label(), "Smoothing Mode", 132, typeof(SmoothingMode));
			this.cbPixelOffsetMode = this.AddChoice(this.lblPixelOffsetMode = new Label(), "Pixel Offset Mode", 160, typeof(PixelOffsetMode));

			this.lblImageProperties.BackColor = SystemColors.GrayText;
			this.lblImageProperties.Dock = DockStyle.Top;
			this.lblImageProperties.Font = new Font("Verdana", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblImageProperties.ForeColor = Color.White;
			this.lblImageProperties.Size = new Size(382, 32);
			this.lblImageProperties.Text = ImageConstants.strImageSetupDialogText;
			this.lblImageProperties.TextAlign = ContentAlignment.MiddleCenter;
			this.tpImage.Controls.Add(this.lblImageProperties);
			this.tpImage.Size = new Size(382, 343);
			this.tpImage.Text = ImageConstants.strImageSetupDialogText;
			// The tab's caption equals the category AddCategory adds, so the category list finds
			// this page by its caption.
			this.tcExport.Controls.Add(this.tpImage);
			// MainDlg does not attach MainDlg_Load itself, so without this line the categories and
			// values would never be loaded.
			this.Load += new EventHandler(this.MainDlg_Load);
		}

		private NumericUpDown AddNumber(Label label, string text, int top, int decimals, decimal minimum, decimal maximum)
		{
			NumericUpDown number = new NumericUpDown();
			// The label sits 2 pixels lower than the box so that its text lines up with the text
			// in the box.
			label.Location = new Point(8, top + 2);
			label.Size = new Size(136, 16);
			label.Text = text;
			number.Location = new Point(152, top);
			number.Size = new Size(96, 20);
			number.DecimalPlaces = decimals;
			// Whole-number boxes step by 1 and the others by 0.1, so a scale of 1.00 steps to
			// 1.10.
			number.Increment = decimals == 0 ? 1m : 0.1m;
			number.Minimum = minimum;
			number.Maximum = maximum;
			this.tpImage.Controls.AddRange(new Control[] {label, number});
			return number;
		}

		private ComboBox AddChoice(Label label, string text, int top, Type values)
		{
			ComboBox choice = new ComboBox();
			label.Location = new Point(8, top + 2);
			label.Size = new Size(136, 16);
			label.Text = text;
			choice.Location = new Point(152, top);
			choice.Size = new Size(160, 21);
			choice.DropDownStyle = ComboBoxStyle.DropDownList;
			// Items are the enum's member names as strings. LoadFromFilter selects an item by
			// ToString, and btnOk_Click turns the selection back with Enum.Parse, so both sides
			// rely on the same names.
			foreach (string name in Enum.GetNames(values))
			{
				// The "Invalid" member is left out of the list so it cannot be picked.
				if (name != "Invalid")
				{
					choice.Items.Add(name);
				}
			}
			this.tpImage.Controls.AddRange(new Control[] {label, choice});
			return choice;
		}

		protected override void AddCategory()
		{
			base.AddCategory();
			this.lbCategory.Items.Add(ImageConstants.strImageSetupDialogText);
		}

		protected override void LoadFromFilter()
		{
			base.LoadFromFilter();
			if (this.ExportFilter == null) return;
			ImageProperties attributes = ((Images)this.ExportFilter).ImageAttributes;
			// A NumericUpDown throws when Value is set outside Minimum..Maximum, so each stored
			// value is clamped first. A ScaleX of 0 shows as 0.01, and 250 shows as 100.
			this.nudScaleX.Value = Math.Min(this.nudScaleX.Maximum, Math.Max(this.nudScaleX.Minimum, (decimal)attributes.ScaleX));
			this.nudScaleY.Value = Math.Min(this.nudScaleY.Maximum, Math.Max(this.nudScaleY.Minimum, (decimal)attributes.ScaleY));
			this.nudTextContrast.Value = Math.Min(this.nudTextContrast.Maximum, Math.Max(this.nudTextContrast.Minimum, attributes.TextContrast));
			this.cbSmoothingMode.SelectedItem = attributes.SmoothingModes.ToString();
			this.cbPixelOffsetMode.SelectedItem = attributes.PixelOffsetModes.ToString();
		}

		protected override void btnOk_Click(object sender, EventArgs e)
		{
			// The values go into the filter before the base handler runs, because that handler
			// closes the form.
			ImageProperties attributes = ((Images)this.ExportFilter).ImageAttributes;
			attributes.ScaleX = (float)this.nudScaleX.Value;
			attributes.ScaleY = (float)this.nudScaleY.Value;
			attributes.TextContrast = (int)this.nudTextContrast.Value;
			attributes.SmoothingModes = (SmoothingMode)Enum.Parse(typeof(SmoothingMode), (string)this.cbSmoothingMode.SelectedItem);
			attributes.PixelOffsetModes = (PixelOffsetMode)Enum.Parse(typeof(PixelOffsetMode), (string)this.cbPixelOffsetMode.SelectedItem);
			base.btnOk_Click(sender, e);
		}
	}
}
