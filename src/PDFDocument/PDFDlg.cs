/*
 * Edits the PDF export options of a PDF export filter in a tabbed dialog built on DocumentDlg,
 * with pages for compression, font embedding, document security, viewer preferences and slide
 * show. LoadFromFilter copies the filter's settings into the controls, the CheckedChanged,
 * TextChanged and Leave handlers keep dependent controls enabled or disabled to match, and
 * btnOk_Click writes the controls back into the same filter before handing over to the base class.
 * The enum-backed combo boxes are filled in enum order, so a selected index is converted straight
 * to an enum value and back. Password changes go through a confirm box that blocks OK until the
 * new text is confirmed.
 */
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Windows.Forms;
using JalnoTra.DigitalDocumentCreation.PDFDocument;
using JalnoTra.DigitalDocumentCreation;
using System.Drawing.Text;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	/// <summary>
	/// Every settings access casts ExportFilter to PDFDocument.PDF, so the dialog must only be
	/// given a filter of that type.
	/// </summary>
	internal class PDFDlg : DocumentDlg
	{
		#region Member variables

		private System.Windows.Forms.TabPage tpCompression;
		private System.Windows.Forms.Label lblCompression;
		private System.Windows.Forms.GroupBox gbCompression;
		private System.Windows.Forms.CheckBox chkCompressDocument;
		private System.Windows.Forms.Label lblCompressionLevel;
		private System.Windows.Forms.ComboBox cbCompressionLevel;
		private System.Windows.Forms.Label lblCompressionInstruction;
        private System.Windows.Forms.TabPage tpDocumentSecurity;
        private System.Windows.Forms.TabPage tpViewerPreferences;
        private System.Windows.Forms.TabPage tpSlideShow;
        private System.Windows.Forms.TabPage tpFontEmbedding;
        private System.Windows.Forms.Label lblDocumentSecurityInstructions;
        private System.Windows.Forms.CheckBox chkEncryptDocument;
        private System.Windows.Forms.CheckBox chkEmbedAllUsedFonts;
        private System.Windows.Forms.ImageList imgSmallImages;
        private System.Windows.Forms.CheckBox chkAlwaysEmbedFonts;
        private System.Windows.Forms.Label lblAvailableFonts;
        private System.Windows.Forms.ListView lvAvailableFonts;
        private System.Windows.Forms.ListView lvAlwaysEmbedFonts;
        private System.Windows.Forms.ListView lvNeverEmbedFonts;
        private System.Windows.Forms.Button btnAddAlwaysEmbedFont;
        private System.Windows.Forms.Button btnRemoveAlwaysEmbedFont;
        private System.Windows.Forms.Button btnAddNeverEmbedFont;
        private System.Windows.Forms.Button btnRemoveNeverEmbedFont;
        private System.Windows.Forms.Label lblFontEmbedding;
        private System.Windows.Forms.CheckBox chkNeverEmbedFonts;
        private System.Windows.Forms.GroupBox gbDocumentSecurity;
        private System.Windows.Forms.Label lblUserPassword;
        private System.Windows.Forms.Label lblConfirmUserpassword;
        private System.Windows.Forms.Label lblMasterpassword;
        private System.Windows.Forms.Label lblConfirmMasterPassword;
        private System.Windows.Forms.TextBox txtConfirmUserPassword;
        private System.Windows.Forms.Label lblViewerPreferencesInstructions;
        private System.Windows.Forms.TextBox txtConfirmMasterPassword;
        private System.Windows.Forms.ComboBox cbEncryptionLevel;
        private System.Windows.Forms.Label lblEncryptionLevel;
        private System.Windows.Forms.CheckBox chkAllowModifying;
        private System.Windows.Forms.CheckBox chkAllowCopying;
        private System.Windows.Forms.CheckBox chkAllowPrinting;
        private System.Windows.Forms.TextBox txtMasterPassword;
        private System.Windows.Forms.TextBox txtUserPassword;
        private System.Windows.Forms.CheckBox chkHideToolbar;
        private System.Windows.Forms.GroupBox gbViewerPreferences;
        private System.Windows.Forms.CheckBox chkHideMenubar;
        private System.Windows.Forms.CheckBox chkHideWindowsUI;
        private System.Windows.Forms.CheckBox chkFitWindow;
        private System.Windows.Forms.CheckBox chkCenterWindow;
        private System.Windows.Forms.Label lblPageLayout;
        private System.Windows.Forms.Label lblPageMode;
        private System.Windows.Forms.Label lblViewerPreferences;
        private System.Windows.Forms.ComboBox cbPageLayout;
        private System.Windows.Forms.ComboBox cbPageMode;
        private System.Windows.Forms.Label lblSlideShow;
        private System.Windows.Forms.GroupBox gbSlideShow;
        private System.Windows.Forms.Label lblTransitionEffects;
        private System.Windows.Forms.Label lblEffectsDuration;
        private System.Windows.Forms.Label lblSlideShowInstructions;
        private System.Windows.Forms.ComboBox cbTransitionEffects;
        private System.Windows.Forms.NumericUpDown nudEffectsDuration;
        /// <summary>
        /// Working list of installed font family names, rebuilt on each LoadFromFilter; names
        /// claimed by the always or never lists are removed, and the rest fill the available list.
        /// </summary>
        private System.Collections.Specialized.StringCollection m_systemFonts;
        private System.Windows.Forms.Label lblDocumentSecurity;
		/// <summary>
		/// Component container that owns imgSmallImages, because the image list is created with it
		/// in InitializeComponent; disposing it disposes the image list.
		/// </summary>
		private System.ComponentModel.IContainer ilMain;

		#endregion

		public PDFDlg()
		{
			InitializeComponent();
			// The combos are filled here because the controls exist only after
			// InitializeComponent. Enum.GetNames returns names in value order, so for an enum
			// numbered 0, 1, 2 an item's index equals its enum value, which LoadFromFilter and
			// btnOk_Click both rely on.
			cbCompressionLevel.Items.AddRange(Enum.GetNames(typeof(PDFCompression.PDFCompressionLevel)));
			// Encryption level names come from a constant list, not the enum, so their order must
			// match PDFEncryptionLevel values for the index casts in LoadFromFilter and
			// btnOk_Click.
			cbEncryptionLevel.Items.AddRange(PDFConstants.EncryptionLevelNames);
			cbPageLayout.Items.AddRange(Enum.GetNames(typeof(PDFViewerPreferences.PDFPageLayout)));
			cbPageMode.Items.AddRange(Enum.GetNames(typeof(PDFViewerPreferences.PDFPageMode)));
			cbTransitionEffects.Items.AddRange(Enum.GetNames(typeof(PDFSlideShow.PDFTransitionEffects)));
		}

		/// <summary>
		/// Disposes the component container on explicit disposal only, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(ilMain != null)
				{
					ilMain.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ilMain = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(JalnoTra.DigitalDocumentCreation.PDFDocument.PDFDlg));
            this.tpCompression = new System.Windows.Forms.TabPage();
            this.chkCompressDocument = new System.Windows.Forms.CheckBox();
            this.gbCompression = new System.Windows.Forms.GroupBox();
            this.lblCompressionInstruction = new System.Windows.Forms.Label();
            this.cbCompressionLevel = new System.Windows.Forms.ComboBox();
            this.lblCompressionLevel = new System.Windows.Forms.Label();
            this.lblCompression = new System.Windows.Forms.Label();
            this.tpDocumentSecurity = new System.Windows.Forms.TabPage();
            this.chkEncryptDocument = new System.Windows.Forms.CheckBox();
            this.lblDocumentSecurityInstructions = new System.Windows.Forms.Label();
            this.lblDocumentSecurity = new System.Windows.Forms.Label();
            this.gbDocumentSecurity = new System.Windows.Forms.GroupBox();
            this.chkAllowModifying = new System.Windows.Forms.CheckBox();
            this.chkAllowCopying = new System.Windows.Forms.CheckBox();
            this.chkAllowPrinting = new System.Windows.Forms.CheckBox();
            this.cbEncryptionLevel = new System.Windows.Forms.ComboBox();
            this.txtConfirmMasterPassword = new System.Windows.Forms.TextBox();
            this.txtMasterPassword = new System.Windows.Forms.TextBox();
            this.txtConfirmUserPassword = new System.Windows.Forms.TextBox();
            this.txtUserPassword = new System.Windows.Forms.TextBox();
            this.lblEncryptionLevel = new System.Windows.Forms.Label();
            this.lblConfirmMasterPassword = new System.Windows.Forms.Label();
            this.lblMasterpassword = new System.Windows.Forms.Label();
            this.lblConfirmUserpassword = new System.Windows.Forms.Label();
            this.lblUserPassword = new System.Windows.Forms.Label();
            this.tpViewerPreferences = new System.Windows.Forms.TabPage();
            this.gbViewerPreferences = new System.Windows.Forms.GroupBox();
            this.cbPageMode = new System.Windows.Forms.ComboBox();
            this.cbPageLayout = new System.Windows.Forms.ComboBox();
            this.lblPageMode = new System.Windows.Forms.Label();
            this.lblPageLayout = new System.Windows.Forms.Label();
            this.chkCenterWindow = new System.Windows.Forms.CheckBox();
            this.chkFitWindow = new System.Windows.Forms.CheckBox();
            this.chkHideWindowsUI = new System.Windows.Forms.CheckBox();
            this.chkHideMenubar = new System.Windows.Forms.CheckBox();
            this.chkHideToolbar = new System.Windows.Forms.CheckBox();
            this.lblViewerPreferencesInstructions = new System.Windows.Forms.Label();
            this.lblViewerPreferences = new System.Windows.Forms.Label();
            this.tpSlideShow = new System.Windows.Forms.TabPage();
            this.gbSlideShow = new System.Windows.Forms.GroupBox();
            this.nudEffectsDuration = new System.Windows.Forms.NumericUpDown();
            this.cbTransitionEffects = new System.Windows.Forms.ComboBox();
            this.lblSlideShowInstructions = new System.Windows.Forms.Label();
            this.lblEffectsDuration = new System.Windows.Forms.Label();
            this.lblTransitionEffects = new System.Windows.Forms.Label();
            this.lblSlideShow = new System.Windows.Forms.Label();
            this.tpFontEmbedding = new System.Windows.Forms.TabPage();
            this.btnRemoveNeverEmbedFont = new System.Windows.Forms.Button();
            this.btnAddNeverEmbedFont = new System.Windows.Forms.Button();
            this.btnRemoveAlwaysEmbedFont = new System.Windows.Forms.Button();
            this.btnAddAlwaysEmbedFont = new System.Windows.Forms.Button();
            this.lvNeverEmbedFonts = new System.Windows.Forms.ListView();
            this.imgSmallImages = new System.Windows.Forms.ImageList(this.ilMain);
            this.lvAlwaysEmbedFonts = new System.Windows.Forms.ListView();
            this.lvAvailableFonts = new System.Windows.Forms.ListView();
            this.chkNeverEmbedFonts = new System.Windows.Forms.CheckBox();
            this.chkAlwaysEmbedFonts = new System.Windows.Forms.CheckBox();
            this.lblAvailableFonts = new System.Windows.Forms.Label();
            this.chkEmbedAllUsedFonts = new System.Windows.Forms.CheckBox();
            this.lblFontEmbedding = new System.Windows.Forms.Label();
            this.gbIncludeImages.SuspendLayout();
            this.tpImages.SuspendLayout();
            this.tpSave.SuspendLayout();
            this.tcExport.SuspendLayout();
            this.tpCompression.SuspendLayout();
            this.gbCompression.SuspendLayout();
            this.tpDocumentSecurity.SuspendLayout();
            this.gbDocumentSecurity.SuspendLayout();
            this.tpViewerPreferences.SuspendLayout();
            this.gbViewerPreferences.SuspendLayout();
            this.tpSlideShow.SuspendLayout();
            this.gbSlideShow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEffectsDuration)).BeginInit();
            this.tpFontEmbedding.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbIncludeImages
            // 
            this.gbIncludeImages.Visible = true;
            // 
            // edFilename
            // 
            this.edFilename.Visible = true;
            // 
            // tcExport
            // 
            this.tcExport.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tpCompression,
            this.tpFontEmbedding,
            this.tpDocumentSecurity,
            this.tpViewerPreferences,
            this.tpSlideShow});
            this.tcExport.Visible = true;
            // 
            // btnOk
            // 
            this.btnOk.Visible = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Visible = true;
            // 
            // lbCategory
            // 
            this.lbCategory.Items.AddRange(new object[] {
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes",
            "Document Properties",
            "Images & Shapes"});
            this.lbCategory.Size = new System.Drawing.Size(172, 394);
            this.lbCategory.Visible = true;
            // 
            // tpCompression
            // 
            this.tpCompression.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.chkCompressDocument,
            this.gbCompression,
            this.lblCompression});
            this.tpCompression.Location = new System.Drawing.Point(4, 5);
            this.tpCompression.Name = "tpCompression";
            this.tpCompression.Size = new System.Drawing.Size(382, 343);
            this.tpCompression.TabIndex = 3;
            // 
            // chkCompressDocument
            // 
            this.chkCompressDocument.Checked = true;
            this.chkCompressDocument.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCompressDocument.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkCompressDocument.Location = new System.Drawing.Point(20, 40);
            this.chkCompressDocument.Name = "chkCompressDocument";
            this.chkCompressDocument.Size = new System.Drawing.Size(148, 24);
            this.chkCompressDocument.TabIndex = 0;
            this.chkCompressDocument.Text = "Compress Document";
            this.chkCompressDocument.CheckedChanged += new System.EventHandler(this.chkCompressDocument_CheckedChanged);
            // 
            // gbCompression
            // 
            this.gbCompression.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblCompressionInstruction,
            this.cbCompressionLevel,
            this.lblCompressionLevel});
            this.gbCompression.Location = new System.Drawing.Point(8, 45);
            this.gbCompression.Name = "gbCompression";
            this.gbCompression.Size = new System.Drawing.Size(368, 287);
            this.gbCompression.TabIndex = 1;
            this.gbCompression.TabStop = false;
            // 
            // lblCompressionInstruction
            // 
            this.lblCompressionInstruction.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCompressionInstruction.Location = new System.Drawing.Point(10, 64);
            this.lblCompressionInstruction.Name = "lblCompressionInstruction";
            this.lblCompressionInstruction.Size = new System.Drawing.Size(350, 168);
            this.lblCompressionInstruction.TabIndex = 2;
            this.lblCompressionInstruction.Text = "Compress text and graphics while encoding in the PDF document. Compression helps " +
                "in reducing the size of the PDF document.";
            // 
            // cbCompressionLevel
            // 
            this.cbCompressionLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompressionLevel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbCompressionLevel.Location = new System.Drawing.Point(152, 24);
            this.cbCompressionLevel.Name = "cbCompressionLevel";
            this.cbCompressionLevel.Size = new System.Drawing.Size(208, 21);
            this.cbCompressionLevel.TabIndex = 1;
            // 
            // lblCompressionLevel
            // 
            this.lblCompressionLevel.AutoSize = true;
            this.lblCompressionLevel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCompressionLevel.Location = new System.Drawing.Point(10, 28);
            this.lblCompressionLevel.Name = "lblCompressionLevel";
            this.lblCompressionLevel.Size = new System.Drawing.Size(111, 14);
            this.lblCompressionLevel.TabIndex = 0;
            this.lblCompressionLevel.Text = "Compression Level";
            // 
            // lblCompression
            // 
            this.lblCompression.BackColor = System.Drawing.SystemColors.GrayText;
            this.lblCompression.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCompression.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCompression.ForeColor = System.Drawing.Color.White;
            this.lblCompression.Name = "lblCompression";
            this.lblCompression.Size = new System.Drawing.Size(382, 32);
            this.lblCompression.TabIndex = 0;
            this.lblCompression.Text = "Compression";
            this.lblCompression.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpDocumentSecurity
            // 
            this.tpDocumentSecurity.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.chkEncryptDocument,
            this.lblDocumentSecurityInstructions,
            this.lblDocumentSecurity,
            this.gbDocumentSecurity});
            this.tpDocumentSecurity.Location = new System.Drawing.Point(4, 5);
            this.tpDocumentSecurity.Name = "tpDocumentSecurity";
            this.tpDocumentSecurity.Size = new System.Drawing.Size(382, 343);
            this.tpDocumentSecurity.TabIndex = 5;
            // 
            // chkEncryptDocument
            // 
            this.chkEncryptDocument.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkEncryptDocument.Location = new System.Drawing.Point(16, 63);
            this.chkEncryptDocument.Name = "chkEncryptDocument";
            this.chkEncryptDocument.Size = new System.Drawing.Size(144, 24);
            this.chkEncryptDocument.TabIndex = 2;
            this.chkEncryptDocument.Text = "Encrypt Document";
            this.chkEncryptDocument.CheckedChanged += new System.EventHandler(this.chkEncryptDocument_CheckedChanged);
            // 
            // lblDocumentSecurityInstructions
            // 
            this.lblDocumentSecurityInstructions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblDocumentSecurityInstructions.Location = new System.Drawing.Point(7, 40);
            this.lblDocumentSecurityInstructions.Name = "lblDocumentSecurityInstructions";
            this.lblDocumentSecurityInstructions.Size = new System.Drawing.Size(368, 23);
            this.lblDocumentSecurityInstructions.TabIndex = 1;
            this.lblDocumentSecurityInstructions.Text = "Select this option to encrypt the PDF document.";
            // 
            // lblDocumentSecurity
            // 
            this.lblDocumentSecurity.BackColor = System.Drawing.SystemColors.GrayText;
            this.lblDocumentSecurity.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDocumentSecurity.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblDocumentSecurity.ForeColor = System.Drawing.Color.White;
            this.lblDocumentSecurity.Name = "lblDocumentSecurity";
            this.lblDocumentSecurity.Size = new System.Drawing.Size(382, 32);
            this.lblDocumentSecurity.TabIndex = 0;
            this.lblDocumentSecurity.Text = "Document Security";
            this.lblDocumentSecurity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbDocumentSecurity
            // 
            this.gbDocumentSecurity.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.chkAllowModifying,
            this.chkAllowCopying,
            this.chkAllowPrinting,
            this.cbEncryptionLevel,
            this.txtConfirmMasterPassword,
            this.txtMasterPassword,
            this.txtConfirmUserPassword,
            this.txtUserPassword,
            this.lblEncryptionLevel,
            this.lblConfirmMasterPassword,
            this.lblMasterpassword,
            this.lblConfirmUserpassword,
            this.lblUserPassword});
            this.gbDocumentSecurity.Location = new System.Drawing.Point(8, 68);
            this.gbDocumentSecurity.Name = "gbDocumentSecurity";
            this.gbDocumentSecurity.Size = new System.Drawing.Size(364, 268);
            this.gbDocumentSecurity.TabIndex = 3;
            this.gbDocumentSecurity.TabStop = false;
            // 
            // chkAllowModifying
            // 
            this.chkAllowModifying.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkAllowModifying.Location = new System.Drawing.Point(8, 232);
            this.chkAllowModifying.Name = "chkAllowModifying";
            this.chkAllowModifying.Size = new System.Drawing.Size(120, 24);
            this.chkAllowModifying.TabIndex = 12;
            this.chkAllowModifying.Text = "Allow Modifying";
            // 
            // chkAllowCopying
            // 
            this.chkAllowCopying.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkAllowCopying.Location = new System.Drawing.Point(8, 205);
            this.chkAllowCopying.Name = "chkAllowCopying";
            this.chkAllowCopying.Size = new System.Drawing.Size(120, 24);
            this.chkAllowCopying.TabIndex = 11;
            this.chkAllowCopying.Text = "Allow Copying";
            // 
            // chkAllowPrinting
            // 
            this.chkAllowPrinting.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkAllowPrinting.Location = new System.Drawing.Point(8, 178);
            this.chkAllowPrinting.Name = "chkAllowPrinting";
            this.chkAllowPrinting.Size = new System.Drawing.Size(120, 24);
            this.chkAllowPrinting.TabIndex = 10;
            this.chkAllowPrinting.Text = "Allow Printing";
            // 
            // cbEncryptionLevel
            // 
            this.cbEncryptionLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEncryptionLevel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbEncryptionLevel.Location = new System.Drawing.Point(180, 148);
            this.cbEncryptionLevel.Name = "cbEncryptionLevel";
            this.cbEncryptionLevel.Size = new System.Drawing.Size(176, 21);
            this.cbEncryptionLevel.TabIndex = 9;
            // 
            // txtConfirmMasterPassword
            // 
            this.txtConfirmMasterPassword.AutoSize = false;
            this.txtConfirmMasterPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtConfirmMasterPassword.Location = new System.Drawing.Point(180, 114);
            this.txtConfirmMasterPassword.Name = "txtConfirmMasterPassword";
            this.txtConfirmMasterPassword.PasswordChar = '*';
            this.txtConfirmMasterPassword.Size = new System.Drawing.Size(176, 20);
            this.txtConfirmMasterPassword.TabIndex = 7;
            this.txtConfirmMasterPassword.Text = "";
            this.txtConfirmMasterPassword.WordWrap = false;
            this.txtConfirmMasterPassword.Leave += new System.EventHandler(this.txtConfirmMasterPassword_Leave);
            // 
            // txtMasterPassword
            // 
            this.txtMasterPassword.AutoSize = false;
            this.txtMasterPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtMasterPassword.Location = new System.Drawing.Point(180, 88);
            this.txtMasterPassword.Name = "txtMasterPassword";
            this.txtMasterPassword.PasswordChar = '*';
            this.txtMasterPassword.Size = new System.Drawing.Size(176, 20);
            this.txtMasterPassword.TabIndex = 5;
            this.txtMasterPassword.Text = "";
            this.txtMasterPassword.WordWrap = false;
            this.txtMasterPassword.TextChanged += new System.EventHandler(this.txtMasterPassword_TextChanged);
            // 
            // txtConfirmUserPassword
            // 
            this.txtConfirmUserPassword.AutoSize = false;
            this.txtConfirmUserPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtConfirmUserPassword.Location = new System.Drawing.Point(180, 54);
            this.txtConfirmUserPassword.Name = "txtConfirmUserPassword";
            this.txtConfirmUserPassword.PasswordChar = '*';
            this.txtConfirmUserPassword.Size = new System.Drawing.Size(176, 20);
            this.txtConfirmUserPassword.TabIndex = 3;
            this.txtConfirmUserPassword.Text = "";
            this.txtConfirmUserPassword.WordWrap = false;
            this.txtConfirmUserPassword.Leave += new System.EventHandler(this.txtConfirmUserPassword_Leave);
            // 
            // txtUserPassword
            // 
            this.txtUserPassword.AutoSize = false;
            this.txtUserPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtUserPassword.Location = new System.Drawing.Point(180, 28);
            this.txtUserPassword.Name = "txtUserPassword";
            this.txtUserPassword.PasswordChar = '*';
            this.txtUserPassword.Size = new System.Drawing.Size(176, 20);
            this.txtUserPassword.TabIndex = 1;
            this.txtUserPassword.Text = "";
            this.txtUserPassword.WordWrap = false;
            this.txtUserPassword.TextChanged += new System.EventHandler(this.txtUserPassword_TextChanged);
            // 
            // lblEncryptionLevel
            // 
            this.lblEncryptionLevel.AutoSize = true;
            this.lblEncryptionLevel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblEncryptionLevel.Location = new System.Drawing.Point(8, 152);
            this.lblEncryptionLevel.Name = "lblEncryptionLevel";
            this.lblEncryptionLevel.Size = new System.Drawing.Size(98, 14);
            this.lblEncryptionLevel.TabIndex = 8;
            this.lblEncryptionLevel.Text = "Encryption Level";
            // 
            // lblConfirmMasterPassword
            // 
            this.lblConfirmMasterPassword.AutoSize = true;
            this.lblConfirmMasterPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblConfirmMasterPassword.Location = new System.Drawing.Point(8, 117);
            this.lblConfirmMasterPassword.Name = "lblConfirmMasterPassword";
            this.lblConfirmMasterPassword.Size = new System.Drawing.Size(149, 14);
            this.lblConfirmMasterPassword.TabIndex = 6;
            this.lblConfirmMasterPassword.Text = "Confirm Master Password";
            // 
            // lblMasterpassword
            // 
            this.lblMasterpassword.AutoSize = true;
            this.lblMasterpassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMasterpassword.Location = new System.Drawing.Point(8, 91);
            this.lblMasterpassword.Name = "lblMasterpassword";
            this.lblMasterpassword.TabIndex = 4;
            this.lblMasterpassword.Text = "Master Password";
            // 
            // lblConfirmUserpassword
            // 
            this.lblConfirmUserpassword.AutoSize = true;
            this.lblConfirmUserpassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblConfirmUserpassword.Location = new System.Drawing.Point(8, 57);
            this.lblConfirmUserpassword.Name = "lblConfirmUserpassword";
            this.lblConfirmUserpassword.Size = new System.Drawing.Size(136, 14);
            this.lblConfirmUserpassword.TabIndex = 2;
            this.lblConfirmUserpassword.Text = "Confirm User Password";
            // 
            // lblUserPassword
            // 
            this.lblUserPassword.AutoSize = true;
            this.lblUserPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblUserPassword.Location = new System.Drawing.Point(8, 31);
            this.lblUserPassword.Name = "lblUserPassword";
            this.lblUserPassword.Size = new System.Drawing.Size(87, 14);
            this.lblUserPassword.TabIndex = 0;
            this.lblUserPassword.Text = "User Password";
            // 
            // tpViewerPreferences
            // 
            this.tpViewerPreferences.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gbViewerPreferences,
            this.lblViewerPreferencesInstructions,
            this.lblViewerPreferences});
            this.tpViewerPreferences.Location = new System.Drawing.Point(4, 5);
            this.tpViewerPreferences.Name = "tpViewerPreferences";
            this.tpViewerPreferences.Size = new System.Drawing.Size(382, 343);
            this.tpViewerPreferences.TabIndex = 6;
            // 
            // gbViewerPreferences
            // 
            this.gbViewerPreferences.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cbPageMode,
            this.cbPageLayout,
            this.lblPageMode,
            this.lblPageLayout,
            this.chkCenterWindow,
            this.chkFitWindow,
            this.chkHideWindowsUI,
            this.chkHideMenubar,
            this.chkHideToolbar});
            this.gbViewerPreferences.Location = new System.Drawing.Point(8, 64);
            this.gbViewerPreferences.Name = "gbViewerPreferences";
            this.gbViewerPreferences.Size = new System.Drawing.Size(364, 272);
            this.gbViewerPreferences.TabIndex = 2;
            this.gbViewerPreferences.TabStop = false;
            // 
            // cbPageMode
            // 
            this.cbPageMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageMode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbPageMode.Location = new System.Drawing.Point(152, 188);
            this.cbPageMode.Name = "cbPageMode";
            this.cbPageMode.Size = new System.Drawing.Size(200, 21);
            this.cbPageMode.TabIndex = 8;
            // 
            // cbPageLayout
            // 
            this.cbPageLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageLayout.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbPageLayout.Location = new System.Drawing.Point(152, 160);
            this.cbPageLayout.Name = "cbPageLayout";
            this.cbPageLayout.Size = new System.Drawing.Size(200, 21);
            this.cbPageLayout.TabIndex = 6;
            // 
            // lblPageMode
            // 
            this.lblPageMode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPageMode.Location = new System.Drawing.Point(8, 187);
            this.lblPageMode.Name = "lblPageMode";
            this.lblPageMode.TabIndex = 7;
            this.lblPageMode.Text = "Page Mode";
            // 
            // lblPageLayout
            // 
            this.lblPageLayout.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPageLayout.Location = new System.Drawing.Point(8, 159);
            this.lblPageLayout.Name = "lblPageLayout";
            this.lblPageLayout.TabIndex = 5;
            this.lblPageLayout.Text = "Page Layout";
            // 
            // chkCenterWindow
            // 
            this.chkCenterWindow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkCenterWindow.Location = new System.Drawing.Point(8, 124);
            this.chkCenterWindow.Name = "chkCenterWindow";
            this.chkCenterWindow.Size = new System.Drawing.Size(120, 24);
            this.chkCenterWindow.TabIndex = 4;
            this.chkCenterWindow.Text = "Center Window";
            // 
            // chkFitWindow
            // 
            this.chkFitWindow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkFitWindow.Location = new System.Drawing.Point(8, 97);
            this.chkFitWindow.Name = "chkFitWindow";
            this.chkFitWindow.TabIndex = 3;
            this.chkFitWindow.Text = "Fit Window";
            // 
            // chkHideWindowsUI
            // 
            this.chkHideWindowsUI.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkHideWindowsUI.Location = new System.Drawing.Point(8, 70);
            this.chkHideWindowsUI.Name = "chkHideWindowsUI";
            this.chkHideWindowsUI.Size = new System.Drawing.Size(200, 24);
            this.chkHideWindowsUI.TabIndex = 2;
            this.chkHideWindowsUI.Text = "Hide Windows User Interface";
            // 
            // chkHideMenubar
            // 
            this.chkHideMenubar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkHideMenubar.Location = new System.Drawing.Point(8, 43);
            this.chkHideMenubar.Name = "chkHideMenubar";
            this.chkHideMenubar.TabIndex = 1;
            this.chkHideMenubar.Text = "Hide Menubar";
            // 
            // chkHideToolbar
            // 
            this.chkHideToolbar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkHideToolbar.Location = new System.Drawing.Point(8, 16);
            this.chkHideToolbar.Name = "chkHideToolbar";
            this.chkHideToolbar.TabIndex = 0;
            this.chkHideToolbar.Text = "Hide Toolbar";
            // 
            // lblViewerPreferencesInstructions
            // 
            this.lblViewerPreferencesInstructions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblViewerPreferencesInstructions.Location = new System.Drawing.Point(8, 40);
            this.lblViewerPreferencesInstructions.Name = "lblViewerPreferencesInstructions";
            this.lblViewerPreferencesInstructions.Size = new System.Drawing.Size(368, 23);
            this.lblViewerPreferencesInstructions.TabIndex = 1;
            this.lblViewerPreferencesInstructions.Text = "Specify the various Viewer Preferences. ";
            // 
            // lblViewerPreferences
            // 
            this.lblViewerPreferences.BackColor = System.Drawing.SystemColors.GrayText;
            this.lblViewerPreferences.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblViewerPreferences.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblViewerPreferences.ForeColor = System.Drawing.Color.White;
            this.lblViewerPreferences.Name = "lblViewerPreferences";
            this.lblViewerPreferences.Size = new System.Drawing.Size(382, 32);
            this.lblViewerPreferences.TabIndex = 0;
            this.lblViewerPreferences.Text = "Viewer Preferences";
            this.lblViewerPreferences.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpSlideShow
            // 
            this.tpSlideShow.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gbSlideShow,
            this.lblSlideShow});
            this.tpSlideShow.Location = new System.Drawing.Point(4, 5);
            this.tpSlideShow.Name = "tpSlideShow";
            this.tpSlideShow.Size = new System.Drawing.Size(382, 343);
            this.tpSlideShow.TabIndex = 7;
            // 
            // gbSlideShow
            // 
            this.gbSlideShow.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.nudEffectsDuration,
            this.cbTransitionEffects,
            this.lblSlideShowInstructions,
            this.lblEffectsDuration,
            this.lblTransitionEffects});
            this.gbSlideShow.Location = new System.Drawing.Point(8, 40);
            this.gbSlideShow.Name = "gbSlideShow";
            this.gbSlideShow.Size = new System.Drawing.Size(366, 296);
            this.gbSlideShow.TabIndex = 1;
            this.gbSlideShow.TabStop = false;
            // 
            // nudEffectsDuration
            // 
            this.nudEffectsDuration.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.nudEffectsDuration.Location = new System.Drawing.Point(191, 45);
            this.nudEffectsDuration.Name = "nudEffectsDuration";
            this.nudEffectsDuration.Size = new System.Drawing.Size(165, 21);
            this.nudEffectsDuration.TabIndex = 3;
            // 
            // cbTransitionEffects
            // 
            this.cbTransitionEffects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTransitionEffects.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbTransitionEffects.Location = new System.Drawing.Point(191, 16);
            this.cbTransitionEffects.Name = "cbTransitionEffects";
            this.cbTransitionEffects.Size = new System.Drawing.Size(165, 21);
            this.cbTransitionEffects.TabIndex = 1;
            this.cbTransitionEffects.SelectedIndexChanged += new System.EventHandler(this.cbTransitionEffects_SelectedIndexChanged);
            // 
            // lblSlideShowInstructions
            // 
            this.lblSlideShowInstructions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblSlideShowInstructions.Location = new System.Drawing.Point(8, 78);
            this.lblSlideShowInstructions.Name = "lblSlideShowInstructions";
            this.lblSlideShowInstructions.Size = new System.Drawing.Size(350, 74);
            this.lblSlideShowInstructions.TabIndex = 4;
            this.lblSlideShowInstructions.Text = "In Slide Show Mode, use the Arrow keys to move between pages.";
            // 
            // lblEffectsDuration
            // 
            this.lblEffectsDuration.AutoSize = true;
            this.lblEffectsDuration.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblEffectsDuration.Location = new System.Drawing.Point(8, 48);
            this.lblEffectsDuration.Name = "lblEffectsDuration";
            this.lblEffectsDuration.Size = new System.Drawing.Size(171, 14);
            this.lblEffectsDuration.TabIndex = 2;
            this.lblEffectsDuration.Text = "Effects Duration (in Seconds)";
            // 
            // lblTransitionEffects
            // 
            this.lblTransitionEffects.AutoSize = true;
            this.lblTransitionEffects.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTransitionEffects.Location = new System.Drawing.Point(8, 19);
            this.lblTransitionEffects.Name = "lblTransitionEffects";
            this.lblTransitionEffects.Size = new System.Drawing.Size(103, 14);
            this.lblTransitionEffects.TabIndex = 0;
            this.lblTransitionEffects.Text = "Transition Effects";
            // 
            // lblSlideShow
            // 
            this.lblSlideShow.BackColor = System.Drawing.SystemColors.GrayText;
            this.lblSlideShow.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSlideShow.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblSlideShow.ForeColor = System.Drawing.Color.White;
            this.lblSlideShow.Name = "lblSlideShow";
            this.lblSlideShow.Size = new System.Drawing.Size(382, 32);
            this.lblSlideShow.TabIndex = 0;
            this.lblSlideShow.Text = "Slide Show";
            this.lblSlideShow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpFontEmbedding
            // 
            this.tpFontEmbedding.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnRemoveNeverEmbedFont,
            this.btnAddNeverEmbedFont,
            this.btnRemoveAlwaysEmbedFont,
            this.btnAddAlwaysEmbedFont,
            this.lvNeverEmbedFonts,
            this.lvAlwaysEmbedFonts,
            this.lvAvailableFonts,
            this.chkNeverEmbedFonts,
            this.chkAlwaysEmbedFonts,
            this.lblAvailableFonts,
            this.chkEmbedAllUsedFonts,
            this.lblFontEmbedding});
            this.tpFontEmbedding.Location = new System.Drawing.Point(4, 5);
            this.tpFontEmbedding.Name = "tpFontEmbedding";
            this.tpFontEmbedding.Size = new System.Drawing.Size(382, 343);
            this.tpFontEmbedding.TabIndex = 8;
            // 
            // btnRemoveNeverEmbedFont
            // 
            this.btnRemoveNeverEmbedFont.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnRemoveNeverEmbedFont.Location = new System.Drawing.Point(176, 288);
            this.btnRemoveNeverEmbedFont.Name = "btnRemoveNeverEmbedFont";
            this.btnRemoveNeverEmbedFont.Size = new System.Drawing.Size(32, 23);
            this.btnRemoveNeverEmbedFont.TabIndex = 11;
            this.btnRemoveNeverEmbedFont.Text = "<<";
            this.btnRemoveNeverEmbedFont.Click += new System.EventHandler(this.btnRemoveNeverEmbedFont_Click);
            // 
            // btnAddNeverEmbedFont
            // 
            this.btnAddNeverEmbedFont.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnAddNeverEmbedFont.Location = new System.Drawing.Point(176, 256);
            this.btnAddNeverEmbedFont.Name = "btnAddNeverEmbedFont";
            this.btnAddNeverEmbedFont.Size = new System.Drawing.Size(32, 23);
            this.btnAddNeverEmbedFont.TabIndex = 10;
            this.btnAddNeverEmbedFont.Text = ">>";
            this.btnAddNeverEmbedFont.Click += new System.EventHandler(this.btnAddNeverEmbedFont_Click);
            // 
            // btnRemoveAlwaysEmbedFont
            // 
            this.btnRemoveAlwaysEmbedFont.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnRemoveAlwaysEmbedFont.Location = new System.Drawing.Point(176, 152);
            this.btnRemoveAlwaysEmbedFont.Name = "btnRemoveAlwaysEmbedFont";
            this.btnRemoveAlwaysEmbedFont.Size = new System.Drawing.Size(32, 23);
            this.btnRemoveAlwaysEmbedFont.TabIndex = 7;
            this.btnRemoveAlwaysEmbedFont.Text = "<<";
            this.btnRemoveAlwaysEmbedFont.Click += new System.EventHandler(this.btnRemoveAlwaysEmbedFont_Click);
            // 
            // btnAddAlwaysEmbedFont
            // 
            this.btnAddAlwaysEmbedFont.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnAddAlwaysEmbedFont.Location = new System.Drawing.Point(176, 120);
            this.btnAddAlwaysEmbedFont.Name = "btnAddAlwaysEmbedFont";
            this.btnAddAlwaysEmbedFont.Size = new System.Drawing.Size(32, 23);
            this.btnAddAlwaysEmbedFont.TabIndex = 6;
            this.btnAddAlwaysEmbedFont.Text = ">>";
            this.btnAddAlwaysEmbedFont.Click += new System.EventHandler(this.btnAddAlwaysEmbedFont_Click);
            // 
            // lvNeverEmbedFonts
            // 
            this.lvNeverEmbedFonts.AllowDrop = true;
            this.lvNeverEmbedFonts.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lvNeverEmbedFonts.Location = new System.Drawing.Point(210, 228);
            this.lvNeverEmbedFonts.Name = "lvNeverEmbedFonts";
            this.lvNeverEmbedFonts.Size = new System.Drawing.Size(165, 105);
            this.lvNeverEmbedFonts.SmallImageList = this.imgSmallImages;
            this.lvNeverEmbedFonts.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvNeverEmbedFonts.TabIndex = 9;
            this.lvNeverEmbedFonts.View = System.Windows.Forms.View.SmallIcon;
            // 
            // imgSmallImages
            // 
            this.imgSmallImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgSmallImages.ImageSize = new System.Drawing.Size(16, 16);
            this.imgSmallImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSmallImages.ImageStream")));
            this.imgSmallImages.TransparentColor = System.Drawing.Color.Red;
            // 
            // lvAlwaysEmbedFonts
            // 
            this.lvAlwaysEmbedFonts.AllowDrop = true;
            this.lvAlwaysEmbedFonts.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lvAlwaysEmbedFonts.LabelWrap = false;
            this.lvAlwaysEmbedFonts.Location = new System.Drawing.Point(210, 94);
            this.lvAlwaysEmbedFonts.Name = "lvAlwaysEmbedFonts";
            this.lvAlwaysEmbedFonts.Size = new System.Drawing.Size(165, 105);
            this.lvAlwaysEmbedFonts.SmallImageList = this.imgSmallImages;
            this.lvAlwaysEmbedFonts.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvAlwaysEmbedFonts.TabIndex = 5;
            this.lvAlwaysEmbedFonts.View = System.Windows.Forms.View.SmallIcon;
            // 
            // lvAvailableFonts
            // 
            this.lvAvailableFonts.AllowDrop = true;
            this.lvAvailableFonts.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lvAvailableFonts.LabelWrap = false;
            this.lvAvailableFonts.Location = new System.Drawing.Point(8, 94);
            this.lvAvailableFonts.Name = "lvAvailableFonts";
            this.lvAvailableFonts.Size = new System.Drawing.Size(165, 242);
            this.lvAvailableFonts.SmallImageList = this.imgSmallImages;
            this.lvAvailableFonts.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvAvailableFonts.TabIndex = 3;
            this.lvAvailableFonts.View = System.Windows.Forms.View.SmallIcon;
            // 
            // chkNeverEmbedFonts
            // 
            this.chkNeverEmbedFonts.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkNeverEmbedFonts.Location = new System.Drawing.Point(210, 201);
            this.chkNeverEmbedFonts.Name = "chkNeverEmbedFonts";
            this.chkNeverEmbedFonts.Size = new System.Drawing.Size(158, 24);
            this.chkNeverEmbedFonts.TabIndex = 8;
            this.chkNeverEmbedFonts.Text = "Never Embed Fonts";
            this.chkNeverEmbedFonts.CheckedChanged += new System.EventHandler(this.chkNeverEmbedFonts_CheckedChanged);
            // 
            // chkAlwaysEmbedFonts
            // 
            this.chkAlwaysEmbedFonts.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkAlwaysEmbedFonts.Location = new System.Drawing.Point(210, 67);
            this.chkAlwaysEmbedFonts.Name = "chkAlwaysEmbedFonts";
            this.chkAlwaysEmbedFonts.Size = new System.Drawing.Size(152, 24);
            this.chkAlwaysEmbedFonts.TabIndex = 4;
            this.chkAlwaysEmbedFonts.Text = "Always Embed Fonts";
            this.chkAlwaysEmbedFonts.CheckedChanged += new System.EventHandler(this.chkAlwaysEmbedFonts_CheckedChanged);
            // 
            // lblAvailableFonts
            // 
            this.lblAvailableFonts.AutoSize = true;
            this.lblAvailableFonts.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAvailableFonts.Location = new System.Drawing.Point(8, 72);
            this.lblAvailableFonts.Name = "lblAvailableFonts";
            this.lblAvailableFonts.Size = new System.Drawing.Size(90, 14);
            this.lblAvailableFonts.TabIndex = 2;
            this.lblAvailableFonts.Text = "Available Fonts";
            // 
            // chkEmbedAllUsedFonts
            // 
            this.chkEmbedAllUsedFonts.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkEmbedAllUsedFonts.Location = new System.Drawing.Point(8, 40);
            this.chkEmbedAllUsedFonts.Name = "chkEmbedAllUsedFonts";
            this.chkEmbedAllUsedFonts.Size = new System.Drawing.Size(150, 24);
            this.chkEmbedAllUsedFonts.TabIndex = 1;
            this.chkEmbedAllUsedFonts.Text = "Embed all used fonts";
            this.chkEmbedAllUsedFonts.CheckedChanged += new System.EventHandler(this.chkEmbedAllUsedFonts_CheckedChanged);
            // 
            // lblFontEmbedding
            // 
            this.lblFontEmbedding.BackColor = System.Drawing.SystemColors.GrayText;
            this.lblFontEmbedding.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFontEmbedding.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFontEmbedding.ForeColor = System.Drawing.Color.White;
            this.lblFontEmbedding.Name = "lblFontEmbedding";
            this.lblFontEmbedding.Size = new System.Drawing.Size(382, 32);
            this.lblFontEmbedding.TabIndex = 0;
            this.lblFontEmbedding.Text = "Font Embedding";
            this.lblFontEmbedding.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PDFDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(542, 423);
            this.Name = "PDFDlg";
            this.gbIncludeImages.ResumeLayout(false);
            this.tpImages.ResumeLayout(false);
            this.tpSave.ResumeLayout(false);
            this.tcExport.ResumeLayout(false);
            this.tpCompression.ResumeLayout(false);
            this.gbCompression.ResumeLayout(false);
            this.tpDocumentSecurity.ResumeLayout(false);
            this.gbDocumentSecurity.ResumeLayout(false);
            this.tpViewerPreferences.ResumeLayout(false);
            this.gbViewerPreferences.ResumeLayout(false);
            this.tpSlideShow.ResumeLayout(false);
            this.gbSlideShow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudEffectsDuration)).EndInit();
            this.tpFontEmbedding.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region Abstract methods implementation

		/// <summary>
		/// Base categories are added first, then the five PDF pages in the same order as the tab
		/// pages are added to tcExport in InitializeComponent.
		/// </summary>
		protected override void AddCategory()
		{
			base.AddCategory();
			lbCategory.Items.Add(PDFConstants.TabCompression);
			lbCategory.Items.Add(PDFConstants.TabFontEmbedding);
			lbCategory.Items.Add(PDFConstants.TabDocumentSecurity);
			lbCategory.Items.Add(PDFConstants.TabViewerPreferences);
			lbCategory.Items.Add(PDFConstants.TabSlideShow);
		}

		/// <summary>
		/// Fills every PDF control from the filter and does nothing more when no filter is set.
		/// Setting Checked or Text fires the handlers wired in InitializeComponent only when the
		/// value actually changes.
		/// </summary>
		protected override void LoadFromFilter()
		{
			base.LoadFromFilter();
			if(this.ExportFilter == null) return;

            //Compression
            chkCompressDocument.Checked = ((PDFDocument.PDF)this.ExportFilter).Compression.CompressDocument;
            // IndexOf returns -1 when the enum name is not among the items, and SelectedIndex -1
            // leaves the combo with no selection.
            cbCompressionLevel.SelectedIndex = cbCompressionLevel.Items.IndexOf(((PDFDocument.PDF)this.ExportFilter).Compression.CompressionLevel.ToString());
            
            //Font embedding
            chkEmbedAllUsedFonts.Checked = ((PDFDocument.PDF)this.ExportFilter).FontEmbedding.EmbedAllUsedFonts;
            chkAlwaysEmbedFonts.Checked = ((PDFDocument.PDF)this.ExportFilter).FontEmbedding.AlwaysEmbedFonts;
            chkNeverEmbedFonts.Checked = ((PDFDocument.PDF)this.ExportFilter).FontEmbedding.NeverEmbedFonts;

            // The installed font families are read into m_systemFonts, then the collection is
            // disposed. The names are then handed out so each installed font sits in at most one
            // of the three lists.
            InstalledFontCollection installedFonts = new InstalledFontCollection();
            m_systemFonts = new StringCollection();
            lvAvailableFonts.Clear();
            for (int i = 0; i < installedFonts.Families.Length; i++)
            {
                m_systemFonts.Add(installedFonts.Families[i].Name);
            }
            installedFonts.Dispose();

            lvAlwaysEmbedFonts.Clear();
            for (int i = 0; i < ((PDFDocument.PDF)this.ExportFilter).FontEmbedding.AlwaysEmbedFontsList.Count; i++)
            {
                // Stored names that are not installed are dropped. A found name is removed from
                // m_systemFonts, so it cannot also show in the never or available list. For
                // example, a font stored in both the always and never lists appears only under
                // always.
                int index = m_systemFonts.IndexOf(((PDFDocument.PDF)this.ExportFilter).FontEmbedding.AlwaysEmbedFontsList[i]);
                if (index != -1)
                {
                    // Image index 0 of imgSmallImages is used as the icon for every font item.
                    lvAlwaysEmbedFonts.Items.Add(m_systemFonts[index], 0);
                    m_systemFonts.RemoveAt(index);
                }
            }

            lvNeverEmbedFonts.Clear();
            for (int i = 0; i < ((PDFDocument.PDF)this.ExportFilter).FontEmbedding.NeverEmbedFontsList.Count; i++)
            {
                int index = m_systemFonts.IndexOf(((PDFDocument.PDF)this.ExportFilter).FontEmbedding.NeverEmbedFontsList[i]);
                if (index != -1)
                {
                    lvNeverEmbedFonts.Items.Add(m_systemFonts[index], 0);
                    m_systemFonts.RemoveAt(index);
                }
            }
            // Whatever was not claimed by either stored list becomes available; the list view
            // sorts it in ascending order.
            for (int i = 0; i < m_systemFonts.Count; i++)
            {
                lvAvailableFonts.Items.Add(m_systemFonts[i], 0);
            }

            //Document Security
            chkEncryptDocument.Checked = ((PDFDocument.PDF)this.ExportFilter).DocumentSecurity.EncryptDocument;
            // The stored passwords are loaded as-is, so the TextChanged handlers compare equal and
            // leave both confirm boxes disabled.
            txtUserPassword.Text = ((PDFDocument.PDF)this.ExportFilter).DocumentSecurity.UserPassword;
            txtMasterPassword.Text = ((PDFDocument.PDF)this.ExportFilter).DocumentSecurity.MasterPassword;
            // The enum value is used directly as the combo index, which assumes levels numbered
            // from zero in list order.
            cbEncryptionLevel.SelectedIndex = (int)((PDFDocument.PDF)this.ExportFilter).DocumentSecurity.EncryptionLevel;
            chkAllowPrinting.Checked = ((PDFDocument.PDF)this.ExportFilter).DocumentSecurity.Permissions.EnablePrinting;
            chkAllowCopying.Checked = ((PDFDocument.PDF)this.ExportFilter).DocumentSecurity.Permissions.EnableCopying;
            chkAllowModifying.Checked = ((PDFDocument.PDF)this.ExportFilter).DocumentSecurity.Permissions.EnableModifying;

            //Viewer preferences
            chkHideToolbar.Checked = ((PDFDocument.PDF)this.ExportFilter).ViewerPreferences.HideToolbar;
            chkHideMenubar.Checked = ((PDFDocument.PDF)this.ExportFilter).ViewerPreferences.HideMenubar;
            chkHideWindowsUI.Checked = ((PDFDocument.PDF)this.ExportFilter).ViewerPreferences.HideWindowsUI;
            chkFitWindow.Checked = ((PDFDocument.PDF)this.ExportFilter).ViewerPreferences.FitWindow;
            chkCenterWindow.Checked = ((PDFDocument.PDF)this.ExportFilter).ViewerPreferences.CenterWindow;
            cbPageLayout.SelectedIndex = cbPageLayout.Items.IndexOf(((PDFDocument.PDF)this.ExportFilter).ViewerPreferences.PageLayout.ToString());
            cbPageMode.SelectedIndex = cbPageMode.Items.IndexOf(((PDFDocument.PDF)this.ExportFilter).ViewerPreferences.PageMode.ToString());

            //SlideShow
            cbTransitionEffects.SelectedIndex = cbTransitionEffects.Items.IndexOf(((PDFDocument.PDF)this.ExportFilter).SlideShow.TransitionEffects.ToString());
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its Minimum and
            // Maximum, which are left at their defaults of 0 and 100 here.
            nudEffectsDuration.Value = ((PDFDocument.PDF)this.ExportFilter).SlideShow.EffectsDuration;
            // Called directly because assigning an unchanged SelectedIndex raises no event, and
            // the duration box must still match the chosen effect.
            cbTransitionEffects_SelectedIndexChanged(cbTransitionEffects, null);
        }

		#endregion

		#region Event Handlers

        /// <summary>
        /// In the designer it returns at once, so the filter-dependent handlers are not run. At run
        /// time, after the base load, each handler is called once so enabled states match the
        /// current check values even where no change event has fired.
        /// </summary>
        protected override void MainDlg_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            base.MainDlg_Load(sender, e);

            chkCompressDocument_CheckedChanged(sender, e);
            chkEmbedAllUsedFonts_CheckedChanged(sender, e);
            chkAlwaysEmbedFonts_CheckedChanged(sender, e);
            chkNeverEmbedFonts_CheckedChanged(sender, e);
            chkEncryptDocument_CheckedChanged(sender, e);
            cbTransitionEffects_SelectedIndexChanged(sender, e);
        }

		/// <summary>
		/// OK is refused while either confirm box is enabled, which means a password was changed
		/// and not yet confirmed. The message is shown and focus goes to the pending box, without
		/// saving anything.
		/// </summary>
		protected override void btnOk_Click(object sender, System.EventArgs e)
		{
            if (txtConfirmUserPassword.Enabled == true)
            {
                this.ExportFilter.ShowMessage(PDFConstants.ConfirmPassword);
                txtConfirmUserPassword.Focus();
                return;
            }

            if (txtConfirmMasterPassword.Enabled == true)
            {
                this.ExportFilter.ShowMessage(PDFConstants.ConfirmPassword);
                txtConfirmMasterPassword.Focus();
                return;
            }

			//Compression
			((PDFDocument.PDF)this.ExportFilter).Compression.CompressDocument = chkCompressDocument.Checked;
			((PDFDocument.PDF)this.ExportFilter).Compression.CompressionLevel = (PDFCompression.PDFCompressionLevel)cbCompressionLevel.SelectedIndex;

            //Font embedding
            ((PDFDocument.PDF)this.ExportFilter).FontEmbedding.EmbedAllUsedFonts = chkEmbedAllUsedFonts.Checked;
            ((PDFDocument.PDF)this.ExportFilter).FontEmbedding.AlwaysEmbedFonts = chkAlwaysEmbedFonts.Enabled && chkAlwaysEmbedFonts.Checked;
            ((PDFDocument.PDF)this.ExportFilter).FontEmbedding.NeverEmbedFonts = chkNeverEmbedFonts.Enabled && chkNeverEmbedFonts.Checked;

            ((PDFDocument.PDF)this.ExportFilter).FontEmbedding.AlwaysEmbedFontsList.Clear();
            // The filter lists are cleared and rebuilt from the item text of the list views, so
            // the dialog contents replace the stored lists entirely.
            for (int i = 0; i < lvAlwaysEmbedFonts.Items.Count; i++)
            {
                ((PDFDocument.PDF)this.ExportFilter).FontEmbedding.AlwaysEmbedFontsList.Add(lvAlwaysEmbedFonts.Items[i].Text);
            }
            ((PDFDocument.PDF)this.ExportFilter).FontEmbedding.NeverEmbedFontsList.Clear();
            for (int i = 0; i < lvNeverEmbedFonts.Items.Count; i++)
            {
                ((PDFDocument.PDF)this.ExportFilter).FontEmbedding.NeverEmbedFontsList.Add(lvNeverEmbedFonts.Items[i].Text);
            }

            //Document Security
            ((PDFDocument.PDF)this.ExportFilter).DocumentSecurity.EncryptDocument = chkEncryptDocument.Checked;
            ((PDFDocument.PDF)this.ExportFilter).DocumentSecurity.UserPassword = txtUserPassword.Text;
            ((PDFDocument.PDF)this.ExportFilter).DocumentSecurity.MasterPassword = txtMasterPassword.Text;
            ((PDFDocument.PDF)this.ExportFilter).DocumentSecurity.EncryptionLevel = (PDFEncryptionLevel)cbEncryptionLevel.SelectedIndex;
            ((PDFDocument.PDF)this.ExportFilter).DocumentSecurity.Permissions.EnableCopying = chkAllowCopying.Checked;
            ((PDFDocument.PDF)this.ExportFilter).DocumentSecurity.Permissions.EnablePrinting = chkAllowPrinting.Checked;
            ((PDFDocument.PDF)this.ExportFilter).DocumentSecurity.Permissions.EnableModifying = chkAllowModifying.Checked;

            //Viewer preferences
            ((PDFDocument.PDF)this.ExportFilter).ViewerPreferences.HideToolbar = chkHideToolbar.Checked;
            ((PDFDocument.PDF)this.ExportFilter).ViewerPreferences.HideMenubar = chkHideMenubar.Checked;
            ((PDFDocument.PDF)this.ExportFilter).ViewerPreferences.HideWindowsUI = chkHideWindowsUI.Checked;
            ((PDFDocument.PDF)this.ExportFilter).ViewerPreferences.FitWindow = chkFitWindow.Checked;
            ((PDFDocument.PDF)this.ExportFilter).ViewerPreferences.CenterWindow = chkCenterWindow.Checked;
            ((PDFDocument.PDF)this.ExportFilter).ViewerPreferences.PageLayout = (PDFViewerPreferences.PDFPageLayout)cbPageLayout.SelectedIndex;
            ((PDFDocument.PDF)this.ExportFilter).ViewerPreferences.PageMode = (PDFViewerPreferences.PDFPageMode)cbPageMode.SelectedIndex;

            //SlideShow
            ((PDFDocument.PDF)this.ExportFilter).SlideShow.TransitionEffects = (PDFSlideShow.PDFTransitionEffects)cbTransitionEffects.SelectedIndex;
            ((PDFDocument.PDF)this.ExportFilter).SlideShow.EffectsDuration = (int)nudEffectsDuration.Value;

			// The base handler runs last, after the filter holds all the new PDF settings.
			base.btnOk_Click (sender, e);
		}

        private void cbTransitionEffects_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The duration applies only to a real transition, so it is greyed out when None is
            // selected.
            nudEffectsDuration.Enabled = (cbTransitionEffects.SelectedIndex != (int)PDFSlideShow.PDFTransitionEffects.None);
        }

        private void chkEncryptDocument_CheckedChanged(object sender, System.EventArgs e)
        {
            // Turning encryption on re-checks both passwords against the stored ones so the
            // confirm boxes reflect any pending edits. Turning it off blanks both text boxes,
            // which fires their TextChanged handlers again.
            gbDocumentSecurity.Enabled = chkEncryptDocument.Checked;
            if (chkEncryptDocument.Checked)
            {
                txtUserPassword_TextChanged(sender, e);
                txtMasterPassword_TextChanged(sender, e);
            }
            else
            {
                txtUserPassword.Text = "";
                txtMasterPassword.Text = "";
            }
        }

        private void txtUserPassword_TextChanged(object sender, System.EventArgs e)
        {
            // The confirm box is enabled whenever the typed text differs from the stored user
            // password. Typing and then restoring the stored text disables it again without any
            // confirmation.
            txtConfirmUserPassword.Enabled = (txtUserPassword.Text != ((PDFDocument.PDF)this.ExportFilter).DocumentSecurity.UserPassword);
        }

        private void txtMasterPassword_TextChanged(object sender, System.EventArgs e)
        {
            txtConfirmMasterPassword.Enabled = (txtMasterPassword.Text != ((PDFDocument.PDF)this.ExportFilter).DocumentSecurity.MasterPassword);
        }

        /// <summary>
        /// On a mismatch both boxes are blanked and focus goes back to the password box, so the
        /// user must type the password again. On a match the confirm box is cleared and disabled,
        /// which is what lets btnOk_Click proceed.
        /// </summary>
        private void txtConfirmUserPassword_Leave(object sender, System.EventArgs e)
        {
            if (txtConfirmUserPassword.Text != txtUserPassword.Text)
            {
                this.ExportFilter.ShowMessage(PDFConstants.ConfirmPassword);
                txtConfirmUserPassword.Text = "";
                txtUserPassword.Text = "";
                txtUserPassword.Focus();
                return;
            }
            txtConfirmUserPassword.Text = "";
            txtConfirmUserPassword.Enabled = false;
        }

        /// <summary>
        /// Same confirmation rule as for the user password, applied to the master password pair.
        /// </summary>
        private void txtConfirmMasterPassword_Leave(object sender, System.EventArgs e)
        {
            if (txtConfirmMasterPassword.Text != txtMasterPassword.Text)
            {
                this.ExportFilter.ShowMessage(PDFConstants.ConfirmPassword);
                txtConfirmMasterPassword.Text = "";
                txtMasterPassword.Text = "";
                txtMasterPassword.Focus();
                return;
            }
            txtConfirmMasterPassword.Text = "";
            txtConfirmMasterPassword.Enabled = false;
        }

		private void chkCompressDocument_CheckedChanged(object sender, System.EventArgs e)
		{
			// Disabling the group box also disables the compression level combo inside it.
			gbCompression.Enabled = chkCompressDocument.Checked;
		}

        private void chkAlwaysEmbedFonts_CheckedChanged(object sender, System.EventArgs e)
        {
            // The always-embed list and its buttons are usable only when Embed all used fonts is
            // off and Always Embed Fonts is on.
            lvAlwaysEmbedFonts.Enabled = !chkEmbedAllUsedFonts.Checked && chkAlwaysEmbedFonts.Checked;
            btnAddAlwaysEmbedFont.Enabled = lvAlwaysEmbedFonts.Enabled;
            btnRemoveAlwaysEmbedFont.Enabled = lvAlwaysEmbedFonts.Enabled;
        }

        private void chkNeverEmbedFonts_CheckedChanged(object sender, System.EventArgs e)
        {
            // The never-embed list does not depend on Embed all used fonts; only its own checkbox
            // controls it.
            lvNeverEmbedFonts.Enabled = chkNeverEmbedFonts.Checked;
            btnAddNeverEmbedFont.Enabled = lvNeverEmbedFonts.Enabled;
            btnRemoveNeverEmbedFont.Enabled = lvNeverEmbedFonts.Enabled;
        }

        /// <summary>
        /// Moves the selected items of src into dest. Clones are added first because a ListViewItem
        /// can belong to only one list view. The originals are then removed from last to first,
        /// since each removal shrinks SelectedItems. For example, with three selected, indexes 2, 1
        /// and 0 stay valid as the collection drops to two, one and none.
        /// </summary>
        private void MoveOneListToAnother(ListView src, ListView dest)
        {
            for (int i = 0; i < src.SelectedItems.Count; i++)
            {
                dest.Items.Add(src.SelectedItems[i].Clone() as ListViewItem);
            }
            for (int i = src.SelectedItems.Count-1; i >= 0; i--)
            {
                src.Items.Remove(src.SelectedItems[i]);
            }
        }

        private void btnAddAlwaysEmbedFont_Click(object sender, System.EventArgs e)
        {
            MoveOneListToAnother(lvAvailableFonts, lvAlwaysEmbedFonts);
        }

        private void btnRemoveAlwaysEmbedFont_Click(object sender, System.EventArgs e)
        {
            MoveOneListToAnother(lvAlwaysEmbedFonts, lvAvailableFonts);
        }

		private void btnAddNeverEmbedFont_Click(object sender, System.EventArgs e)
        {
            MoveOneListToAnother(lvAvailableFonts, lvNeverEmbedFonts);
        }

        private void btnRemoveNeverEmbedFont_Click(object sender, System.EventArgs e)
        {
            MoveOneListToAnother(lvNeverEmbedFonts, lvAvailableFonts);
        }

        private void chkEmbedAllUsedFonts_CheckedChanged(object sender, System.EventArgs e)
        {
            // Embed all used fonts disables the always-embed choice, then the always-embed handler
            // runs so the list and buttons follow the new state.
            chkAlwaysEmbedFonts.Enabled = !chkEmbedAllUsedFonts.Checked;
            chkAlwaysEmbedFonts_CheckedChanged(sender, e);
        }
		#endregion
	}
}
