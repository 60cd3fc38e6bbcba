using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace JalnoTra.DigitalDocumentCreation.ExcelDocument
{
	internal sealed partial class EXCELDlg: DocumentDlg
	{
		private System.Windows.Forms.TabPage tpSheets;
		private System.Windows.Forms.TabPage tpObjects;
		private System.Windows.Forms.TabPage tpCell;
		private System.Windows.Forms.Label lblSheets;
		private System.Windows.Forms.PictureBox pbSeparateSheetPerPage;
		private System.Windows.Forms.PictureBox pbAllPAgesInOne;
		private System.Windows.Forms.PictureBox pbSeparateFilePerPage;
		private System.Windows.Forms.GroupBox gbSheets;
		private System.Windows.Forms.ListBox lbCellFormat;
		private System.Windows.Forms.GroupBox gbCellAttributes;
		private System.Windows.Forms.CheckBox chkRemoveSpaces;
		private System.Windows.Forms.Label lblCellFormat;
		private System.Windows.Forms.RadioButton rbSeparateSheetPerPage;
		private System.Windows.Forms.RadioButton rbAllPAgesInOne;
		private System.Windows.Forms.RadioButton rbSeparateFilePerPage;
		private System.Windows.Forms.CheckBox chkIncludeImages;
		private System.Windows.Forms.CheckBox chkIncludeLines;
		private System.Windows.Forms.CheckBox chkIncludeShapes;
		private System.Windows.Forms.Label lblLineSpacing;
		private System.Windows.Forms.ComboBox cbLineSpacing;
		private System.Windows.Forms.Label lblCellFormatDesc;
		private System.Windows.Forms.GroupBox gbIncludeOptions;
		private System.Windows.Forms.Label pnlImages;
		private System.Windows.Forms.Label pnlCellOptions;
		private System.Windows.Forms.GroupBox gbIncludeImages;
		private System.Windows.Forms.ComboBox cbExportimageformat;
		private System.Windows.Forms.Label lblExportimageformat;
		/// <summary>
		///Required designer variable.
		///</summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EXCELDlg));
			this.tpSheets = new System.Windows.Forms.TabPage();
			this.gbSheets = new System.Windows.Forms.GroupBox();
			this.rbSeparateFilePerPage = new System.Windows.Forms.RadioButton();
			this.rbAllPAgesInOne = new System.Windows.Forms.RadioButton();
			this.rbSeparateSheetPerPage = new System.Windows.Forms.RadioButton();
			this.pbSeparateFilePerPage = new System.Windows.Forms.PictureBox();
			this.pbAllPAgesInOne = new System.Windows.Forms.PictureBox();
			this.pbSeparateSheetPerPage = new System.Windows.Forms.PictureBox();
			this.lblSheets = new System.Windows.Forms.Label();
			this.tpObjects = new System.Windows.Forms.TabPage();
			this.gbIncludeOptions = new System.Windows.Forms.GroupBox();
			this.chkIncludeImages = new System.Windows.Forms.CheckBox();
			this.gbIncludeImages = new System.Windows.Forms.GroupBox();
			this.cbExportimageformat = new System.Windows.Forms.ComboBox();
			this.lblExportimageformat = new System.Windows.Forms.Label();
			this.chkIncludeLines = new System.Windows.Forms.CheckBox();
			this.chkIncludeShapes = new System.Windows.Forms.CheckBox();
			this.cbLineSpacing = new System.Windows.Forms.ComboBox();
			this.lblLineSpacing = new System.Windows.Forms.Label();
			this.pnlImages = new System.Windows.Forms.Label();
			this.tpCell = new System.Windows.Forms.TabPage();
			this.gbCellAttributes = new System.Windows.Forms.GroupBox();
			this.lblCellFormatDesc = new System.Windows.Forms.Label();
			this.lbCellFormat = new System.Windows.Forms.ListBox();
			this.lblCellFormat = new System.Windows.Forms.Label();
			this.chkRemoveSpaces = new System.Windows.Forms.CheckBox();
			this.pnlCellOptions = new System.Windows.Forms.Label();
			this.tpSave.SuspendLayout();
			this.tcExport.SuspendLayout();
			this.tpSheets.SuspendLayout();
			this.gbSheets.SuspendLayout();
			this.tpObjects.SuspendLayout();
			this.gbIncludeOptions.SuspendLayout();
			this.gbIncludeImages.SuspendLayout();
			this.tpCell.SuspendLayout();
			this.gbCellAttributes.SuspendLayout();
			this.SuspendLayout();
			// 
			// edFilename
			// 
			this.edFilename.Visible = ((bool)(resources.GetObject("edFilename.Visible")));
			// 
			// tcExport
			// 
			this.tcExport.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.tpObjects,
				this.tpSheets,
				this.tpCell});
			this.tcExport.Visible = ((bool)(resources.GetObject("tcExport.Visible")));
			// 
			// btnOk
			// 
			this.btnOk.Visible = ((bool)(resources.GetObject("btnOk.Visible")));
			// 
			// btnCancel
			// 
			this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
			// 
			// lbCategory
			// 
			this.lbCategory.Items.AddRange(new object[] {
				resources.GetString("lbCategory.Items.Items"),
				resources.GetString("lbCategory.Items.Items1"),
				resources.GetString("lbCategory.Items.Items2"),
				resources.GetString("lbCategory.Items.Items3"),
				resources.GetString("lbCategory.Items.Items4"),
				resources.GetString("lbCategory.Items.Items5"),
				resources.GetString("lbCategory.Items.Items6"),
				resources.GetString("lbCategory.Items.Items7"),
				resources.GetString("lbCategory.Items.Items8"),
				resources.GetString("lbCategory.Items.Items9"),
				resources.GetString("lbCategory.Items.Items10"),
				resources.GetString("lbCategory.Items.Items11"),
				resources.GetString("lbCategory.Items.Items12"),
				resources.GetString("lbCategory.Items.Items13"),
				resources.GetString("lbCategory.Items.Items14"),
				resources.GetString("lbCategory.Items.Items15")});
			this.lbCategory.Visible = ((bool)(resources.GetObject("lbCategory.Visible")));
			// 
			// tpSheets
			// 
			this.tpSheets.AccessibleDescription = ((string)(resources.GetObject("tpSheets.AccessibleDescription")));
			this.tpSheets.AccessibleName = ((string)(resources.GetObject("tpSheets.AccessibleName")));
			this.tpSheets.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpSheets.Anchor")));
			this.tpSheets.AutoScroll = ((bool)(resources.GetObject("tpSheets.AutoScroll")));
			this.tpSheets.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpSheets.AutoScrollMargin")));
			this.tpSheets.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpSheets.AutoScrollMinSize")));
			this.tpSheets.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpSheets.BackgroundImage")));
			this.tpSheets.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.gbSheets,
				this.lblSheets});
			this.tpSheets.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpSheets.Dock")));
			this.tpSheets.Enabled = ((bool)(resources.GetObject("tpSheets.Enabled")));
			this.tpSheets.Font = ((System.Drawing.Font)(resources.GetObject("tpSheets.Font")));
			this.tpSheets.ImageIndex = ((int)(resources.GetObject("tpSheets.ImageIndex")));
			this.tpSheets.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpSheets.ImeMode")));
			this.tpSheets.Location = ((System.Drawing.Point)(resources.GetObject("tpSheets.Location")));
			this.tpSheets.Name = "tpSheets";
			this.tpSheets.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpSheets.RightToLeft")));
			this.tpSheets.Size = ((System.Drawing.Size)(resources.GetObject("tpSheets.Size")));
			this.tpSheets.TabIndex = ((int)(resources.GetObject("tpSheets.TabIndex")));
			this.tpSheets.Text = resources.GetString("tpSheets.Text");
			this.tpSheets.ToolTipText = resources.GetString("tpSheets.ToolTipText");
			this.tpSheets.Visible = ((bool)(resources.GetObject("tpSheets.Visible")));
			// 
			// gbSheets
			// 
			this.gbSheets.AccessibleDescription = ((string)(resources.GetObject("gbSheets.AccessibleDescription")));
			this.gbSheets.AccessibleName = ((string)(resources.GetObject("gbSheets.AccessibleName")));
			this.gbSheets.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbSheets.Anchor")));
			this.gbSheets.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbSheets.BackgroundImage")));
			this.gbSheets.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.rbSeparateFilePerPage,
				this.rbAllPAgesInOne,
				this.rbSeparateSheetPerPage,
				this.pbSeparateFilePerPage,
				this.pbAllPAgesInOne,
				this.pbSeparateSheetPerPage});
			this.gbSheets.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbSheets.Dock")));
			this.gbSheets.Enabled = ((bool)(resources.GetObject("gbSheets.Enabled")));
			this.gbSheets.Font = ((System.Drawing.Font)(resources.GetObject("gbSheets.Font")));
			this.gbSheets.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbSheets.ImeMode")));
			this.gbSheets.Location = ((System.Drawing.Point)(resources.GetObject("gbSheets.Location")));
			this.gbSheets.Name = "gbSheets";
			this.gbSheets.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbSheets.RightToLeft")));
			this.gbSheets.Size = ((System.Drawing.Size)(resources.GetObject("gbSheets.Size")));
			this.gbSheets.TabIndex = ((int)(resources.GetObject("gbSheets.TabIndex")));
			this.gbSheets.TabStop = false;
			this.gbSheets.Text = resources.GetString("gbSheets.Text");
			this.gbSheets.Visible = ((bool)(resources.GetObject("gbSheets.Visible")));
			// 
			// rbSeparateFilePerPage
			// 
			this.rbSeparateFilePerPage.AccessibleDescription = ((string)(resources.GetObject("rbSeparateFilePerPAge.AccessibleDescription")));
			this.rbSeparateFilePerPage.AccessibleName = ((string)(resources.GetObject("rbSeparateFilePerPAge.AccessibleName")));
			this.rbSeparateFilePerPage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbSeparateFilePerPAge.Anchor")));
			this.rbSeparateFilePerPage.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbSeparateFilePerPAge.Appearance")));
			this.rbSeparateFilePerPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbSeparateFilePerPAge.BackgroundImage")));
			this.rbSeparateFilePerPage.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSeparateFilePerPAge.CheckAlign")));
			this.rbSeparateFilePerPage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbSeparateFilePerPAge.Dock")));
			this.rbSeparateFilePerPage.Enabled = ((bool)(resources.GetObject("rbSeparateFilePerPAge.Enabled")));
			this.rbSeparateFilePerPage.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbSeparateFilePerPAge.FlatStyle")));
			this.rbSeparateFilePerPage.Font = ((System.Drawing.Font)(resources.GetObject("rbSeparateFilePerPAge.Font")));
			this.rbSeparateFilePerPage.Image = ((System.Drawing.Image)(resources.GetObject("rbSeparateFilePerPAge.Image")));
			this.rbSeparateFilePerPage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSeparateFilePerPAge.ImageAlign")));
			this.rbSeparateFilePerPage.ImageIndex = ((int)(resources.GetObject("rbSeparateFilePerPAge.ImageIndex")));
			this.rbSeparateFilePerPage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbSeparateFilePerPAge.ImeMode")));
			this.rbSeparateFilePerPage.Location = ((System.Drawing.Point)(resources.GetObject("rbSeparateFilePerPAge.Location")));
			this.rbSeparateFilePerPage.Name = "rbSeparateFilePerPAge";
			this.rbSeparateFilePerPage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbSeparateFilePerPAge.RightToLeft")));
			this.rbSeparateFilePerPage.Size = ((System.Drawing.Size)(resources.GetObject("rbSeparateFilePerPAge.Size")));
			this.rbSeparateFilePerPage.TabIndex = ((int)(resources.GetObject("rbSeparateFilePerPAge.TabIndex")));
			this.rbSeparateFilePerPage.Text = resources.GetString("rbSeparateFilePerPAge.Text");
			this.rbSeparateFilePerPage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSeparateFilePerPAge.TextAlign")));
			this.rbSeparateFilePerPage.Visible = ((bool)(resources.GetObject("rbSeparateFilePerPAge.Visible")));
			// 
			// rbAllPAgesInOne
			// 
			this.rbAllPAgesInOne.AccessibleDescription = ((string)(resources.GetObject("rbAllPAgesInOne.AccessibleDescription")));
			this.rbAllPAgesInOne.AccessibleName = ((string)(resources.GetObject("rbAllPAgesInOne.AccessibleName")));
			this.rbAllPAgesInOne.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbAllPAgesInOne.Anchor")));
			this.rbAllPAgesInOne.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbAllPAgesInOne.Appearance")));
			this.rbAllPAgesInOne.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbAllPAgesInOne.BackgroundImage")));
			this.rbAllPAgesInOne.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbAllPAgesInOne.CheckAlign")));
			this.rbAllPAgesInOne.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbAllPAgesInOne.Dock")));
			this.rbAllPAgesInOne.Enabled = ((bool)(resources.GetObject("rbAllPAgesInOne.Enabled")));
			this.rbAllPAgesInOne.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbAllPAgesInOne.FlatStyle")));
			this.rbAllPAgesInOne.Font = ((System.Drawing.Font)(resources.GetObject("rbAllPAgesInOne.Font")));
			this.rbAllPAgesInOne.Image = ((System.Drawing.Image)(resources.GetObject("rbAllPAgesInOne.Image")));
			this.rbAllPAgesInOne.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbAllPAgesInOne.ImageAlign")));
			this.rbAllPAgesInOne.ImageIndex = ((int)(resources.GetObject("rbAllPAgesInOne.ImageIndex")));
			this.rbAllPAgesInOne.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbAllPAgesInOne.ImeMode")));
			this.rbAllPAgesInOne.Location = ((System.Drawing.Point)(resources.GetObject("rbAllPAgesInOne.Location")));
			this.rbAllPAgesInOne.Name = "rbAllPAgesInOne";
			this.rbAllPAgesInOne.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbAllPAgesInOne.RightToLeft")));
			this.rbAllPAgesInOne.Size = ((System.Drawing.Size)(resources.GetObject("rbAllPAgesInOne.Size")));
			this.rbAllPAgesInOne.TabIndex = ((int)(resources.GetObject("rbAllPAgesInOne.TabIndex")));
			this.rbAllPAgesInOne.Text = resources.GetString("rbAllPAgesInOne.Text");
			this.rbAllPAgesInOne.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbAllPAgesInOne.TextAlign")));
			this.rbAllPAgesInOne.Visible = ((bool)(resources.GetObject("rbAllPAgesInOne.Visible")));
			// 
			// rbSeparateSheetPerPage
			// 
			this.rbSeparateSheetPerPage.AccessibleDescription = ((string)(resources.GetObject("rbSeparateSheetPerPage.AccessibleDescription")));
			this.rbSeparateSheetPerPage.AccessibleName = ((string)(resources.GetObject("rbSeparateSheetPerPage.AccessibleName")));
			this.rbSeparateSheetPerPage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbSeparateSheetPerPage.Anchor")));
			this.rbSeparateSheetPerPage.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbSeparateSheetPerPage.Appearance")));
			this.rbSeparateSheetPerPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbSeparateSheetPerPage.BackgroundImage")));
			this.rbSeparateSheetPerPage.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSeparateSheetPerPage.CheckAlign")));
			this.rbSeparateSheetPerPage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbSeparateSheetPerPage.Dock")));
			this.rbSeparateSheetPerPage.Enabled = ((bool)(resources.GetObject("rbSeparateSheetPerPage.Enabled")));
			this.rbSeparateSheetPerPage.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbSeparateSheetPerPage.FlatStyle")));
			this.rbSeparateSheetPerPage.Font = ((System.Drawing.Font)(resources.GetObject("rbSeparateSheetPerPage.Font")));
			this.rbSeparateSheetPerPage.Image = ((System.Drawing.Image)(resources.GetObject("rbSeparateSheetPerPage.Image")));
			this.rbSeparateSheetPerPage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSeparateSheetPerPage.ImageAlign")));
			this.rbSeparateSheetPerPage.ImageIndex = ((int)(resources.GetObject("rbSeparateSheetPerPage.ImageIndex")));
			this.rbSeparateSheetPerPage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbSeparateSheetPerPage.ImeMode")));
			this.rbSeparateSheetPerPage.Location = ((System.Drawing.Point)(resources.GetObject("rbSeparateSheetPerPage.Location")));
			this.rbSeparateSheetPerPage.Name = "rbSeparateSheetPerPage";
			this.rbSeparateSheetPerPage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbSeparateSheetPerPage.RightToLeft")));
			this.rbSeparateSheetPerPage.Size = ((System.Drawing.Size)(resources.GetObject("rbSeparateSheetPerPage.Size")));
			this.rbSeparateSheetPerPage.TabIndex = ((int)(resources.GetObject("rbSeparateSheetPerPage.TabIndex")));
			this.rbSeparateSheetPerPage.Text = resources.GetString("rbSeparateSheetPerPage.Text");
			this.rbSeparateSheetPerPage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSeparateSheetPerPage.TextAlign")));
			this.rbSeparateSheetPerPage.Visible = ((bool)(resources.GetObject("rbSeparateSheetPerPage.Visible")));
			// 
			// pbSeparateFilePerPage
			// 
			this.pbSeparateFilePerPage.AccessibleDescription = ((string)(resources.GetObject("pbSeparateFilePerPage.AccessibleDescription")));
			this.pbSeparateFilePerPage.AccessibleName = ((string)(resources.GetObject("pbSeparateFilePerPage.AccessibleName")));
			this.pbSeparateFilePerPage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbSeparateFilePerPage.Anchor")));
			this.pbSeparateFilePerPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbSeparateFilePerPage.BackgroundImage")));
			this.pbSeparateFilePerPage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbSeparateFilePerPage.Dock")));
			this.pbSeparateFilePerPage.Enabled = ((bool)(resources.GetObject("pbSeparateFilePerPage.Enabled")));
			this.pbSeparateFilePerPage.Font = ((System.Drawing.Font)(resources.GetObject("pbSeparateFilePerPage.Font")));
			this.pbSeparateFilePerPage.Image = ((System.Drawing.Bitmap)(resources.GetObject("pbSeparateFilePerPage.Image")));
			this.pbSeparateFilePerPage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbSeparateFilePerPage.ImeMode")));
			this.pbSeparateFilePerPage.Location = ((System.Drawing.Point)(resources.GetObject("pbSeparateFilePerPage.Location")));
			this.pbSeparateFilePerPage.Name = "pbSeparateFilePerPage";
			this.pbSeparateFilePerPage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbSeparateFilePerPage.RightToLeft")));
			this.pbSeparateFilePerPage.Size = ((System.Drawing.Size)(resources.GetObject("pbSeparateFilePerPage.Size")));
			this.pbSeparateFilePerPage.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbSeparateFilePerPage.SizeMode")));
			this.pbSeparateFilePerPage.TabIndex = ((int)(resources.GetObject("pbSeparateFilePerPage.TabIndex")));
			this.pbSeparateFilePerPage.TabStop = false;
			this.pbSeparateFilePerPage.Text = resources.GetString("pbSeparateFilePerPage.Text");
			this.pbSeparateFilePerPage.Visible = ((bool)(resources.GetObject("pbSeparateFilePerPage.Visible")));
			// 
			// pbAllPAgesInOne
			// 
			this.pbAllPAgesInOne.AccessibleDescription = ((string)(resources.GetObject("pbAllPAgesInOne.AccessibleDescription")));
			this.pbAllPAgesInOne.AccessibleName = ((string)(resources.GetObject("pbAllPAgesInOne.AccessibleName")));
			this.pbAllPAgesInOne.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbAllPAgesInOne.Anchor")));
			this.pbAllPAgesInOne.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbAllPAgesInOne.BackgroundImage")));
			this.pbAllPAgesInOne.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbAllPAgesInOne.Dock")));
			this.pbAllPAgesInOne.Enabled = ((bool)(resources.GetObject("pbAllPAgesInOne.Enabled")));
			this.pbAllPAgesInOne.Font = ((System.Drawing.Font)(resources.GetObject("pbAllPAgesInOne.Font")));
			this.pbAllPAgesInOne.Image = ((System.Drawing.Bitmap)(resources.GetObject("pbAllPAgesInOne.Image")));
			this.pbAllPAgesInOne.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbAllPAgesInOne.ImeMode")));
			this.pbAllPAgesInOne.Location = ((System.Drawing.Point)(resources.GetObject("pbAllPAgesInOne.Location")));
			this.pbAllPAgesInOne.Name = "pbAllPAgesInOne";
			this.pbAllPAgesInOne.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbAllPAgesInOne.RightToLeft")));
			this.pbAllPAgesInOne.Size = ((System.Drawing.Size)(resources.GetObject("pbAllPAgesInOne.Size")));
			this.pbAllPAgesInOne.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbAllPAgesInOne.SizeMode")));
			this.pbAllPAgesInOne.TabIndex = ((int)(resources.GetObject("pbAllPAgesInOne.TabIndex")));
			this.pbAllPAgesInOne.TabStop = false;
			this.pbAllPAgesInOne.Text = resources.GetString("pbAllPAgesInOne.Text");
			this.pbAllPAgesInOne.Visible = ((bool)(resources.GetObject("pbAllPAgesInOne.Visible")));
			// 
			// pbSeparateSheetPerPage
			// 
			this.pbSeparateSheetPerPage.AccessibleDescription = ((string)(resources.GetObject("pbSeparateSheetPerPage.AccessibleDescription")));
			this.pbSeparateSheetPerPage.AccessibleName = ((string)(resources.GetObject("pbSeparateSheetPerPage.AccessibleName")));
			this.pbSeparateSheetPerPage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbSeparateSheetPerPage.Anchor")));
			this.pbSeparateSheetPerPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbSeparateSheetPerPage.BackgroundImage")));
			this.pbSeparateSheetPerPage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbSeparateSheetPerPage.Dock")));
			this.pbSeparateSheetPerPage.Enabled = ((bool)(resources.GetObject("pbSeparateSheetPerPage.Enabled")));
			this.pbSeparateSheetPerPage.Font = ((System.Drawing.Font)(resources.GetObject("pbSeparateSheetPerPage.Font")));
			this.pbSeparateSheetPerPage.Image = ((System.Drawing.Bitmap)(resources.GetObject("pbSeparateSheetPerPage.Image")));
			this.pbSeparateSheetPerPage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbSeparateSheetPerPage.ImeMode")));
			this.pbSeparateSheetPerPage.Location = ((System.Drawing.Point)(resources.GetObject("pbSeparateSheetPerPage.Location")));
			this.pbSeparateSheetPerPage.Name = "pbSeparateSheetPerPage";
			this.pbSeparateSheetPerPage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbSeparateSheetPerPage.RightToLeft")));
			this.pbSeparateSheetPerPage.Size = ((System.Drawing.Size)(resources.GetObject("pbSeparateSheetPerPage.Size")));
			this.pbSeparateSheetPerPage.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbSeparateSheetPerPage.SizeMode")));
			this.pbSeparateSheetPerPage.TabIndex = ((int)(resources.GetObject("pbSeparateSheetPerPage.TabIndex")));
			this.pbSeparateSheetPerPage.TabStop = false;
			this.pbSeparateSheetPerPage.Text = resources.GetString("pbSeparateSheetPerPage.Text");
			this.pbSeparateSheetPerPage.Visible = ((bool)(resources.GetObject("pbSeparateSheetPerPage.Visible")));
			// 
			// lblSheets
			// 
			this.lblSheets.AccessibleDescription = ((string)(resources.GetObject("lblSheets.AccessibleDescription")));
			this.lblSheets.AccessibleName = ((string)(resources.GetObject("lblSheets.AccessibleName")));
			this.lblSheets.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSheets.Anchor")));
			this.lblSheets.AutoSize = ((bool)(resources.GetObject("lblSheets.AutoSize")));
			this.lblSheets.BackColor = System.Drawing.SystemColors.GrayText;
			this.lblSheets.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSheets.Dock")));
			this.lblSheets.Enabled = ((bool)(resources.GetObject("lblSheets.Enabled")));
			this.lblSheets.Font = ((System.Drawing.Font)(resources.GetObject("lblSheets.Font")));
			this.lblSheets.ForeColor = System.Drawing.Color.White;
			this.lblSheets.Image = ((System.Drawing.Image)(resources.GetObject("lblSheets.Image")));
			this.lblSheets.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSheets.ImageAlign")));
			this.lblSheets.ImageIndex = ((int)(resources.GetObject("lblSheets.ImageIndex")));
			this.lblSheets.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSheets.ImeMode")));
			this.lblSheets.Location = ((System.Drawing.Point)(resources.GetObject("lblSheets.Location")));
			this.lblSheets.Name = "lblSheets";
			this.lblSheets.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSheets.RightToLeft")));
			this.lblSheets.Size = ((System.Drawing.Size)(resources.GetObject("lblSheets.Size")));
			this.lblSheets.TabIndex = ((int)(resources.GetObject("lblSheets.TabIndex")));
			this.lblSheets.Text = resources.GetString("lblSheets.Text");
			this.lblSheets.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSheets.TextAlign")));
			this.lblSheets.Visible = ((bool)(resources.GetObject("lblSheets.Visible")));
			// 
			// tpObjects
			// 
			this.tpObjects.AccessibleDescription = ((string)(resources.GetObject("tpObjects.AccessibleDescription")));
			this.tpObjects.AccessibleName = ((string)(resources.GetObject("tpObjects.AccessibleName")));
			this.tpObjects.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpObjects.Anchor")));
			this.tpObjects.AutoScroll = ((bool)(resources.GetObject("tpObjects.AutoScroll")));
			this.tpObjects.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpObjects.AutoScrollMargin")));
			this.tpObjects.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpObjects.AutoScrollMinSize")));
			this.tpObjects.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpObjects.BackgroundImage")));
			this.tpObjects.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.gbIncludeOptions,
				this.cbLineSpacing,
				this.lblLineSpacing,
				this.pnlImages});
			this.tpObjects.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpObjects.Dock")));
			this.tpObjects.Enabled = ((bool)(resources.GetObject("tpObjects.Enabled")));
			this.tpObjects.Font = ((System.Drawing.Font)(resources.GetObject("tpObjects.Font")));
			this.tpObjects.ImageIndex = ((int)(resources.GetObject("tpObjects.ImageIndex")));
			this.tpObjects.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpObjects.ImeMode")));
			this.tpObjects.Location = ((System.Drawing.Point)(resources.GetObject("tpObjects.Location")));
			this.tpObjects.Name = "tpObjects";
			this.tpObjects.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpObjects.RightToLeft")));
			this.tpObjects.Size = ((System.Drawing.Size)(resources.GetObject("tpObjects.Size")));
			this.tpObjects.TabIndex = ((int)(resources.GetObject("tpObjects.TabIndex")));
			this.tpObjects.Text = resources.GetString("tpObjects.Text");
			this.tpObjects.ToolTipText = resources.GetString("tpObjects.ToolTipText");
			this.tpObjects.Visible = ((bool)(resources.GetObject("tpObjects.Visible")));
			// 
			// gbIncludeOptions
			// 
			this.gbIncludeOptions.AccessibleDescription = ((string)(resources.GetObject("gbIncludeOptions.AccessibleDescription")));
			this.gbIncludeOptions.AccessibleName = ((string)(resources.GetObject("gbIncludeOptions.AccessibleName")));
			this.gbIncludeOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbIncludeOptions.Anchor")));
			this.gbIncludeOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbIncludeOptions.BackgroundImage")));
			this.gbIncludeOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.chkIncludeImages,
				this.gbIncludeImages,
				this.chkIncludeLines,
				this.chkIncludeShapes});
			this.gbIncludeOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbIncludeOptions.Dock")));
			this.gbIncludeOptions.Enabled = ((bool)(resources.GetObject("gbIncludeOptions.Enabled")));
			this.gbIncludeOptions.Font = ((System.Drawing.Font)(resources.GetObject("gbIncludeOptions.Font")));
			this.gbIncludeOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbIncludeOptions.ImeMode")));
			this.gbIncludeOptions.Location = ((System.Drawing.Point)(resources.GetObject("gbIncludeOptions.Location")));
			this.gbIncludeOptions.Name = "gbIncludeOptions";
			this.gbIncludeOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbIncludeOptions.RightToLeft")));
			this.gbIncludeOptions.Size = ((System.Drawing.Size)(resources.GetObject("gbIncludeOptions.Size")));
			this.gbIncludeOptions.TabIndex = ((int)(resources.GetObject("gbIncludeOptions.TabIndex")));
			this.gbIncludeOptions.TabStop = false;
			this.gbIncludeOptions.Text = resources.GetString("gbIncludeOptions.Text");
			this.gbIncludeOptions.Visible = ((bool)(resources.GetObject("gbIncludeOptions.Visible")));
			// 
			// chkIncludeImages
			// 
			this.chkIncludeImages.AccessibleDescription = ((string)(resources.GetObject("chkIncludeImages.AccessibleDescription")));
			this.chkIncludeImages.AccessibleName = ((string)(resources.GetObject("chkIncludeImages.AccessibleName")));
			this.chkIncludeImages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkIncludeImages.Anchor")));
			this.chkIncludeImages.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkIncludeImages.Appearance")));
			this.chkIncludeImages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkIncludeImages.BackgroundImage")));
			this.chkIncludeImages.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkIncludeImages.CheckAlign")));
			this.chkIncludeImages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkIncludeImages.Dock")));
			this.chkIncludeImages.Enabled = ((bool)(resources.GetObject("chkIncludeImages.Enabled")));
			this.chkIncludeImages.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkIncludeImages.FlatStyle")));
			this.chkIncludeImages.Font = ((System.Drawing.Font)(resources.GetObject("chkIncludeImages.Font")));
			this.chkIncludeImages.Image = ((System.Drawing.Image)(resources.GetObject("chkIncludeImages.Image")));
			this.chkIncludeImages.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkIncludeImages.ImageAlign")));
			this.chkIncludeImages.ImageIndex = ((int)(resources.GetObject("chkIncludeImages.ImageIndex")));
			this.chkIncludeImages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkIncludeImages.ImeMode")));
			this.chkIncludeImages.Location = ((System.Drawing.Point)(resources.GetObject("chkIncludeImages.Location")));
			this.chkIncludeImages.Name = "chkIncludeImages";
			this.chkIncludeImages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkIncludeImages.RightToLeft")));
			this.chkIncludeImages.Size = ((System.Drawing.Size)(resources.GetObject("chkIncludeImages.Size")));
			this.chkIncludeImages.TabIndex = ((int)(resources.GetObject("chkIncludeImages.TabIndex")));
			this.chkIncludeImages.Text = resources.GetString("chkIncludeImages.Text");
			this.chkIncludeImages.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkIncludeImages.TextAlign")));
			this.chkIncludeImages.Visible = ((bool)(resources.GetObject("chkIncludeImages.Visible")));
			this.chkIncludeImages.CheckedChanged += new System.EventHandler(this.ChkIncludeImagesCheckedChanged);
			// 
			// gbIncludeImages
			// 
			this.gbIncludeImages.AccessibleDescription = ((string)(resources.GetObject("gbIncludeImages.AccessibleDescription")));
			this.gbIncludeImages.AccessibleName = ((string)(resources.GetObject("gbIncludeImages.AccessibleName")));
			this.gbIncludeImages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbIncludeImages.Anchor")));
			this.gbIncludeImages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbIncludeImages.BackgroundImage")));
			this.gbIncludeImages.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.cbExportimageformat,
				this.lblExportimageformat});
			this.gbIncludeImages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbIncludeImages.Dock")));
			this.gbIncludeImages.Enabled = ((bool)(resources.GetObject("gbIncludeImages.Enabled")));
			this.gbIncludeImages.Font = ((System.Drawing.Font)(resources.GetObject("gbIncludeImages.Font")));
			this.gbIncludeImages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbIncludeImages.ImeMode")));
			this.gbIncludeImages.Location = ((System.Drawing.Point)(resources.GetObject("gbIncludeImages.Location")));
			this.gbIncludeImages.Name = "gbIncludeImages";
			this.gbIncludeImages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbIncludeImages.RightToLeft")));
			this.gbIncludeImages.Size = ((System.Drawing.Size)(resources.GetObject("gbIncludeImages.Size")));
			this.gbIncludeImages.TabIndex = ((int)(resources.GetObject("gbIncludeImages.TabIndex")));
			this.gbIncludeImages.TabStop = false;
			this.gbIncludeImages.Text = resources.GetString("gbIncludeImages.Text");
			this.gbIncludeImages.Visible = ((bool)(resources.GetObject("gbIncludeImages.Visible")));
			// 
			// cbExportimageformat
			// 
			this.cbExportimageformat.AccessibleDescription = ((string)(resources.GetObject("cbExportimageformat.AccessibleDescription")));
			this.cbExportimageformat.AccessibleName = ((string)(resources.GetObject("cbExportimageformat.AccessibleName")));
			this.cbExportimageformat.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbExportimageformat.Anchor")));
			this.cbExportimageformat.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbExportimageformat.BackgroundImage")));
			this.cbExportimageformat.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbExportimageformat.Dock")));
			this.cbExportimageformat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbExportimageformat.Enabled = ((bool)(resources.GetObject("cbExportimageformat.Enabled")));
			this.cbExportimageformat.Font = ((System.Drawing.Font)(resources.GetObject("cbExportimageformat.Font")));
			this.cbExportimageformat.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbExportimageformat.ImeMode")));
			this.cbExportimageformat.IntegralHeight = ((bool)(resources.GetObject("cbExportimageformat.IntegralHeight")));
			this.cbExportimageformat.ItemHeight = ((int)(resources.GetObject("cbExportimageformat.ItemHeight")));
			this.cbExportimageformat.Location = ((System.Drawing.Point)(resources.GetObject("cbExportimageformat.Location")));
			this.cbExportimageformat.MaxDropDownItems = ((int)(resources.GetObject("cbExportimageformat.MaxDropDownItems")));
			this.cbExportimageformat.MaxLength = ((int)(resources.GetObject("cbExportimageformat.MaxLength")));
			this.cbExportimageformat.Name = "cbExportimageformat";
			this.cbExportimageformat.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbExportimageformat.RightToLeft")));
			this.cbExportimageformat.Size = ((System.Drawing.Size)(resources.GetObject("cbExportimageformat.Size")));
			this.cbExportimageformat.TabIndex = ((int)(resources.GetObject("cbExportimageformat.TabIndex")));
			this.cbExportimageformat.Text = resources.GetString("cbExportimageformat.Text");
			this.cbExportimageformat.Visible = ((bool)(resources.GetObject("cbExportimageformat.Visible")));
			// 
			// lblExportimageformat
			// 
			this.lblExportimageformat.AccessibleDescription = ((string)(resources.GetObject("lblExportimageformat.AccessibleDescription")));
			this.lblExportimageformat.AccessibleName = ((string)(resources.GetObject("lblExportimageformat.AccessibleName")));
			this.lblExportimageformat.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblExportimageformat.Anchor")));
			this.lblExportimageformat.AutoSize = ((bool)(resources.GetObject("lblExportimageformat.AutoSize")));
			this.lblExportimageformat.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblExportimageformat.Dock")));
			this.lblExportimageformat.Enabled = ((bool)(resources.GetObject("lblExportimageformat.Enabled")));
			this.lblExportimageformat.Font = ((System.Drawing.Font)(resources.GetObject("lblExportimageformat.Font")));
			this.lblExportimageformat.Image = ((System.Drawing.Image)(resources.GetObject("lblExportimageformat.Image")));
			this.lblExportimageformat.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExportimageformat.ImageAlign")));
			this.lblExportimageformat.ImageIndex = ((int)(resources.GetObject("lblExportimageformat.ImageIndex")));
			this.lblExportimageformat.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblExportimageformat.ImeMode")));
			this.lblExportimageformat.Location = ((System.Drawing.Point)(resources.GetObject("lblExportimageformat.Location")));
			this.lblExportimageformat.Name = "lblExportimageformat";
			this.lblExportimageformat.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblExportimageformat.RightToLeft")));
			this.lblExportimageformat.Size = ((System.Drawing.Size)(resources.GetObject("lblExportimageformat.Size")));
			this.lblExportimageformat.TabIndex = ((int)(resources.GetObject("lblExportimageformat.TabIndex")));
			this.lblExportimageformat.Text = resources.GetString("lblExportimageformat.Text");
			this.lblExportimageformat.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExportimageformat.TextAlign")));
			this.lblExportimageformat.Visible = ((bool)(resources.GetObject("lblExportimageformat.Visible")));
			// 
			// chkIncludeLines
			// 
			this.chkIncludeLines.AccessibleDescription = ((string)(resources.GetObject("chkIncludeLines.AccessibleDescription")));
			this.chkIncludeLines.AccessibleName = ((string)(resources.GetObject("chkIncludeLines.AccessibleName")));
			this.chkIncludeLines.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkIncludeLines.Anchor")));
			this.chkIncludeLines.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkIncludeLines.Appearance")));
			this.chkIncludeLines.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkIncludeLines.BackgroundImage")));
			this.chkIncludeLines.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkIncludeLines.CheckAlign")));
			this.chkIncludeLines.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkIncludeLines.Dock")));
			this.chkIncludeLines.Enabled = ((bool)(resources.GetObject("chkIncludeLines.Enabled")));
			this.chkIncludeLines.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkIncludeLines.FlatStyle")));
			this.chkIncludeLines.Font = ((System.Drawing.Font)(resources.GetObject("chkIncludeLines.Font")));
			this.chkIncludeLines.Image = ((System.Drawing.Image)(resources.GetObject("chkIncludeLines.Image")));
			this.chkIncludeLines.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkIncludeLines.ImageAlign")));
			this.chkIncludeLines.ImageIndex = ((int)(resources.GetObject("chkIncludeLines.ImageIndex")));
			this.chkIncludeLines.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkIncludeLines.ImeMode")));
			this.chkIncludeLines.Location = ((System.Drawing.Point)(resources.GetObject("chkIncludeLines.Location")));
			this.chkIncludeLines.Name = "chkIncludeLines";
			this.chkIncludeLines.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkIncludeLines.RightToLeft")));
			this.chkIncludeLines.Size = ((System.Drawing.Size)(resources.GetObject("chkIncludeLines.Size")));
			this.chkIncludeLines.TabIndex = ((int)(resources.GetObject("chkIncludeLines.TabIndex")));
			this.chkIncludeLines.Text = resources.GetString("chkIncludeLines.Text");
			this.chkIncludeLines.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkIncludeLines.TextAlign")));
			this.chkIncludeLines.Visible = ((bool)(resources.GetObject("chkIncludeLines.Visible")));
			// 
			// chkIncludeShapes
			// 
			this.chkIncludeShapes.AccessibleDescription = ((string)(resources.GetObject("chkIncludeShapes.AccessibleDescription")));
			this.chkIncludeShapes.AccessibleName = ((string)(resources.GetObject("chkIncludeShapes.AccessibleName")));
			this.chkIncludeShapes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkIncludeShapes.Anchor")));
			this.chkIncludeShapes.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkIncludeShapes.Appearance")));
			this.chkIncludeShapes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkIncludeShapes.BackgroundImage")));
			this.chkIncludeShapes.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkIncludeShapes.CheckAlign")));
			this.chkIncludeShapes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkIncludeShapes.Dock")));
			this.chkIncludeShapes.Enabled = ((bool)(resources.GetObject("chkIncludeShapes.Enabled")));
			this.chkIncludeShapes.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkIncludeShapes.FlatStyle")));
			this.chkIncludeShapes.Font = ((System.Drawing.Font)(resources.GetObject("chkIncludeShapes.Font")));
			this.chkIncludeShapes.Image = ((System.Drawing.Image)(resources.GetObject("chkIncludeShapes.Image")));
			this.chkIncludeShapes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkIncludeShapes.ImageAlign")));
			this.chkIncludeShapes.ImageIndex = ((int)(resources.GetObject("chkIncludeShapes.ImageIndex")));
			this.chkIncludeShapes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkIncludeShapes.ImeMode")));
			this.chkIncludeShapes.Location = ((System.Drawing.Point)(resources.GetObject("chkIncludeShapes.Location")));
			this.chkIncludeShapes.Name = "chkIncludeShapes";
			this.chkIncludeShapes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkIncludeShapes.RightToLeft")));
			this.chkIncludeShapes.Size = ((System.Drawing.Size)(resources.GetObject("chkIncludeShapes.Size")));
			this.chkIncludeShapes.TabIndex = ((int)(resources.GetObject("chkIncludeShapes.TabIndex")));
			this.chkIncludeShapes.Text = resources.GetString("chkIncludeShapes.Text");
			this.chkIncludeShapes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkIncludeShapes.TextAlign")));
			this.chkIncludeShapes.Visible = ((bool)(resources.GetObject("chkIncludeShapes.Visible")));
			// 
			// cbLineSpacing
			// 
			this.cbLineSpacing.AccessibleDescription = ((string)(resources.GetObject("cbLineSpacing.AccessibleDescription")));
			this.cbLineSpacing.AccessibleName = ((string)(resources.GetObject("cbLineSpacing.AccessibleName")));
			this.cbLineSpacing.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbLineSpacing.Anchor")));
			this.cbLineSpacing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbLineSpacing.BackgroundImage")));
			this.cbLineSpacing.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbLineSpacing.Dock")));
			this.cbLineSpacing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLineSpacing.Enabled = ((bool)(resources.GetObject("cbLineSpacing.Enabled")));
			this.cbLineSpacing.Font = ((System.Drawing.Font)(resources.GetObject("cbLineSpacing.Font")));
			this.cbLineSpacing.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbLineSpacing.ImeMode")));
			this.cbLineSpacing.IntegralHeight = ((bool)(resources.GetObject("cbLineSpacing.IntegralHeight")));
			this.cbLineSpacing.ItemHeight = ((int)(resources.GetObject("cbLineSpacing.ItemHeight")));
			this.cbLineSpacing.Location = ((System.Drawing.Point)(resources.GetObject("cbLineSpacing.Location")));
			this.cbLineSpacing.MaxDropDownItems = ((int)(resources.GetObject("cbLineSpacing.MaxDropDownItems")));
			this.cbLineSpacing.MaxLength = ((int)(resources.GetObject("cbLineSpacing.MaxLength")));
			this.cbLineSpacing.Name = "cbLineSpacing";
			this.cbLineSpacing.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbLineSpacing.RightToLeft")));
			this.cbLineSpacing.Size = ((System.Drawing.Size)(resources.GetObject("cbLineSpacing.Size")));
			this.cbLineSpacing.TabIndex = ((int)(resources.GetObject("cbLineSpacing.TabIndex")));
			this.cbLineSpacing.Text = resources.GetString("cbLineSpacing.Text");
			this.cbLineSpacing.Visible = ((bool)(resources.GetObject("cbLineSpacing.Visible")));
			// 
			// lblLineSpacing
			// 
			this.lblLineSpacing.AccessibleDescription = ((string)(resources.GetObject("lblLineSpacing.AccessibleDescription")));
			this.lblLineSpacing.AccessibleName = ((string)(resources.GetObject("lblLineSpacing.AccessibleName")));
			this.lblLineSpacing.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLineSpacing.Anchor")));
			this.lblLineSpacing.AutoSize = ((bool)(resources.GetObject("lblLineSpacing.AutoSize")));
			this.lblLineSpacing.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLineSpacing.Dock")));
			this.lblLineSpacing.Enabled = ((bool)(resources.GetObject("lblLineSpacing.Enabled")));
			this.lblLineSpacing.Font = ((System.Drawing.Font)(resources.GetObject("lblLineSpacing.Font")));
			this.lblLineSpacing.Image = ((System.Drawing.Image)(resources.GetObject("lblLineSpacing.Image")));
			this.lblLineSpacing.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLineSpacing.ImageAlign")));
			this.lblLineSpacing.ImageIndex = ((int)(resources.GetObject("lblLineSpacing.ImageIndex")));
			this.lblLineSpacing.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLineSpacing.ImeMode")));
			this.lblLineSpacing.Location = ((System.Drawing.Point)(resources.GetObject("lblLineSpacing.Location")));
			this.lblLineSpacing.Name = "lblLineSpacing";
			this.lblLineSpacing.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLineSpacing.RightToLeft")));
			this.lblLineSpacing.Size = ((System.Drawing.Size)(resources.GetObject("lblLineSpacing.Size")));
			this.lblLineSpacing.TabIndex = ((int)(resources.GetObject("lblLineSpacing.TabIndex")));
			this.lblLineSpacing.Text = resources.GetString("lblLineSpacing.Text");
			this.lblLineSpacing.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLineSpacing.TextAlign")));
			this.lblLineSpacing.Visible = ((bool)(resources.GetObject("lblLineSpacing.Visible")));
			// 
			// pnlImages
			// 
			this.pnlImages.AccessibleDescription = ((string)(resources.GetObject("pnlImages.AccessibleDescription")));
			this.pnlImages.AccessibleName = ((string)(resources.GetObject("pnlImages.AccessibleName")));
			this.pnlImages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlImages.Anchor")));
			this.pnlImages.AutoSize = ((bool)(resources.GetObject("pnlImages.AutoSize")));
			this.pnlImages.BackColor = System.Drawing.SystemColors.GrayText;
			this.pnlImages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlImages.Dock")));
			this.pnlImages.Enabled = ((bool)(resources.GetObject("pnlImages.Enabled")));
			this.pnlImages.Font = ((System.Drawing.Font)(resources.GetObject("pnlImages.Font")));
			this.pnlImages.ForeColor = System.Drawing.Color.White;
			this.pnlImages.Image = ((System.Drawing.Image)(resources.GetObject("pnlImages.Image")));
			this.pnlImages.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("pnlImages.ImageAlign")));
			this.pnlImages.ImageIndex = ((int)(resources.GetObject("pnlImages.ImageIndex")));
			this.pnlImages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlImages.ImeMode")));
			this.pnlImages.Location = ((System.Drawing.Point)(resources.GetObject("pnlImages.Location")));
			this.pnlImages.Name = "pnlImages";
			this.pnlImages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlImages.RightToLeft")));
			this.pnlImages.Size = ((System.Drawing.Size)(resources.GetObject("pnlImages.Size")));
			this.pnlImages.TabIndex = ((int)(resources.GetObject("pnlImages.TabIndex")));
			this.pnlImages.Text = resources.GetString("pnlImages.Text");
			this.pnlImages.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("pnlImages.TextAlign")));
			this.pnlImages.Visible = ((bool)(resources.GetObject("pnlImages.Visible")));
			// 
			// tpCell
			// 
			this.tpCell.AccessibleDescription = ((string)(resources.GetObject("tpCell.AccessibleDescription")));
			this.tpCell.AccessibleName = ((string)(resources.GetObject("tpCell.AccessibleName")));
			this.tpCell.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpCell.Anchor")));
			this.tpCell.AutoScroll = ((bool)(resources.GetObject("tpCell.AutoScroll")));
			this.tpCell.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpCell.AutoScrollMargin")));
			this.tpCell.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpCell.AutoScrollMinSize")));
			this.tpCell.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpCell.BackgroundImage")));
			this.tpCell.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.gbCellAttributes,
				this.pnlCellOptions});
			this.tpCell.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpCell.Dock")));
			this.tpCell.Enabled = ((bool)(resources.GetObject("tpCell.Enabled")));
			this.tpCell.Font = ((System.Drawing.Font)(resources.GetObject("tpCell.Font")));
			this.tpCell.ImageIndex = ((int)(resources.GetObject("tpCell.ImageIndex")));
			this.tpCell.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpCell.ImeMode")));
			this.tpCell.Location = ((System.Drawing.Point)(resources.GetObject("tpCell.Location")));
			this.tpCell.Name = "tpCell";
			this.tpCell.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpCell.RightToLeft")));
			this.tpCell.Size = ((System.Drawing.Size)(resources.GetObject("tpCell.Size")));
			this.tpCell.TabIndex = ((int)(resources.GetObject("tpCell.TabIndex")));
			this.tpCell.Text = resources.GetString("tpCell.Text");
			this.tpCell.ToolTipText = resources.GetString("tpCell.ToolTipText");
			this.tpCell.Visible = ((bool)(resources.GetObject("tpCell.Visible")));
			// 
			// gbCellAttributes
			// 
			this.gbCellAttributes.AccessibleDescription = ((string)(resources.GetObject("gbCellAttributes.AccessibleDescription")));
			this.gbCellAttributes.AccessibleName = ((string)(resources.GetObject("gbCellAttributes.AccessibleName")));
			this.gbCellAttributes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbCellAttributes.Anchor")));
			this.gbCellAttributes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbCellAttributes.BackgroundImage")));
			this.gbCellAttributes.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblCellFormatDesc,
				this.lbCellFormat,
				this.lblCellFormat,
				this.chkRemoveSpaces});
			this.gbCellAttributes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbCellAttributes.Dock")));
			this.gbCellAttributes.Enabled = ((bool)(resources.GetObject("gbCellAttributes.Enabled")));
			this.gbCellAttributes.Font = ((System.Drawing.Font)(resources.GetObject("gbCellAttributes.Font")));
			this.gbCellAttributes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbCellAttributes.ImeMode")));
			this.gbCellAttributes.Location = ((System.Drawing.Point)(resources.GetObject("gbCellAttributes.Location")));
			this.gbCellAttributes.Name = "gbCellAttributes";
			this.gbCellAttributes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbCellAttributes.RightToLeft")));
			this.gbCellAttributes.Size = ((System.Drawing.Size)(resources.GetObject("gbCellAttributes.Size")));
			this.gbCellAttributes.TabIndex = ((int)(resources.GetObject("gbCellAttributes.TabIndex")));
			this.gbCellAttributes.TabStop = false;
			this.gbCellAttributes.Text = resources.GetString("gbCellAttributes.Text");
			this.gbCellAttributes.Visible = ((bool)(resources.GetObject("gbCellAttributes.Visible")));
			// 
			// lblCellFormatDesc
			// 
			this.lblCellFormatDesc.AccessibleDescription = ((string)(resources.GetObject("lblCellFormatDesc.AccessibleDescription")));
			this.lblCellFormatDesc.AccessibleName = ((string)(resources.GetObject("lblCellFormatDesc.AccessibleName")));
			this.lblCellFormatDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCellFormatDesc.Anchor")));
			this.lblCellFormatDesc.AutoSize = ((bool)(resources.GetObject("lblCellFormatDesc.AutoSize")));
			this.lblCellFormatDesc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCellFormatDesc.Dock")));
			this.lblCellFormatDesc.Enabled = ((bool)(resources.GetObject("lblCellFormatDesc.Enabled")));
			this.lblCellFormatDesc.Font = ((System.Drawing.Font)(resources.GetObject("lblCellFormatDesc.Font")));
			this.lblCellFormatDesc.Image = ((System.Drawing.Image)(resources.GetObject("lblCellFormatDesc.Image")));
			this.lblCellFormatDesc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCellFormatDesc.ImageAlign")));
			this.lblCellFormatDesc.ImageIndex = ((int)(resources.GetObject("lblCellFormatDesc.ImageIndex")));
			this.lblCellFormatDesc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCellFormatDesc.ImeMode")));
			this.lblCellFormatDesc.Location = ((System.Drawing.Point)(resources.GetObject("lblCellFormatDesc.Location")));
			this.lblCellFormatDesc.Name = "lblCellFormatDesc";
			this.lblCellFormatDesc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCellFormatDesc.RightToLeft")));
			this.lblCellFormatDesc.Size = ((System.Drawing.Size)(resources.GetObject("lblCellFormatDesc.Size")));
			this.lblCellFormatDesc.TabIndex = ((int)(resources.GetObject("lblCellFormatDesc.TabIndex")));
			this.lblCellFormatDesc.Text = resources.GetString("lblCellFormatDesc.Text");
			this.lblCellFormatDesc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCellFormatDesc.TextAlign")));
			this.lblCellFormatDesc.Visible = ((bool)(resources.GetObject("lblCellFormatDesc.Visible")));
			// 
			// lbCellFormat
			// 
			this.lbCellFormat.AccessibleDescription = ((string)(resources.GetObject("lbCellFormat.AccessibleDescription")));
			this.lbCellFormat.AccessibleName = ((string)(resources.GetObject("lbCellFormat.AccessibleName")));
			this.lbCellFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbCellFormat.Anchor")));
			this.lbCellFormat.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lbCellFormat.BackgroundImage")));
			this.lbCellFormat.ColumnWidth = ((int)(resources.GetObject("lbCellFormat.ColumnWidth")));
			this.lbCellFormat.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbCellFormat.Dock")));
			this.lbCellFormat.Enabled = ((bool)(resources.GetObject("lbCellFormat.Enabled")));
			this.lbCellFormat.Font = ((System.Drawing.Font)(resources.GetObject("lbCellFormat.Font")));
			this.lbCellFormat.HorizontalExtent = ((int)(resources.GetObject("lbCellFormat.HorizontalExtent")));
			this.lbCellFormat.HorizontalScrollbar = ((bool)(resources.GetObject("lbCellFormat.HorizontalScrollbar")));
			this.lbCellFormat.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbCellFormat.ImeMode")));
			this.lbCellFormat.IntegralHeight = ((bool)(resources.GetObject("lbCellFormat.IntegralHeight")));
			this.lbCellFormat.ItemHeight = ((int)(resources.GetObject("lbCellFormat.ItemHeight")));
			this.lbCellFormat.Items.AddRange(new object[] {
				resources.GetString("lbCellFormat.Items.Items"),
				resources.GetString("lbCellFormat.Items.Items1")});
			this.lbCellFormat.Location = ((System.Drawing.Point)(resources.GetObject("lbCellFormat.Location")));
			this.lbCellFormat.Name = "lbCellFormat";
			this.lbCellFormat.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbCellFormat.RightToLeft")));
			this.lbCellFormat.ScrollAlwaysVisible = ((bool)(resources.GetObject("lbCellFormat.ScrollAlwaysVisible")));
			this.lbCellFormat.Size = ((System.Drawing.Size)(resources.GetObject("lbCellFormat.Size")));
			this.lbCellFormat.TabIndex = ((int)(resources.GetObject("lbCellFormat.TabIndex")));
			this.lbCellFormat.Visible = ((bool)(resources.GetObject("lbCellFormat.Visible")));
			this.lbCellFormat.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MsgLbCellFormatMouseDown);
			// 
			// lblCellFormat
			// 
			this.lblCellFormat.AccessibleDescription = ((string)(resources.GetObject("lblCellFormat.AccessibleDescription")));
			this.lblCellFormat.AccessibleName = ((string)(resources.GetObject("lblCellFormat.AccessibleName")));
			this.lblCellFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCellFormat.Anchor")));
			this.lblCellFormat.AutoSize = ((bool)(resources.GetObject("lblCellFormat.AutoSize")));
			this.lblCellFormat.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCellFormat.Dock")));
			this.lblCellFormat.Enabled = ((bool)(resources.GetObject("lblCellFormat.Enabled")));
			this.lblCellFormat.Font = ((System.Drawing.Font)(resources.GetObject("lblCellFormat.Font")));
			this.lblCellFormat.Image = ((System.Drawing.Image)(resources.GetObject("lblCellFormat.Image")));
			this.lblCellFormat.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCellFormat.ImageAlign")));
			this.lblCellFormat.ImageIndex = ((int)(resources.GetObject("lblCellFormat.ImageIndex")));
			this.lblCellFormat.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCellFormat.ImeMode")));
			this.lblCellFormat.Location = ((System.Drawing.Point)(resources.GetObject("lblCellFormat.Location")));
			this.lblCellFormat.Name = "lblCellFormat";
			this.lblCellFormat.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCellFormat.RightToLeft")));
			this.lblCellFormat.Size = ((System.Drawing.Size)(resources.GetObject("lblCellFormat.Size")));
			this.lblCellFormat.TabIndex = ((int)(resources.GetObject("lblCellFormat.TabIndex")));
			this.lblCellFormat.Text = resources.GetString("lblCellFormat.Text");
			this.lblCellFormat.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCellFormat.TextAlign")));
			this.lblCellFormat.Visible = ((bool)(resources.GetObject("lblCellFormat.Visible")));
			// 
			// chkRemoveSpaces
			// 
			this.chkRemoveSpaces.AccessibleDescription = ((string)(resources.GetObject("chkRemoveSpaces.AccessibleDescription")));
			this.chkRemoveSpaces.AccessibleName = ((string)(resources.GetObject("chkRemoveSpaces.AccessibleName")));
			this.chkRemoveSpaces.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkRemoveSpaces.Anchor")));
			this.chkRemoveSpaces.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkRemoveSpaces.Appearance")));
			this.chkRemoveSpaces.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRemoveSpaces.BackgroundImage")));
			this.chkRemoveSpaces.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRemoveSpaces.CheckAlign")));
			this.chkRemoveSpaces.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkRemoveSpaces.Dock")));
			this.chkRemoveSpaces.Enabled = ((bool)(resources.GetObject("chkRemoveSpaces.Enabled")));
			this.chkRemoveSpaces.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkRemoveSpaces.FlatStyle")));
			this.chkRemoveSpaces.Font = ((System.Drawing.Font)(resources.GetObject("chkRemoveSpaces.Font")));
			this.chkRemoveSpaces.Image = ((System.Drawing.Image)(resources.GetObject("chkRemoveSpaces.Image")));
			this.chkRemoveSpaces.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRemoveSpaces.ImageAlign")));
			this.chkRemoveSpaces.ImageIndex = ((int)(resources.GetObject("chkRemoveSpaces.ImageIndex")));
			this.chkRemoveSpaces.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkRemoveSpaces.ImeMode")));
			this.chkRemoveSpaces.Location = ((System.Drawing.Point)(resources.GetObject("chkRemoveSpaces.Location")));
			this.chkRemoveSpaces.Name = "chkRemoveSpaces";
			this.chkRemoveSpaces.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkRemoveSpaces.RightToLeft")));
			this.chkRemoveSpaces.Size = ((System.Drawing.Size)(resources.GetObject("chkRemoveSpaces.Size")));
			this.chkRemoveSpaces.TabIndex = ((int)(resources.GetObject("chkRemoveSpaces.TabIndex")));
			this.chkRemoveSpaces.Text = resources.GetString("chkRemoveSpaces.Text");
			this.chkRemoveSpaces.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRemoveSpaces.TextAlign")));
			this.chkRemoveSpaces.Visible = ((bool)(resources.GetObject("chkRemoveSpaces.Visible")));
			// 
			// pnlCellOptions
			// 
			this.pnlCellOptions.AccessibleDescription = ((string)(resources.GetObject("pnlCellOptions.AccessibleDescription")));
			this.pnlCellOptions.AccessibleName = ((string)(resources.GetObject("pnlCellOptions.AccessibleName")));
			this.pnlCellOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlCellOptions.Anchor")));
			this.pnlCellOptions.AutoSize = ((bool)(resources.GetObject("pnlCellOptions.AutoSize")));
			this.pnlCellOptions.BackColor = System.Drawing.SystemColors.GrayText;
			this.pnlCellOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlCellOptions.Dock")));
			this.pnlCellOptions.Enabled = ((bool)(resources.GetObject("pnlCellOptions.Enabled")));
			this.pnlCellOptions.Font = ((System.Drawing.Font)(resources.GetObject("pnlCellOptions.Font")));
			this.pnlCellOptions.ForeColor = System.Drawing.Color.White;
			this.pnlCellOptions.Image = ((System.Drawing.Image)(resources.GetObject("pnlCellOptions.Image")));
			this.pnlCellOptions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("pnlCellOptions.ImageAlign")));
			this.pnlCellOptions.ImageIndex = ((int)(resources.GetObject("pnlCellOptions.ImageIndex")));
			this.pnlCellOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlCellOptions.ImeMode")));
			this.pnlCellOptions.Location = ((System.Drawing.Point)(resources.GetObject("pnlCellOptions.Location")));
			this.pnlCellOptions.Name = "pnlCellOptions";
			this.pnlCellOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlCellOptions.RightToLeft")));
			this.pnlCellOptions.Size = ((System.Drawing.Size)(resources.GetObject("pnlCellOptions.Size")));
			this.pnlCellOptions.TabIndex = ((int)(resources.GetObject("pnlCellOptions.TabIndex")));
			this.pnlCellOptions.Text = resources.GetString("pnlCellOptions.Text");
			this.pnlCellOptions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("pnlCellOptions.TextAlign")));
			this.pnlCellOptions.Visible = ((bool)(resources.GetObject("pnlCellOptions.Visible")));
			// 
			// EXCELDlg
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "EXCELDlg";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.MainDlg_Load);
			this.tpSave.ResumeLayout(false);
			this.tcExport.ResumeLayout(false);
			this.tpSheets.ResumeLayout(false);
			this.gbSheets.ResumeLayout(false);
			this.tpObjects.ResumeLayout(false);
			this.gbIncludeOptions.ResumeLayout(false);
			this.gbIncludeImages.ResumeLayout(false);
			this.tpCell.ResumeLayout(false);
			this.gbCellAttributes.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
