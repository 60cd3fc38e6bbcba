using System;
using System.IO;

namespace JalnoTra.DigitalDocumentCreation.HTMLDocument
{
	partial class HTMLDlg
	{
		/// <summary>
		/// The HTML filter the dialog sets up
		/// </summary>
		private HTML HTMLFilter
		{
			get { return (HTML)this.ExportFilter; }
		}

		protected override void AddCategory()
		{
			base.AddCategory();
			lbCategory.Items.Add(HTMLConstants.strPagesFolderName);
			lbCategory.Items.Add(HTMLConstants.strNavigatorFolderName);
			lbCategory.Items.Add(HTMLConstants.strCSSFolderName);
			lbCategory.Items.Add(HTMLConstants.strJavaScriptFolderName);
		}

		/// <summary>
		/// Keeps the image folder "name_Files" in step with the file name until the user edits it
		/// </summary>
		private void edFilename_TextChanged(object sender, EventArgs e)
		{
			string folder = string.Format(HTMLConstants.strSubDirectoryExt, Path.GetFileNameWithoutExtension(edFilename.Text));
			// The folder follows the file name only while it is empty or still holds the last
			// automatic value. A folder the user typed is kept.
			if (txtImageFolder.Text.Length == 0 || txtImageFolder.Text == PreviousImageFolder)
			{
				txtImageFolder.Text = folder;
			}
			// The automatic value is remembered even when it is not applied, so the next
			// comparison uses the current file name.
			PreviousImageFolder = folder;
		}
	}
}
