/*
 * Shows a fixed dialog, built in code, that says the product is not registered, links to the
 * product page and takes a licence key. Register checks the trimmed key. A valid key is saved and
 * the form closes with OK; any other key leaves the form open with a message in lblStatus. Close
 * or Escape ends the dialog with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalnoTra.DigitalDocumentCreation.ProductRegistration
{
	/// <summary>
	/// Tells the user this copy is not registered and takes a licence key
	/// </summary>
	internal sealed class RegistrationForm : Form
	{
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Label lblKey;
		/// <summary>
		/// The key box, status label and Register button are internal so that other code in the
		/// assembly can reach them.
		/// </summary>
		internal System.Windows.Forms.TextBox txtKey;
		internal System.Windows.Forms.Label lblStatus;
		internal System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.LinkLabel lnkProductPage;

		internal RegistrationForm()
		{
			this.lblMessage = new Label();
			this.lblKey = new Label();
			this.txtKey = new TextBox();
			this.lblStatus = new Label();
			this.btnRegister = new Button();
			this.btnClose = new Button();
			this.lnkProductPage = new LinkLabel();

			// Controls sit on a 12-pixel margin inside a 420-pixel client width: 12 + 396 = 408,
			// the key box runs to 96 + 312 = 408, and the buttons end at 252 + 75 = 327 and 333 +
			// 75 = 408.
			this.lblMessage.Location = new Point(12, 12);
			this.lblMessage.Size = new Size(396, 48);
			this.lblMessage.Text = "This copy of " + CommonConstants.strProductName + " is not registered. " +
				"Enter your licence key to register it.";
			this.lnkProductPage.Location = new Point(12, 62);
			this.lnkProductPage.Size = new Size(396, 18);
			this.lnkProductPage.Text = Constants.ProductPageUrl;
			this.lnkProductPage.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkProductPage_LinkClicked);
			this.lblKey.Location = new Point(12, 92);
			this.lblKey.Size = new Size(80, 18);
			this.lblKey.Text = "Licence Key";
			this.txtKey.Location = new Point(96, 90);
			this.txtKey.Size = new Size(312, 20);
			this.lblStatus.Location = new Point(12, 118);
			this.lblStatus.Size = new Size(396, 18);
			this.lblStatus.ForeColor = Color.DarkRed;
			this.btnRegister.Location = new Point(252, 144);
			this.btnRegister.Size = new Size(75, 23);
			this.btnRegister.Text = "Register";
			this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
			this.btnClose.Location = new Point(333, 144);
			this.btnClose.Size = new Size(75, 23);
			this.btnClose.Text = "Close";
			this.btnClose.DialogResult = DialogResult.Cancel;

			// Enter presses Register and Escape presses Close, whose DialogResult of Cancel closes
			// the form when it is shown modally.
			this.AcceptButton = this.btnRegister;
			this.CancelButton = this.btnClose;
			this.ClientSize = new Size(420, 180);
			this.Controls.AddRange(new Control[] {this.lblMessage, this.lnkProductPage, this.lblKey, this.txtKey,
				this.lblStatus, this.btnRegister, this.btnClose});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = CommonConstants.strProductName + " - Registration";
		}

		/// <summary>
		/// Saves a valid key in the licence file beside the assembly; refuses any other
		/// </summary>
		private void btnRegister_Click(object sender, EventArgs e)
		{
			RegistrationKey key = new RegistrationKey();
			if (key.Validate(this.txtKey.Text.Trim()))
			{
				key.SaveLicenseFile("");
				this.DialogResult = DialogResult.OK;
				// DialogResult is set to OK before Close so that a caller of ShowDialog can tell a
				// registration from a dismissal.
				this.Close();
			}
			else
			{
				this.lblStatus.Text = "The licence key is not valid.";
			}
		}

		private void lnkProductPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// A failure to start a handler for the URL is swallowed so that the dialog stays
				// usable.
				System.Diagnostics.Process.Start(Constants.ProductPageUrl);
			}
			catch
			{
			}
		}
	}
}
