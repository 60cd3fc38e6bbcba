/*
 * Shows a small fixed dialog with a message label and a Cancel button, with no control box, so
 * Cancel is the user's only way to stop the export. Pressing it only raises a flag that the
 * exporting code must poll through Canceled; the form neither closes itself nor stops any work.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalnoTra.DigitalDocumentCreation
{
	/// <summary>
	/// Shows the progress of an export and lets the user cancel it
	/// </summary>
	internal sealed class ProgressForm : Form
	{
		internal System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnCancel;
		private bool canceled;

		internal ProgressForm()
		{
			this.label1 = new Label();
			this.btnCancel = new Button();
			this.label1.Location = new Point(12, 16);
			this.label1.Size = new Size(296, 20);
			this.btnCancel.Location = new Point(120, 48);
			this.btnCancel.Size = new Size(80, 23);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.ClientSize = new Size(320, 84);
			this.Controls.AddRange(new Control[] {this.label1, this.btnCancel});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = CommonConstants.strProductName;
		}

		/// <summary>
		/// True once the user pressed Cancel
		/// </summary>
		internal bool Canceled
		{
			get { return this.canceled; }
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// The flag is never cleared and the button is disabled, so a cancel cannot be undone
			// or repeated.
			this.canceled = true;
			this.btnCancel.Enabled = false;
		}
	}
}
