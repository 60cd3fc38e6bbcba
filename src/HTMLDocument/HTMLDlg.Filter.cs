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
			lbCategory.Items.Add(A3.strPagesFolderName);
			lbCategory.Items.Add(A3.strNavigatorFolderName);
			lbCategory.Items.Add(A3.strCSSFolderName);
			lbCategory.Items.Add(A3.strJavaScriptFolderName);
		}

		/// <summary>
		/// Keeps the image folder "name_Files" in step with the file name until the user edits it
		/// </summary>
		private void edFilename_TextChanged(object sender, EventArgs e)
		{
			string folder = string.Format(A3.strSubDirectoryExt, Path.GetFileNameWithoutExtension(edFilename.Text));
			if (txtImageFolder.Text.Length == 0 || txtImageFolder.Text == PreviousImageFolder)
			{
				txtImageFolder.Text = folder;
			}
			PreviousImageFolder = folder;
		}
	}
}
