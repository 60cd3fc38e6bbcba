/*
 * Edits the Excel export settings. The constructor fills the line-spacing and image-format lists
 * from enum names. LoadFromFilter copies the filter's sheet, object and cell options into the
 * controls, and btnOk_Click copies them back before passing control to the base dialog. Both
 * directions cast ExportFilter to Excel, so the filter must be of that type. The two-entry
 * cell-format list drives the description label through ProcessMouseDown.
 */
using System;
using System.Windows.Forms;

namespace JalnoTra.DigitalDocumentCreation.ExcelDocument
{
	/// <summary>
	/// Dialog box that is used to customize the Excel export settings
	/// </summary>
	internal sealed partial class EXCELDlg: DocumentDlg
	{
		#region Constructor
		internal EXCELDlg() : base()
		{
			InitializeComponent();
			this.SetEnabled(pbAllPAgesInOne);
			this.SetEnabled(pbSeparateFilePerPage);
			this.SetEnabled(pbSeparateSheetPerPage);
			
			this.Text = CommonConstants.strProductName + " - EXCEL";
			SaveDialogFilter = StringResources.STR_FileFormat +  "|*." + StringResources.STR_DefaultExtension;
			
			// Populating the list boxes in the form
			cbLineSpacing.Items.Clear();
			// The item order follows Enum.GetNames, which sorts by underlying value. btnOk_Click
			// casts SelectedIndex straight back to the enum, so the enum values must run 0, 1, 2
			// and so on with no gaps.
			cbLineSpacing.Items.AddRange(System.Enum.GetNames(typeof(TextSpacing)));
			cbExportimageformat.Items.Clear();
			cbExportimageformat.Items.AddRange(System.Enum.GetNames(typeof(ExcelImageFormat)));
			
		}
		#endregion Constructor
		
		
		#region HandlerFunctions
		/// <summary>
		/// The filter is filled from the controls first, so it already holds the new settings when
		/// the base handler runs.
		/// </summary>
		protected override void btnOk_Click(object sender, System.EventArgs e)
		{
			// Filling the Excel class
			((Excel)ExportFilter).Sheets.AllPagesInOne = rbAllPAgesInOne.Checked;
			((Excel)ExportFilter).Sheets.OneSheetPerPage = rbSeparateSheetPerPage.Checked;
			((Excel)ExportFilter).Sheets.SeparateFilePerPage = rbSeparateFilePerPage.Checked;
			
			((Excel)ExportFilter).Objects.IncludeImages = chkIncludeImages.Checked;
            ((Excel)ExportFilter).Objects.ImageEncodeFormat = (ExcelImageFormat)cbExportimageformat.SelectedIndex;
			((Excel)ExportFilter).Objects.IncludeShapes = chkIncludeShapes.Checked;
			((Excel)ExportFilter).Objects.IncludeLines = chkIncludeLines.Checked;
			((Excel)ExportFilter).Objects.LineSpacing = (TextSpacing)cbLineSpacing.SelectedIndex;
			
			((Excel)ExportFilter).Cells.AllTextInGeneralFormat = lbCellFormat.GetSelected(0);
			((Excel)ExportFilter).Cells.RemoveBlankSpaces = chkRemoveSpaces.Checked;
			
			base.btnOk_Click(sender, e);
		}

		/// <summary>
		/// Adds the three Excel categories after whatever the base class adds.
		/// </summary>
		protected override void AddCategory()
		{
			base.AddCategory();
			lbCategory.Items.Add(StringResources.Sheets);
			lbCategory.Items.Add(StringResources.Objects);
			lbCategory.Items.Add(StringResources.Cell);
		}

		protected override void LoadFromFilter()
		{
			base.LoadFromFilter();
			
			if (ExportFilter != null) 
			{
				rbAllPAgesInOne.Checked = ((Excel)ExportFilter).Sheets.AllPagesInOne;
				rbSeparateSheetPerPage.Checked = ((Excel)ExportFilter).Sheets.OneSheetPerPage;
				rbSeparateFilePerPage.Checked = ((Excel)ExportFilter).Sheets.SeparateFilePerPage;
				
				chkIncludeImages.Checked = ((Excel)ExportFilter).Objects.IncludeImages;
				// The image format is restored by casting the enum value to an index, while line
				// spacing below is looked up by name. A spacing value whose name is not in the
				// list gives index -1 and clears the selection.
				cbExportimageformat.SelectedIndex = (int)((Excel)ExportFilter).Objects.ImageEncodeFormat;
				chkIncludeLines.Checked = ((Excel)ExportFilter).Objects.IncludeLines;
				chkIncludeShapes.Checked = ((Excel)ExportFilter).Objects.IncludeShapes;
				TextSpacing lineSpacing = ((Excel)ExportFilter).Objects.LineSpacing;
				cbLineSpacing.SelectedIndex = cbLineSpacing.Items.IndexOf(lineSpacing.ToString());
			
				chkRemoveSpaces.Checked = ((Excel)ExportFilter).Cells.RemoveBlankSpaces;
				// Index 0 stands for all text in general format, matching GetSelected(0) in
				// btnOk_Click.
				if (((Excel)ExportFilter).Cells.AllTextInGeneralFormat) 
				{
					lbCellFormat.SelectedIndex = 0;
				} 
				else 
				{
					lbCellFormat.SelectedIndex = 1;
				}
				// Refreshes the description label so it matches the selection just loaded.
				ProcessMouseDown();
			}
		}
		
		private void MsgLbCellFormatMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ProcessMouseDown();
		}
		
		private void ProcessMouseDown() 
		{
			// Any other index, such as -1 when nothing is selected, leaves the label text
			// unchanged.
			switch (lbCellFormat.SelectedIndex) 
			{
				case 0:
					lblCellFormatDesc.Text = StringResources.CellAsText;
					break;
				case 1:
					lblCellFormatDesc.Text = StringResources.BestCellFormat;
					break;
			}
		}
		
		private void ChkIncludeImagesCheckedChanged(object sender, System.EventArgs e)
		{
			// The image-format group is usable only while images are included. Setting Checked in
			// LoadFromFilter also raises this handler when the value changes.
			this.gbIncludeImages.Enabled = chkIncludeImages.Checked;
		}
		#endregion HandlerFunctions
	}
}
