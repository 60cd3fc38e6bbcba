/*
 * Holds the HTML export options dialog, which extends DocumentDlg with tabs for pages, page
 * navigation, style sheet and script settings. LoadFromFilter copies each setting from HTMLFilter
 * into the controls, and btnOk_Click writes them back just before the base OK handler runs. The
 * CheckedChanged handlers keep dependent controls enabled only when the option that governs them
 * is on, and MainDlg_Load replays them once. The navigator font and text colour have no control of
 * their own, so they live in two fields that the load, font-button and OK code share. The three
 * combo boxes map their selected index to an enum value by a plain cast.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalnoTra.DigitalDocumentCreation.HTMLDocument
{
	partial class HTMLDlg : DocumentDlg
	{
		#region Visual Components

		private TabPage tpPages;
		private TabPage tpPageNavigation;
		private TabPage tpStyleSheet;
		private TabPage tpJavaScript;

		private Label lblImageFolder;
		private TextBox txtImageFolder;

		private Label lblPages;
		private CheckBox chkPageEndLines;
		private GroupBox gbPages;
		private RadioButton rbtnEachPageInSeparateFile;
		private RadioButton rbtnAllPagesInSingleFile;

		private PictureBox picEachPageInSeparateFile;
		private PictureBox picAllPagesInSingleFile;
		
		private Label lblPageNavigation;
		private GroupBox gbPageNavigation;
		private RadioButton rbtnUseGraphicLinks;
		private RadioButton rbtnUseTextLinks;

		private Panel pnlNavigatorHoverForeColor;
		private Panel pnlNavigatorHoverBackColor;
		private Panel pnlNavigatorBackColor;

		private Label lblNavigatorHoverForeColor;
		private Label lblNavigatorType;
		private Label lblNavigatorHoverBackColor;
		private Label lblNavigatorBackColor;
		private Label lblNavigatorOrientation;
		private Label lblNavigatorPosition;

		private ComboBox cbNavigatorType;
		private ComboBox cbNavigatorOrientation;
		private ComboBox cbNavigatorPosition;
		
		private GroupBox gbLinks;
		private TabControl tcNavigatorLinks;
		private TabPage tpUseTextLinks;
		private TabPage tpUseGraphicLinks;

		private Label lblTextLinks;
		private Button btnNavigatorFont;
		
		private Label lblLinkTextPrevious;
		private Label lblLinkTextNext;
		private Label lblLinkTextLast;
		private Label lblLinkTextFirst;
		private TextBox txtLinkTextFirst;
		private TextBox txtLinkTextPrevious;
		private TextBox txtLinkTextNext;
		private TextBox txtLinkTextLast;

		private Label lblImageSource;
		private Label lblImageSourceLast;
		private Label lblImageSourceNext;
		private Label lblImageSourcePrevious;
		private Label lblImageSourceFirst;

		private Button btnImageSourceLast;
		private Button btnImageSourceNext;
		private Button btnImageSourcePrevious;
		private Button btnImageSourceFirst;

		private TextBox txtImageSourcePrevious;
		private TextBox txtImageSourceLast;
		private TextBox txtImageSourceNext;
		private TextBox txtImageSourceFirst;
		
		private Label lblStyleSheet;
		private Label lblCSSFile;
		private Label lblStyleSheetInstructions;
		private Button btnCSSFile;
		private TextBox txtCSSFile;
		private CheckBox chkOptimizeStyles;
		private CheckBox chkSaveStylesInCSSFile;
		private Label lblDefaultFont;
		private Label lblDefaultFontDisplay;
		private Button btnDefaultFont;
		private ImageList imageList1;
		private GroupBox gbStyleSheet;
		private CheckBox chkShowNavigator;

		private Label lblJavaScript;
		private Label lblJavaScriptFile;
		private Label lblJavaScriptInstructions;
		private Button btnJavaScriptFile;
		private TextBox txtJavaScriptFile;
		private CheckBox chkSaveScriptsInJSFile;
		
		private GroupBox gbJavaScript;
		private OpenFileDialog fileDialog;
		private FontDialog fontDialog;
		private System.ComponentModel.IContainer components;
		private ColorDialog pageColorDialog;

		/// <summary>
		/// The full font chosen for navigator text links, kept at its real size. The link text
		/// boxes only show a copy that uses their own point size, so this field is the value that
		/// is saved.
		/// </summary>
		private Font NavigatorFont;
		/// <summary>
		/// The text colour for navigator links, taken from the font dialog's colour. btnOk_Click
		/// saves it to HTMLFilter.Navigator.ForeColor.
		/// </summary>
		private Color NavigatorForeColor;

		private Point PreviousClickPoint = new Point( -1, -1 );
		/// <summary>
		/// LoadFromFilter resets this to empty right before it calls edFilename_TextChanged.
		/// </summary>
		private string PreviousImageFolder;

		#endregion

		/// <summary>
		/// The combo lists are filled after InitializeComponent, because the combo boxes only exist
		/// from then on. They must be filled before LoadFromFilter sets SelectedIndex, or that
		/// index is out of range.
		/// </summary>
		public HTMLDlg()
		{
			InitializeComponent();
			this.Text = HTMLConstants.strDialogText;
			cbNavigatorType.Items.AddRange(Enum.GetNames(typeof(HTMLPageNavigation.HTMLNavigatorType)));
			cbNavigatorOrientation.Items.AddRange(Enum.GetNames(typeof(HTMLPageNavigation.HTMLNavigatorOrientation)));
			cbNavigatorPosition.Items.AddRange(Enum.GetNames(typeof(HTMLPageNavigation.HTMLNavigatorPosition)));
		}

		#region Dispose

		/// <summary>
		/// The components container owns imageList1. NavigatorFont is only cleared, not disposed,
		/// because btnOk_Click hands the same Font object to HTMLFilter.Navigator.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}

				NavigatorFont = null;
			}
			
			base.Dispose( disposing );
		}

		#endregion

		#region HTMLDlg

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HTMLDlg));
			this.tpPages = new System.Windows.Forms.TabPage();
			this.lblPages = new System.Windows.Forms.Label();
			this.chkPageEndLines = new System.Windows.Forms.CheckBox();
			this.gbPages = new System.Windows.Forms.GroupBox();
			this.rbtnEachPageInSeparateFile = new System.Windows.Forms.RadioButton();
			this.rbtnAllPagesInSingleFile = new System.Windows.Forms.RadioButton();
			this.picEachPageInSeparateFile = new System.Windows.Forms.PictureBox();
			this.picAllPagesInSingleFile = new System.Windows.Forms.PictureBox();
			this.tpPageNavigation = new System.Windows.Forms.TabPage();
			this.chkShowNavigator = new System.Windows.Forms.CheckBox();
			this.lblPageNavigation = new System.Windows.Forms.Label();
			this.gbPageNavigation = new System.Windows.Forms.GroupBox();
			this.rbtnUseGraphicLinks = new System.Windows.Forms.RadioButton();
			this.rbtnUseTextLinks = new System.Windows.Forms.RadioButton();
			this.pnlNavigatorHoverForeColor = new System.Windows.Forms.Panel();
			this.pnlNavigatorHoverBackColor = new System.Windows.Forms.Panel();
			this.pnlNavigatorBackColor = new System.Windows.Forms.Panel();
			this.cbNavigatorType = new System.Windows.Forms.ComboBox();
			this.cbNavigatorOrientation = new System.Windows.Forms.ComboBox();
			this.cbNavigatorPosition = new System.Windows.Forms.ComboBox();
			this.lblNavigatorHoverForeColor = new System.Windows.Forms.Label();
			this.lblNavigatorType = new System.Windows.Forms.Label();
			this.lblNavigatorOrientation = new System.Windows.Forms.Label();
			this.lblNavigatorPosition = new System.Windows.Forms.Label();
			this.lblNavigatorHoverBackColor = new System.Windows.Forms.Label();
			this.lblNavigatorBackColor = new System.Windows.Forms.Label();
			this.gbLinks = new System.Windows.Forms.GroupBox();
			this.tcNavigatorLinks = new System.Windows.Forms.TabControl();
			this.tpUseTextLinks = new System.Windows.Forms.TabPage();
			this.lblTextLinks = new System.Windows.Forms.Label();
			this.btnNavigatorFont = new System.Windows.Forms.Button();
			this.lblLinkTextLast = new System.Windows.Forms.Label();
			this.lblLinkTextNext = new System.Windows.Forms.Label();
			this.lblLinkTextPrevious = new System.Windows.Forms.Label();
			this.lblLinkTextFirst = new System.Windows.Forms.Label();
			this.txtLinkTextPrevious = new System.Windows.Forms.TextBox();
			this.txtLinkTextLast = new System.Windows.Forms.TextBox();
			this.txtLinkTextNext = new System.Windows.Forms.TextBox();
			this.txtLinkTextFirst = new System.Windows.Forms.TextBox();
			this.tpUseGraphicLinks = new System.Windows.Forms.TabPage();
			this.lblImageSource = new System.Windows.Forms.Label();
			this.lblImageSourceLast = new System.Windows.Forms.Label();
			this.lblImageSourceNext = new System.Windows.Forms.Label();
			this.lblImageSourcePrevious = new System.Windows.Forms.Label();
			this.lblImageSourceFirst = new System.Windows.Forms.Label();
			this.btnImageSourceLast = new System.Windows.Forms.Button();
			this.btnImageSourceNext = new System.Windows.Forms.Button();
			this.btnImageSourcePrevious = new System.Windows.Forms.Button();
			this.btnImageSourceFirst = new System.Windows.Forms.Button();
			this.txtImageSourcePrevious = new System.Windows.Forms.TextBox();
			this.txtImageSourceLast = new System.Windows.Forms.TextBox();
			this.txtImageSourceNext = new System.Windows.Forms.TextBox();
			this.txtImageSourceFirst = new System.Windows.Forms.TextBox();
			this.tpStyleSheet = new System.Windows.Forms.TabPage();
			this.chkOptimizeStyles = new System.Windows.Forms.CheckBox();
			this.lblDefaultFontDisplay = new System.Windows.Forms.Label();
			this.btnDefaultFont = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lblDefaultFont = new System.Windows.Forms.Label();
			this.chkSaveStylesInCSSFile = new System.Windows.Forms.CheckBox();
			this.lblStyleSheet = new System.Windows.Forms.Label();
			this.gbStyleSheet = new System.Windows.Forms.GroupBox();
			this.btnCSSFile = new System.Windows.Forms.Button();
			this.txtCSSFile = new System.Windows.Forms.TextBox();
			this.lblCSSFile = new System.Windows.Forms.Label();
			this.lblStyleSheetInstructions = new System.Windows.Forms.Label();
			this.tpJavaScript = new System.Windows.Forms.TabPage();
			this.chkSaveScriptsInJSFile = new System.Windows.Forms.CheckBox();
			this.lblJavaScript = new System.Windows.Forms.Label();
			this.gbJavaScript = new System.Windows.Forms.GroupBox();
			this.lblJavaScriptFile = new System.Windows.Forms.Label();
			this.txtJavaScriptFile = new System.Windows.Forms.TextBox();
			this.btnJavaScriptFile = new System.Windows.Forms.Button();
			this.lblJavaScriptInstructions = new System.Windows.Forms.Label();
			this.lblImageFolder = new System.Windows.Forms.Label();
			this.txtImageFolder = new System.Windows.Forms.TextBox();
			this.fileDialog = new System.Windows.Forms.OpenFileDialog();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.pageColorDialog = new System.Windows.Forms.ColorDialog();
			this.gbIncludeImages.SuspendLayout();
			this.tpImages.SuspendLayout();
			this.tpSave.SuspendLayout();
			this.tcExport.SuspendLayout();
			this.tpPages.SuspendLayout();
			this.gbPages.SuspendLayout();
			this.tpPageNavigation.SuspendLayout();
			this.gbPageNavigation.SuspendLayout();
			this.gbLinks.SuspendLayout();
			this.tcNavigatorLinks.SuspendLayout();
			this.tpUseTextLinks.SuspendLayout();
			this.tpUseGraphicLinks.SuspendLayout();
			this.tpStyleSheet.SuspendLayout();
			this.gbStyleSheet.SuspendLayout();
			this.tpJavaScript.SuspendLayout();
			this.gbJavaScript.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbIncludeImages
			// 
			this.gbIncludeImages.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.txtImageFolder,
																						  this.lblImageFolder});
			this.gbIncludeImages.Visible = true;
			// 
			// edFilename
			//
			this.edFilename.Visible = true;
			this.edFilename.TextChanged += new System.EventHandler(this.edFilename_TextChanged);
			// 
			// tcExport
			// 
			this.tcExport.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.tpPages,
																				  this.tpPageNavigation,
																				  this.tpStyleSheet,
																				  this.tpJavaScript});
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
															"Images & Shapes"});
			this.lbCategory.Visible = true;
			// 
			// tpPages
			// 
			this.tpPages.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.chkPageEndLines,
																				  this.gbPages,
																				  this.lblPages});
			this.tpPages.Location = new System.Drawing.Point(4, 5);
			this.tpPages.Name = "tpPages";
			this.tpPages.Size = new System.Drawing.Size(382, 343);
			this.tpPages.TabIndex = 3;
			// 
			// lblPages
			// 
			this.lblPages.BackColor = System.Drawing.SystemColors.GrayText;
			this.lblPages.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPages.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPages.ForeColor = System.Drawing.Color.White;
			this.lblPages.Location = new System.Drawing.Point(0, 0);
			this.lblPages.Name = "lblPages";
			this.lblPages.Size = new System.Drawing.Size(382, 32);
			this.lblPages.TabIndex = 0;
			this.lblPages.Text = "Pages";
			this.lblPages.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// chkPageEndLines
			// 
			this.chkPageEndLines.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPageEndLines.Checked = true;
			this.chkPageEndLines.Location = new System.Drawing.Point(8, 248);
			this.chkPageEndLines.Name = "chkPageEndLines";
			this.chkPageEndLines.Size = new System.Drawing.Size(104, 21);
			this.chkPageEndLines.TabIndex = 2;
			this.chkPageEndLines.Text = "Page End Lines";
			// 
			// gbPages
			// 
			this.gbPages.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.rbtnEachPageInSeparateFile,
																				  this.rbtnAllPagesInSingleFile,
																				  this.picEachPageInSeparateFile,
																				  this.picAllPagesInSingleFile});
			this.gbPages.Location = new System.Drawing.Point(8, 40);
			this.gbPages.Name = "gbPages";
			this.gbPages.Size = new System.Drawing.Size(368, 200);
			this.gbPages.TabIndex = 1;
			this.gbPages.TabStop = false;
			this.gbPages.Text = "Pages";
			// 
			// rbtnEachPageInSeparateFile
			// 
			this.rbtnEachPageInSeparateFile.Checked = true;
			this.rbtnEachPageInSeparateFile.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbtnEachPageInSeparateFile.Location = new System.Drawing.Point(16, 153);
			this.rbtnEachPageInSeparateFile.Name = "rbtnEachPageInSeparateFile";
			this.rbtnEachPageInSeparateFile.Size = new System.Drawing.Size(184, 24);
			this.rbtnEachPageInSeparateFile.TabIndex = 3;
			this.rbtnEachPageInSeparateFile.TabStop = true;
			this.rbtnEachPageInSeparateFile.Text = "Each page in separate file";
			// 
			// rbtnAllPagesInSingleFile
			// 
			this.rbtnAllPagesInSingleFile.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbtnAllPagesInSingleFile.Location = new System.Drawing.Point(16, 61);
			this.rbtnAllPagesInSingleFile.Name = "rbtnAllPagesInSingleFile";
			this.rbtnAllPagesInSingleFile.Size = new System.Drawing.Size(160, 24);
			this.rbtnAllPagesInSingleFile.TabIndex = 2;
			this.rbtnAllPagesInSingleFile.Text = "All pages in single file";
			this.rbtnAllPagesInSingleFile.CheckedChanged += new System.EventHandler(this.rbtnAllPagesInSingleFile_CheckedChanged);
			// 
			// picEachPageInSeparateFile
			// 
			this.picEachPageInSeparateFile.Image = ((System.Drawing.Image)(resources.GetObject("picEachPageInSeparateFile.Image")));
			this.picEachPageInSeparateFile.Location = new System.Drawing.Point(264, 140);
			this.picEachPageInSeparateFile.Name = "picEachPageInSeparateFile";
			this.picEachPageInSeparateFile.Size = new System.Drawing.Size(45, 50);
			this.picEachPageInSeparateFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picEachPageInSeparateFile.TabIndex = 1;
			this.picEachPageInSeparateFile.TabStop = false;
			// 
			// picAllPagesInSingleFile
			// 
			this.picAllPagesInSingleFile.Image = ((System.Drawing.Image)(resources.GetObject("picAllPagesInSingleFile.Image")));
			this.picAllPagesInSingleFile.Location = new System.Drawing.Point(264, 16);
			this.picAllPagesInSingleFile.Name = "picAllPagesInSingleFile";
			this.picAllPagesInSingleFile.Size = new System.Drawing.Size(42, 115);
			this.picAllPagesInSingleFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picAllPagesInSingleFile.TabIndex = 0;
			this.picAllPagesInSingleFile.TabStop = false;
			// 
			// tpPageNavigation
			// 
			this.tpPageNavigation.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.chkShowNavigator,
																							this.lblPageNavigation,
																							this.gbPageNavigation});
			this.tpPageNavigation.Location = new System.Drawing.Point(4, 5);
			this.tpPageNavigation.Name = "tpPageNavigation";
			this.tpPageNavigation.Size = new System.Drawing.Size(382, 343);
			this.tpPageNavigation.TabIndex = 4;
			// 
			// chkShowNavigator
			// 
			this.chkShowNavigator.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkShowNavigator.Location = new System.Drawing.Point(16, 40);
			this.chkShowNavigator.Name = "chkShowNavigator";
			this.chkShowNavigator.Size = new System.Drawing.Size(120, 24);
			this.chkShowNavigator.TabIndex = 1;
			this.chkShowNavigator.Text = "Show Navigator";
			this.chkShowNavigator.CheckedChanged += new System.EventHandler(this.chkShowNavigator_CheckedChanged);
			// 
			// lblPageNavigation
			// 
			this.lblPageNavigation.BackColor = System.Drawing.SystemColors.GrayText;
			this.lblPageNavigation.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPageNavigation.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPageNavigation.ForeColor = System.Drawing.Color.White;
			this.lblPageNavigation.Location = new System.Drawing.Point(0, 0);
			this.lblPageNavigation.Name = "lblPageNavigation";
			this.lblPageNavigation.Size = new System.Drawing.Size(382, 32);
			this.lblPageNavigation.TabIndex = 0;
			this.lblPageNavigation.Text = "Page Navigation";
			this.lblPageNavigation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gbPageNavigation
			// 
			this.gbPageNavigation.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.rbtnUseGraphicLinks,
																						   this.rbtnUseTextLinks,
																						   this.pnlNavigatorHoverForeColor,
																						   this.pnlNavigatorHoverBackColor,
																						   this.pnlNavigatorBackColor,
																						   this.cbNavigatorType,
																						   this.cbNavigatorOrientation,
																						   this.cbNavigatorPosition,
																						   this.lblNavigatorHoverForeColor,
																						   this.lblNavigatorType,
																						   this.lblNavigatorOrientation,
																						   this.lblNavigatorPosition,
																						   this.lblNavigatorHoverBackColor,
																						   this.lblNavigatorBackColor,
																						   this.gbLinks});
			this.gbPageNavigation.Location = new System.Drawing.Point(8, 46);
			this.gbPageNavigation.Name = "gbPageNavigation";
			this.gbPageNavigation.Size = new System.Drawing.Size(368, 288);
			this.gbPageNavigation.TabIndex = 2;
			this.gbPageNavigation.TabStop = false;
			// 
			// rbtnUseGraphicLinks
			// 
			this.rbtnUseGraphicLinks.BackColor = System.Drawing.Color.Transparent;
			this.rbtnUseGraphicLinks.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbtnUseGraphicLinks.Location = new System.Drawing.Point(144, 89);
			this.rbtnUseGraphicLinks.Name = "rbtnUseGraphicLinks";
			this.rbtnUseGraphicLinks.Size = new System.Drawing.Size(128, 24);
			this.rbtnUseGraphicLinks.TabIndex = 7;
			this.rbtnUseGraphicLinks.Text = "Use Graphic Links";
			// 
			// rbtnUseTextLinks
			// 
			this.rbtnUseTextLinks.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbtnUseTextLinks.Location = new System.Drawing.Point(14, 89);
			this.rbtnUseTextLinks.Name = "rbtnUseTextLinks";
			this.rbtnUseTextLinks.Size = new System.Drawing.Size(128, 24);
			this.rbtnUseTextLinks.TabIndex = 0;
			this.rbtnUseTextLinks.Checked = true;
			this.rbtnUseTextLinks.TabStop = true;
			this.rbtnUseTextLinks.Text = "Use Text Links";
			this.rbtnUseTextLinks.CheckedChanged += new System.EventHandler(this.rbtnUseTextLinks_CheckedChanged);
			// 
			// pnlNavigatorHoverForeColor
			// 
			this.pnlNavigatorHoverForeColor.BackColor = System.Drawing.SystemColors.Info;
			this.pnlNavigatorHoverForeColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlNavigatorHoverForeColor.Location = new System.Drawing.Point(248, 63);
			this.pnlNavigatorHoverForeColor.Name = "pnlNavigatorHoverForeColor";
			this.pnlNavigatorHoverForeColor.Size = new System.Drawing.Size(32, 20);
			this.pnlNavigatorHoverForeColor.TabIndex = 5;
			this.pnlNavigatorHoverForeColor.Click += new System.EventHandler(this.PanelColor_Click);
			// 
			// pnlNavigatorHoverBackColor
			// 
			this.pnlNavigatorHoverBackColor.BackColor = System.Drawing.SystemColors.Info;
			this.pnlNavigatorHoverBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlNavigatorHoverBackColor.Location = new System.Drawing.Point(248, 41);
			this.pnlNavigatorHoverBackColor.Name = "pnlNavigatorHoverBackColor";
			this.pnlNavigatorHoverBackColor.Size = new System.Drawing.Size(32, 20);
			this.pnlNavigatorHoverBackColor.TabIndex = 3;
			this.pnlNavigatorHoverBackColor.Click += new System.EventHandler(this.PanelColor_Click);
			// 
			// pnlNavigatorBackColor
			// 
			this.pnlNavigatorBackColor.BackColor = System.Drawing.Color.Transparent;
			this.pnlNavigatorBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlNavigatorBackColor.Location = new System.Drawing.Point(248, 19);
			this.pnlNavigatorBackColor.Name = "pnlNavigatorBackColor";
			this.pnlNavigatorBackColor.Size = new System.Drawing.Size(32, 20);
			this.pnlNavigatorBackColor.TabIndex = 1;
			this.pnlNavigatorBackColor.Click += new System.EventHandler(this.PanelColor_Click);
			// 
			// cbNavigatorType
			// 
			this.cbNavigatorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNavigatorType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbNavigatorType.Location = new System.Drawing.Point(176, 204);
			this.cbNavigatorType.Name = "cbNavigatorType";
			this.cbNavigatorType.Size = new System.Drawing.Size(184, 21);
			this.cbNavigatorType.TabIndex = 10;
			// 
			// cbNavigatorOrientation
			// 
			this.cbNavigatorOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNavigatorOrientation.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbNavigatorOrientation.Location = new System.Drawing.Point(176, 231);
			this.cbNavigatorOrientation.Name = "cbNavigatorOrientation";
			this.cbNavigatorOrientation.Size = new System.Drawing.Size(184, 21);
			this.cbNavigatorOrientation.TabIndex = 12;
			// 
			// cbNavigatorPosition
			// 
			this.cbNavigatorPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNavigatorPosition.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbNavigatorPosition.Location = new System.Drawing.Point(176, 258);
			this.cbNavigatorPosition.Name = "cbNavigatorPosition";
			this.cbNavigatorPosition.Size = new System.Drawing.Size(184, 21);
			this.cbNavigatorPosition.TabIndex = 14;
			// 
			// lblNavigatorHoverForeColor
			// 
			this.lblNavigatorHoverForeColor.AutoSize = true;
			this.lblNavigatorHoverForeColor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNavigatorHoverForeColor.Location = new System.Drawing.Point(8, 66);
			this.lblNavigatorHoverForeColor.Name = "lblNavigatorHoverForeColor";
			this.lblNavigatorHoverForeColor.Size = new System.Drawing.Size(160, 14);
			this.lblNavigatorHoverForeColor.TabIndex = 4;
			this.lblNavigatorHoverForeColor.Text = "Navigator Hover Fore Color";
			// 
			// lblNavigatorType
			// 
			this.lblNavigatorType.AutoSize = true;
			this.lblNavigatorType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNavigatorType.Location = new System.Drawing.Point(8, 207);
			this.lblNavigatorType.Name = "lblNavigatorType";
			this.lblNavigatorType.Size = new System.Drawing.Size(91, 14);
			this.lblNavigatorType.TabIndex = 9;
			this.lblNavigatorType.Text = "Navigator Type";
			// 
			// lblNavigatorOrientation
			// 
			this.lblNavigatorOrientation.AutoSize = true;
			this.lblNavigatorOrientation.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNavigatorOrientation.Location = new System.Drawing.Point(8, 234);
			this.lblNavigatorOrientation.Name = "lblNavigatorOrientation";
			this.lblNavigatorOrientation.Size = new System.Drawing.Size(127, 14);
			this.lblNavigatorOrientation.TabIndex = 11;
			this.lblNavigatorOrientation.Text = "Navigator Orientation";
			// 
			// lblNavigatorPosition
			// 
			this.lblNavigatorPosition.AutoSize = true;
			this.lblNavigatorPosition.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNavigatorPosition.Location = new System.Drawing.Point(8, 261);
			this.lblNavigatorPosition.Name = "lblNavigatorPosition";
			this.lblNavigatorPosition.Size = new System.Drawing.Size(108, 14);
			this.lblNavigatorPosition.TabIndex = 13;
			this.lblNavigatorPosition.Text = "Navigator Position";
			// 
			// lblNavigatorHoverBackColor
			// 
			this.lblNavigatorHoverBackColor.AutoSize = true;
			this.lblNavigatorHoverBackColor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNavigatorHoverBackColor.Location = new System.Drawing.Point(8, 44);
			this.lblNavigatorHoverBackColor.Name = "lblNavigatorHoverBackColor";
			this.lblNavigatorHoverBackColor.Size = new System.Drawing.Size(162, 14);
			this.lblNavigatorHoverBackColor.TabIndex = 2;
			this.lblNavigatorHoverBackColor.Text = "Navigator Hover Back Color";
			// 
			// lblNavigatorBackColor
			// 
			this.lblNavigatorBackColor.AutoSize = true;
			this.lblNavigatorBackColor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNavigatorBackColor.Location = new System.Drawing.Point(8, 22);
			this.lblNavigatorBackColor.Name = "lblNavigatorBackColor";
			this.lblNavigatorBackColor.Size = new System.Drawing.Size(124, 14);
			this.lblNavigatorBackColor.TabIndex = 0;
			this.lblNavigatorBackColor.Text = "Navigator Back Color";
			// 
			// gbLinks
			// 
			this.gbLinks.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.tcNavigatorLinks});
			this.gbLinks.Location = new System.Drawing.Point(8, 95);
			this.gbLinks.Name = "gbLinks";
			this.gbLinks.Size = new System.Drawing.Size(352, 105);
			this.gbLinks.TabIndex = 8;
			this.gbLinks.TabStop = false;
			// 
			// tcNavigatorLinks
			// 
			this.tcNavigatorLinks.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tcNavigatorLinks.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.tpUseTextLinks,
																						   this.tpUseGraphicLinks});
			this.tcNavigatorLinks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcNavigatorLinks.ItemSize = new System.Drawing.Size(0, 1);
			this.tcNavigatorLinks.Location = new System.Drawing.Point(3, 16);
			this.tcNavigatorLinks.Name = "tcNavigatorLinks";
			this.tcNavigatorLinks.Padding = new System.Drawing.Point(0, 0);
			this.tcNavigatorLinks.SelectedIndex = 0;
			this.tcNavigatorLinks.Size = new System.Drawing.Size(346, 86);
			this.tcNavigatorLinks.TabIndex = 0;
			// 
			// tpUseTextLinks
			// 
			this.tpUseTextLinks.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.lblTextLinks,
																						 this.btnNavigatorFont,
																						 this.lblLinkTextLast,
																						 this.lblLinkTextNext,
																						 this.lblLinkTextPrevious,
																						 this.lblLinkTextFirst,
																						 this.txtLinkTextPrevious,
																						 this.txtLinkTextLast,
																						 this.txtLinkTextNext,
																						 this.txtLinkTextFirst});
			this.tpUseTextLinks.Location = new System.Drawing.Point(4, 5);
			this.tpUseTextLinks.Name = "tpUseTextLinks";
			this.tpUseTextLinks.Size = new System.Drawing.Size(338, 77);
			this.tpUseTextLinks.TabIndex = 0;
			// 
			// lblTextLinks
			// 
			this.lblTextLinks.AutoSize = true;
			this.lblTextLinks.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTextLinks.Location = new System.Drawing.Point(8, 6);
			this.lblTextLinks.Name = "lblTextLinks";
			this.lblTextLinks.Size = new System.Drawing.Size(70, 14);
			this.lblTextLinks.TabIndex = 0;
			this.lblTextLinks.Text = "Text Links";
			// 
			// btnNavigatorFont
			// 
			this.btnNavigatorFont.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnNavigatorFont.Location = new System.Drawing.Point(280, 6);
			this.btnNavigatorFont.Name = "btnNavigatorFont";
			this.btnNavigatorFont.Size = new System.Drawing.Size(54, 21);
			this.btnNavigatorFont.TabIndex = 1;
			this.btnNavigatorFont.Text = "Font";
			this.btnNavigatorFont.Click += new System.EventHandler(this.btnNavigatorFont_Click);
			// 
			// lblLinkTextLast
			// 
			this.lblLinkTextLast.AutoSize = true;
			this.lblLinkTextLast.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLinkTextLast.Location = new System.Drawing.Point(256, 35);
			this.lblLinkTextLast.Name = "lblLinkTextLast";
			this.lblLinkTextLast.Size = new System.Drawing.Size(28, 14);
			this.lblLinkTextLast.TabIndex = 8;
			this.lblLinkTextLast.Text = "Last";
			// 
			// lblLinkTextNext
			// 
			this.lblLinkTextNext.AutoSize = true;
			this.lblLinkTextNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLinkTextNext.Location = new System.Drawing.Point(172, 35);
			this.lblLinkTextNext.Name = "lblLinkTextNext";
			this.lblLinkTextNext.Size = new System.Drawing.Size(31, 14);
			this.lblLinkTextNext.TabIndex = 6;
			this.lblLinkTextNext.Text = "Next";
			// 
			// lblLinkTextPrevious
			// 
			this.lblLinkTextPrevious.AutoSize = true;
			this.lblLinkTextPrevious.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLinkTextPrevious.Location = new System.Drawing.Point(88, 35);
			this.lblLinkTextPrevious.Name = "lblLinkTextPrevious";
			this.lblLinkTextPrevious.Size = new System.Drawing.Size(52, 14);
			this.lblLinkTextPrevious.TabIndex = 4;
			this.lblLinkTextPrevious.Text = "Previous";
			// 
			// lblLinkTextFirst
			// 
			this.lblLinkTextFirst.AutoSize = true;
			this.lblLinkTextFirst.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLinkTextFirst.Location = new System.Drawing.Point(4, 35);
			this.lblLinkTextFirst.Name = "lblLinkTextFirst";
			this.lblLinkTextFirst.Size = new System.Drawing.Size(29, 14);
			this.lblLinkTextFirst.TabIndex = 2;
			this.lblLinkTextFirst.Text = "First";
			// 
			// txtLinkTextPrevious
			// 
			this.txtLinkTextPrevious.AutoSize = false;
			this.txtLinkTextPrevious.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtLinkTextPrevious.Location = new System.Drawing.Point(88, 51);
			this.txtLinkTextPrevious.Name = "txtLinkTextPrevious";
			this.txtLinkTextPrevious.Size = new System.Drawing.Size(80, 20);
			this.txtLinkTextPrevious.TabIndex = 5;
			this.txtLinkTextPrevious.Text = "";
			// 
			// txtLinkTextLast
			// 
			this.txtLinkTextLast.AutoSize = false;
			this.txtLinkTextLast.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtLinkTextLast.Location = new System.Drawing.Point(256, 51);
			this.txtLinkTextLast.Name = "txtLinkTextLast";
			this.txtLinkTextLast.Size = new System.Drawing.Size(80, 20);
			this.txtLinkTextLast.TabIndex = 9;
			this.txtLinkTextLast.Text = "";
			// 
			// txtLinkTextNext
			// 
			this.txtLinkTextNext.AutoSize = false;
			this.txtLinkTextNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtLinkTextNext.Location = new System.Drawing.Point(172, 51);
			this.txtLinkTextNext.Name = "txtLinkTextNext";
			this.txtLinkTextNext.Size = new System.Drawing.Size(80, 20);
			this.txtLinkTextNext.TabIndex = 7;
			this.txtLinkTextNext.Text = "";
			// 
			// txtLinkTextFirst
			// 
			this.txtLinkTextFirst.AutoSize = false;
			this.txtLinkTextFirst.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtLinkTextFirst.Location = new System.Drawing.Point(4, 51);
			this.txtLinkTextFirst.Name = "txtLinkTextFirst";
			this.txtLinkTextFirst.Size = new System.Drawing.Size(80, 20);
			this.txtLinkTextFirst.TabIndex = 3;
			this.txtLinkTextFirst.Text = "";
			// 
			// tpUseGraphicLinks
			// 
			this.tpUseGraphicLinks.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.lblImageSource,
																							this.lblImageSourceLast,
																							this.lblImageSourceNext,
																							this.lblImageSourcePrevious,
																							this.lblImageSourceFirst,
																							this.btnImageSourceLast,
																							this.btnImageSourceNext,
																							this.btnImageSourcePrevious,
																							this.btnImageSourceFirst,
																							this.txtImageSourcePrevious,
																							this.txtImageSourceLast,
																							this.txtImageSourceNext,
																							this.txtImageSourceFirst});
			this.tpUseGraphicLinks.Location = new System.Drawing.Point(4, 5);
			this.tpUseGraphicLinks.Name = "tpUseGraphicLinks";
			this.tpUseGraphicLinks.Size = new System.Drawing.Size(338, 77);
			this.tpUseGraphicLinks.TabIndex = 1;
			// 
			// lblImageSource
			// 
			this.lblImageSource.AutoSize = true;
			this.lblImageSource.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblImageSource.Location = new System.Drawing.Point(4, 6);
			this.lblImageSource.Name = "lblImageSource";
			this.lblImageSource.Size = new System.Drawing.Size(93, 14);
			this.lblImageSource.TabIndex = 0;
			this.lblImageSource.Text = "Image Source";
			// 
			// lblImageSourceLast
			// 
			this.lblImageSourceLast.AutoSize = true;
			this.lblImageSourceLast.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblImageSourceLast.Location = new System.Drawing.Point(256, 35);
			this.lblImageSourceLast.Name = "lblImageSourceLast";
			this.lblImageSourceLast.Size = new System.Drawing.Size(28, 14);
			this.lblImageSourceLast.TabIndex = 10;
			this.lblImageSourceLast.Text = "Last";
			// 
			// lblImageSourceNext
			// 
			this.lblImageSourceNext.AutoSize = true;
			this.lblImageSourceNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblImageSourceNext.Location = new System.Drawing.Point(172, 35);
			this.lblImageSourceNext.Name = "lblImageSourceNext";
			this.lblImageSourceNext.Size = new System.Drawing.Size(31, 14);
			this.lblImageSourceNext.TabIndex = 7;
			this.lblImageSourceNext.Text = "Next";
			// 
			// lblImageSourcePrevious
			// 
			this.lblImageSourcePrevious.AutoSize = true;
			this.lblImageSourcePrevious.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblImageSourcePrevious.Location = new System.Drawing.Point(88, 35);
			this.lblImageSourcePrevious.Name = "lblImageSourcePrevious";
			this.lblImageSourcePrevious.Size = new System.Drawing.Size(52, 14);
			this.lblImageSourcePrevious.TabIndex = 4;
			this.lblImageSourcePrevious.Text = "Previous";
			// 
			// lblImageSourceFirst
			// 
			this.lblImageSourceFirst.AutoSize = true;
			this.lblImageSourceFirst.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblImageSourceFirst.Location = new System.Drawing.Point(4, 35);
			this.lblImageSourceFirst.Name = "lblImageSourceFirst";
			this.lblImageSourceFirst.Size = new System.Drawing.Size(29, 14);
			this.lblImageSourceFirst.TabIndex = 1;
			this.lblImageSourceFirst.Text = "First";
			// 
			// btnImageSourceLast
			// 
			this.btnImageSourceLast.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnImageSourceLast.Location = new System.Drawing.Point(312, 51);
			this.btnImageSourceLast.Name = "btnImageSourceLast";
			this.btnImageSourceLast.Size = new System.Drawing.Size(25, 23);
			this.btnImageSourceLast.TabIndex = 12;
			this.btnImageSourceLast.Text = "...";
			this.btnImageSourceLast.Click += new System.EventHandler(this.btnImageSourceLast_Click);
			// 
			// btnImageSourceNext
			// 
			this.btnImageSourceNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnImageSourceNext.Location = new System.Drawing.Point(228, 51);
			this.btnImageSourceNext.Name = "btnImageSourceNext";
			this.btnImageSourceNext.Size = new System.Drawing.Size(25, 23);
			this.btnImageSourceNext.TabIndex = 9;
			this.btnImageSourceNext.Text = "...";
			this.btnImageSourceNext.Click += new System.EventHandler(this.btnImageSourceNext_Click);
			// 
			// btnImageSourcePrevious
			// 
			this.btnImageSourcePrevious.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnImageSourcePrevious.Location = new System.Drawing.Point(144, 51);
			this.btnImageSourcePrevious.Name = "btnImageSourcePrevious";
			this.btnImageSourcePrevious.Size = new System.Drawing.Size(25, 23);
			this.btnImageSourcePrevious.TabIndex = 6;
			this.btnImageSourcePrevious.Text = "...";
			this.btnImageSourcePrevious.Click += new System.EventHandler(this.btnImageSourcePrevious_Click);
			// 
			// btnImageSourceFirst
			// 
			this.btnImageSourceFirst.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnImageSourceFirst.Location = new System.Drawing.Point(60, 51);
			this.btnImageSourceFirst.Name = "btnImageSourceFirst";
			this.btnImageSourceFirst.Size = new System.Drawing.Size(25, 23);
			this.btnImageSourceFirst.TabIndex = 3;
			this.btnImageSourceFirst.Text = "...";
			this.btnImageSourceFirst.Click += new System.EventHandler(this.btnImageSourceFirst_Click);
			// 
			// txtImageSourcePrevious
			// 
			this.txtImageSourcePrevious.AutoSize = false;
			this.txtImageSourcePrevious.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtImageSourcePrevious.Location = new System.Drawing.Point(88, 51);
			this.txtImageSourcePrevious.Name = "txtImageSourcePrevious";
			this.txtImageSourcePrevious.Size = new System.Drawing.Size(54, 20);
			this.txtImageSourcePrevious.TabIndex = 5;
			this.txtImageSourcePrevious.Text = "";
			// 
			// txtImageSourceLast
			// 
			this.txtImageSourceLast.AutoSize = false;
			this.txtImageSourceLast.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtImageSourceLast.Location = new System.Drawing.Point(256, 51);
			this.txtImageSourceLast.Name = "txtImageSourceLast";
			this.txtImageSourceLast.Size = new System.Drawing.Size(54, 20);
			this.txtImageSourceLast.TabIndex = 11;
			this.txtImageSourceLast.Text = "";
			// 
			// txtImageSourceNext
			// 
			this.txtImageSourceNext.AutoSize = false;
			this.txtImageSourceNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtImageSourceNext.Location = new System.Drawing.Point(172, 51);
			this.txtImageSourceNext.Name = "txtImageSourceNext";
			this.txtImageSourceNext.Size = new System.Drawing.Size(54, 20);
			this.txtImageSourceNext.TabIndex = 8;
			this.txtImageSourceNext.Text = "";
			// 
			// txtImageSourceFirst
			// 
			this.txtImageSourceFirst.AutoSize = false;
			this.txtImageSourceFirst.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtImageSourceFirst.Location = new System.Drawing.Point(4, 51);
			this.txtImageSourceFirst.Name = "txtImageSourceFirst";
			this.txtImageSourceFirst.Size = new System.Drawing.Size(54, 20);
			this.txtImageSourceFirst.TabIndex = 2;
			this.txtImageSourceFirst.Text = "";
			// 
			// tpStyleSheet
			// 
			this.tpStyleSheet.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.chkOptimizeStyles,
																						this.lblDefaultFontDisplay,
																						this.btnDefaultFont,
																						this.lblDefaultFont,
																						this.chkSaveStylesInCSSFile,
																						this.lblStyleSheet,
																						this.gbStyleSheet});
			this.tpStyleSheet.Location = new System.Drawing.Point(4, 5);
			this.tpStyleSheet.Name = "tpStyleSheet";
			this.tpStyleSheet.Size = new System.Drawing.Size(382, 343);
			this.tpStyleSheet.TabIndex = 5;
			// 
			// chkOptimizeStyles
			// 
			this.chkOptimizeStyles.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkOptimizeStyles.Location = new System.Drawing.Point(8, 40);
			this.chkOptimizeStyles.Name = "chkOptimizeStyles";
			this.chkOptimizeStyles.Size = new System.Drawing.Size(144, 24);
			this.chkOptimizeStyles.TabIndex = 1;
			this.chkOptimizeStyles.Text = "Optimize Styles";
			this.chkOptimizeStyles.CheckedChanged += new System.EventHandler(this.chkOptimizeStyles_CheckedChanged);
			// 
			// lblDefaultFontDisplay
			// 
			this.lblDefaultFontDisplay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDefaultFontDisplay.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDefaultFontDisplay.Location = new System.Drawing.Point(8, 224);
			this.lblDefaultFontDisplay.Name = "lblDefaultFontDisplay";
			this.lblDefaultFontDisplay.Size = new System.Drawing.Size(336, 48);
			this.lblDefaultFontDisplay.TabIndex = 6;
			this.lblDefaultFontDisplay.Text = "AaBbYyZz";
			this.lblDefaultFontDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnDefaultFont
			// 
			this.btnDefaultFont.Image = ((System.Drawing.Image)(resources.GetObject("btnDefaultFont.Image")));
			this.btnDefaultFont.ImageIndex = 0;
			this.btnDefaultFont.ImageList = this.imageList1;
			this.btnDefaultFont.Location = new System.Drawing.Point(351, 224);
			this.btnDefaultFont.Name = "btnDefaultFont";
			this.btnDefaultFont.Size = new System.Drawing.Size(25, 23);
			this.btnDefaultFont.TabIndex = 5;
			this.btnDefaultFont.Click += new System.EventHandler(this.btnDefaultFont_Click);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Red;
			// 
			// lblDefaultFont
			// 
			this.lblDefaultFont.AutoSize = true;
			this.lblDefaultFont.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDefaultFont.Location = new System.Drawing.Point(8, 208);
			this.lblDefaultFont.Name = "lblDefaultFont";
			this.lblDefaultFont.Size = new System.Drawing.Size(74, 14);
			this.lblDefaultFont.TabIndex = 4;
			this.lblDefaultFont.Text = "Default Font";
			// 
			// chkSaveStylesInCSSFile
			// 
			this.chkSaveStylesInCSSFile.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkSaveStylesInCSSFile.Location = new System.Drawing.Point(16, 56);
			this.chkSaveStylesInCSSFile.Name = "chkSaveStylesInCSSFile";
			this.chkSaveStylesInCSSFile.Size = new System.Drawing.Size(160, 32);
			this.chkSaveStylesInCSSFile.TabIndex = 2;
			this.chkSaveStylesInCSSFile.Text = "Save Styles in CSS File";
			this.chkSaveStylesInCSSFile.CheckedChanged += new System.EventHandler(this.chkSaveStylesInCSSFile_CheckedChanged);
			// 
			// lblStyleSheet
			// 
			this.lblStyleSheet.BackColor = System.Drawing.SystemColors.GrayText;
			this.lblStyleSheet.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblStyleSheet.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStyleSheet.ForeColor = System.Drawing.Color.White;
			this.lblStyleSheet.Location = new System.Drawing.Point(0, 0);
			this.lblStyleSheet.Name = "lblStyleSheet";
			this.lblStyleSheet.Size = new System.Drawing.Size(382, 32);
			this.lblStyleSheet.TabIndex = 0;
			this.lblStyleSheet.Text = "Style Sheet";
			this.lblStyleSheet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gbStyleSheet
			// 
			this.gbStyleSheet.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.btnCSSFile,
																					   this.txtCSSFile,
																					   this.lblCSSFile,
																					   this.lblStyleSheetInstructions});
			this.gbStyleSheet.Location = new System.Drawing.Point(8, 66);
			this.gbStyleSheet.Name = "gbStyleSheet";
			this.gbStyleSheet.Size = new System.Drawing.Size(368, 136);
			this.gbStyleSheet.TabIndex = 3;
			this.gbStyleSheet.TabStop = false;
			// 
			// btnCSSFile
			// 
			this.btnCSSFile.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCSSFile.Location = new System.Drawing.Point(335, 103);
			this.btnCSSFile.Name = "btnCSSFile";
			this.btnCSSFile.Size = new System.Drawing.Size(25, 23);
			this.btnCSSFile.TabIndex = 3;
			this.btnCSSFile.Text = "...";
			this.btnCSSFile.Click += new System.EventHandler(this.btnCSSFile_Click);
			// 
			// txtCSSFile
			// 
			this.txtCSSFile.AutoSize = false;
			this.txtCSSFile.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCSSFile.Location = new System.Drawing.Point(112, 104);
			this.txtCSSFile.Name = "txtCSSFile";
			this.txtCSSFile.Size = new System.Drawing.Size(216, 20);
			this.txtCSSFile.TabIndex = 2;
			this.txtCSSFile.Text = "";
			// 
			// lblCSSFile
			// 
			this.lblCSSFile.AutoSize = true;
			this.lblCSSFile.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCSSFile.Location = new System.Drawing.Point(8, 107);
			this.lblCSSFile.Name = "lblCSSFile";
			this.lblCSSFile.Size = new System.Drawing.Size(51, 14);
			this.lblCSSFile.TabIndex = 1;
			this.lblCSSFile.Text = "CSS File";
			// 
			// lblStyleSheetInstructions
			// 
			this.lblStyleSheetInstructions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStyleSheetInstructions.Location = new System.Drawing.Point(8, 24);
			this.lblStyleSheetInstructions.Name = "lblStyleSheetInstructions";
			this.lblStyleSheetInstructions.Size = new System.Drawing.Size(352, 72);
			this.lblStyleSheetInstructions.TabIndex = 0;
			this.lblStyleSheetInstructions.Text = "Saves style tags in a separate Cascading Style Sheet (CSS) file. This reduces the " +
				"size of the HTML documents by separating the style of documents from the content" +
				" of documents. In case this option is not checked then styles are saved internall" +
				"y in each HTML document.";
			// 
			// tpJavaScript
			// 
			this.tpJavaScript.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.chkSaveScriptsInJSFile,
																					   this.lblJavaScript,
																					   this.gbJavaScript});
			this.tpJavaScript.Location = new System.Drawing.Point(4, 5);
			this.tpJavaScript.Name = "tpJavaScript";
			this.tpJavaScript.Size = new System.Drawing.Size(382, 343);
			this.tpJavaScript.TabIndex = 6;
			// 
			// chkSaveScriptsInJSFile
			// 
			this.chkSaveScriptsInJSFile.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkSaveScriptsInJSFile.Location = new System.Drawing.Point(16, 40);
			this.chkSaveScriptsInJSFile.Name = "chkSaveScriptsInJSFile";
			this.chkSaveScriptsInJSFile.Size = new System.Drawing.Size(216, 24);
			this.chkSaveScriptsInJSFile.TabIndex = 1;
			this.chkSaveScriptsInJSFile.Text = "Save Scripts in Java Script File";
			this.chkSaveScriptsInJSFile.CheckedChanged += new System.EventHandler(this.chkSaveScriptsInJSFile_CheckedChanged);
			// 
			// lblJavaScript
			// 
			this.lblJavaScript.BackColor = System.Drawing.SystemColors.GrayText;
			this.lblJavaScript.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblJavaScript.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblJavaScript.ForeColor = System.Drawing.Color.White;
			this.lblJavaScript.Location = new System.Drawing.Point(0, 0);
			this.lblJavaScript.Name = "lblJavaScript";
			this.lblJavaScript.Size = new System.Drawing.Size(382, 32);
			this.lblJavaScript.TabIndex = 0;
			this.lblJavaScript.Text = "Java Script";
			this.lblJavaScript.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gbJavaScript
			// 
			this.gbJavaScript.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.lblJavaScriptFile,
																					   this.txtJavaScriptFile,
																					   this.btnJavaScriptFile,
																					   this.lblJavaScriptInstructions});
			this.gbJavaScript.Location = new System.Drawing.Point(8, 46);
			this.gbJavaScript.Name = "gbJavaScript";
			this.gbJavaScript.Size = new System.Drawing.Size(364, 130);
			this.gbJavaScript.TabIndex = 2;
			this.gbJavaScript.TabStop = false;
			// 
			// lblJavaScriptFile
			// 
			this.lblJavaScriptFile.AutoSize = true;
			this.lblJavaScriptFile.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblJavaScriptFile.Location = new System.Drawing.Point(8, 104);
			this.lblJavaScriptFile.Name = "lblJavaScriptFile";
			this.lblJavaScriptFile.Size = new System.Drawing.Size(90, 14);
			this.lblJavaScriptFile.TabIndex = 1;
			this.lblJavaScriptFile.Text = "Java Script File";
			// 
			// txtJavaScriptFile
			// 
			this.txtJavaScriptFile.AutoSize = false;
			this.txtJavaScriptFile.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtJavaScriptFile.Location = new System.Drawing.Point(128, 101);
			this.txtJavaScriptFile.Name = "txtJavaScriptFile";
			this.txtJavaScriptFile.Size = new System.Drawing.Size(200, 20);
			this.txtJavaScriptFile.TabIndex = 2;
			this.txtJavaScriptFile.Text = "";
			// 
			// btnJavaScriptFile
			// 
			this.btnJavaScriptFile.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnJavaScriptFile.Location = new System.Drawing.Point(331, 100);
			this.btnJavaScriptFile.Name = "btnJavaScriptFile";
			this.btnJavaScriptFile.Size = new System.Drawing.Size(25, 23);
			this.btnJavaScriptFile.TabIndex = 3;
			this.btnJavaScriptFile.Text = "...";
			this.btnJavaScriptFile.Click += new System.EventHandler(this.btnJavaScriptFile_Click);
			// 
			// lblJavaScriptInstructions
			// 
			this.lblJavaScriptInstructions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblJavaScriptInstructions.Location = new System.Drawing.Point(8, 24);
			this.lblJavaScriptInstructions.Name = "lblJavaScriptInstructions";
			this.lblJavaScriptInstructions.Size = new System.Drawing.Size(348, 72);
			this.lblJavaScriptInstructions.TabIndex = 0;
			this.lblJavaScriptInstructions.Text = "Saves scripts in a separate Java Script (js) file. This reduces the size of the H" +
				"TML documents by separating the scripts from the document contents. In case this" +
				" option is not checked then scripts are saved internally in each HTML document..";
			// 
			// lblImageFolder
			// 
			this.lblImageFolder.AutoSize = true;
			this.lblImageFolder.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblImageFolder.Location = new System.Drawing.Point(16, 53);
			this.lblImageFolder.Name = "lblImageFolder";
			this.lblImageFolder.Size = new System.Drawing.Size(80, 14);
			this.lblImageFolder.TabIndex = 6;
			this.lblImageFolder.Text = "Image Folder";
			// 
			// txtImageFolder
			// 
			this.txtImageFolder.AutoSize = false;
			this.txtImageFolder.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtImageFolder.Location = new System.Drawing.Point(168, 53);
			this.txtImageFolder.Name = "txtImageFolder";
			this.txtImageFolder.Size = new System.Drawing.Size(136, 20);
			this.txtImageFolder.TabIndex = 7;
			this.txtImageFolder.Text = "";
			// 
			// fontDialog
			// 
			this.fontDialog.ShowColor = true;
			// 
			// pageColorDialog
			// 
			this.pageColorDialog.AnyColor = true;
			// 
			// HTMLDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(542, 423);
			this.Name = "HTMLDlg";
			this.gbIncludeImages.ResumeLayout(false);
			this.tpImages.ResumeLayout(false);
			this.tpSave.ResumeLayout(false);
			this.tcExport.ResumeLayout(false);
			this.tpPages.ResumeLayout(false);
			this.gbPages.ResumeLayout(false);
			this.tpPageNavigation.ResumeLayout(false);
			this.gbPageNavigation.ResumeLayout(false);
			this.gbLinks.ResumeLayout(false);
			this.tcNavigatorLinks.ResumeLayout(false);
			this.tpUseTextLinks.ResumeLayout(false);
			this.tpUseGraphicLinks.ResumeLayout(false);
			this.tpStyleSheet.ResumeLayout(false);
			this.gbStyleSheet.ResumeLayout(false);
			this.tpJavaScript.ResumeLayout(false);
			this.gbJavaScript.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#region LoadFromFilter

		/// <summary>
		/// The base settings load first. Each HTML-specific setting is then pushed into its
		/// control, but only when an export filter is set.
		/// </summary>
		protected override void LoadFromFilter()
		{
			base.LoadFromFilter();

			if( ExportFilter != null )
			{				
				// A stored folder wins. When it is empty, the field is left to
				// edFilename_TextChanged, which is called with PreviousImageFolder cleared.
				if( HTMLFilter.ImageFolder.Length > 0 )
				{
					txtImageFolder.Text = HTMLFilter.ImageFolder;
				}
				else
				{
					PreviousImageFolder = "";
					edFilename_TextChanged( edFilename, null );
				}

				rbtnAllPagesInSingleFile.Checked = HTMLFilter.Pages.AllPagesInSingleFile;
				chkPageEndLines.Checked = HTMLFilter.Pages.PageEndLines;

				chkOptimizeStyles.Checked = HTMLFilter.StyleSheet.OptimizeStyles;
				chkSaveStylesInCSSFile.Checked = HTMLFilter.StyleSheet.SaveStylesInCSSFile;
				txtCSSFile.Text = HTMLFilter.StyleSheet.CSSFile;
				lblDefaultFontDisplay.Font = HTMLFilter.StyleSheet.DefaultFont;

				chkSaveScriptsInJSFile.Checked = HTMLFilter.JavaScript.SaveScriptsInJavaScriptFile;
				txtJavaScriptFile.Text = HTMLFilter.JavaScript.JavaScriptFile;

				chkShowNavigator.Checked = HTMLFilter.Navigator.ShowNavigator;
				pnlNavigatorHoverForeColor.BackColor = HTMLFilter.Navigator.HoverForeColor;
				pnlNavigatorHoverBackColor.BackColor = HTMLFilter.Navigator.HoverBackColor;
				pnlNavigatorBackColor.BackColor = HTMLFilter.Navigator.BackColor;

				rbtnUseTextLinks.Checked = HTMLFilter.Navigator.UseTextLinks;
				// The graphic radio is set explicitly because setting a radio button's Checked to
				// false never checks its sibling. Only setting one to true unchecks the others in
				// the group.
				rbtnUseGraphicLinks.Checked = !rbtnUseTextLinks.Checked;

				txtLinkTextFirst.Text = HTMLFilter.Navigator.TextFirst;
				txtLinkTextPrevious.Text = HTMLFilter.Navigator.TextPrevious;
				txtLinkTextNext.Text = HTMLFilter.Navigator.TextNext;
				txtLinkTextLast.Text = HTMLFilter.Navigator.TextLast;

				txtImageSourceFirst.Text = HTMLFilter.Navigator.ImageSourceFirst;
				txtImageSourcePrevious.Text = HTMLFilter.Navigator.ImageSourcePrevious;
				txtImageSourceNext.Text = HTMLFilter.Navigator.ImageSourceNext;
				txtImageSourceLast.Text = HTMLFilter.Navigator.ImageSourceLast;

				NavigatorFont = HTMLFilter.Navigator.NavigatorFont;
				NavigatorForeColor = HTMLFilter.Navigator.ForeColor;

				// The link boxes show the chosen face and style at the box's own size. For
				// example, Arial 24 bold becomes Arial 8.25 bold in boxes built at 8.25 pt. This
				// keeps large fonts from overflowing the 20-pixel-high boxes, while NavigatorFont
				// still keeps the 24.
				Font Font = new Font( NavigatorFont.Name, txtLinkTextFirst.Font.SizeInPoints, NavigatorFont.Style, GraphicsUnit.Point, NavigatorFont.GdiCharSet, NavigatorFont.GdiVerticalFont );

				txtLinkTextFirst.Font = Font;
                txtLinkTextFirst.ForeColor = NavigatorForeColor;
				txtLinkTextPrevious.Font = Font;
                txtLinkTextPrevious.ForeColor = NavigatorForeColor;
				txtLinkTextNext.Font = Font;
                txtLinkTextNext.ForeColor = NavigatorForeColor;
				txtLinkTextLast.Font = Font;
                txtLinkTextLast.ForeColor = NavigatorForeColor;

				// The cast assumes the enum values run 0, 1, 2… in the same order as the names the
				// constructor added. A stored value with no matching item makes SelectedIndex
				// throw.
				cbNavigatorType.SelectedIndex = (int)HTMLFilter.Navigator.NavigatorType;
				cbNavigatorOrientation.SelectedIndex = (int)HTMLFilter.Navigator.NavigatorOrientation;
				cbNavigatorPosition.SelectedIndex = (int)HTMLFilter.Navigator.NavigatorPosition;
			}
		}

		#endregion
		#region Main Dialog EventHandlers

		/// <summary>
		/// Setting Checked to the value it already has raises no CheckedChanged event. So after the
		/// base load, each handler is called directly to bring the enabled states in line with the
		/// current check states. None of this runs in the designer.
		/// </summary>
		protected override void MainDlg_Load(object sender, System.EventArgs e)
		{
			if( !DesignMode )
			{
				base.MainDlg_Load( sender, e );

				rbtnAllPagesInSingleFile_CheckedChanged( sender, e );
				chkOptimizeStyles_CheckedChanged( sender, e );
				chkSaveScriptsInJSFile_CheckedChanged( sender, e );
				chkShowNavigator_CheckedChanged( sender, e );
			}
		}

		/// <summary>
		/// Every control is copied back into HTMLFilter before base.btnOk_Click runs, so the filter
		/// is complete before the base OK handling.
		/// </summary>
		protected override void btnOk_Click(object sender, System.EventArgs e)
		{
			HTMLFilter.ImageFolder = txtImageFolder.Text;

			HTMLFilter.Pages.AllPagesInSingleFile = rbtnAllPagesInSingleFile.Checked;
			HTMLFilter.Pages.PageEndLines = chkPageEndLines.Checked;

			HTMLFilter.StyleSheet.OptimizeStyles = chkOptimizeStyles.Checked;
			HTMLFilter.StyleSheet.SaveStylesInCSSFile = chkSaveStylesInCSSFile.Checked;
			HTMLFilter.StyleSheet.CSSFile = txtCSSFile.Text;
			HTMLFilter.StyleSheet.DefaultFont = lblDefaultFontDisplay.Font;

			HTMLFilter.JavaScript.SaveScriptsInJavaScriptFile = chkSaveScriptsInJSFile.Checked;
			HTMLFilter.JavaScript.JavaScriptFile = txtJavaScriptFile.Text;

			HTMLFilter.Navigator.ShowNavigator = chkShowNavigator.Checked;
			HTMLFilter.Navigator.BackColor = pnlNavigatorBackColor.BackColor;
			// A transparent panel, which is the designer's default for the back colour, means no
			// back colour. It is stored as Color.Empty rather than Transparent.
			if( pnlNavigatorBackColor.BackColor == Color.Transparent )
			{
				HTMLFilter.Navigator.BackColor = Color.Empty;
			}
            // The fore colour comes from the field set by the font dialog, because no panel holds
            // it.
            HTMLFilter.Navigator.ForeColor = this.NavigatorForeColor;
			HTMLFilter.Navigator.HoverBackColor = pnlNavigatorHoverBackColor.BackColor;
			HTMLFilter.Navigator.HoverForeColor = pnlNavigatorHoverForeColor.BackColor;
            
            HTMLFilter.Navigator.NavigatorFont = NavigatorFont;
			
			HTMLFilter.Navigator.TextFirst = txtLinkTextFirst.Text;
			HTMLFilter.Navigator.TextPrevious = txtLinkTextPrevious.Text;
			HTMLFilter.Navigator.TextNext = txtLinkTextNext.Text;
			HTMLFilter.Navigator.TextLast = txtLinkTextLast.Text;
			HTMLFilter.Navigator.UseTextLinks = rbtnUseTextLinks.Checked;
			
			HTMLFilter.Navigator.ImageSourceFirst = txtImageSourceFirst.Text;
			HTMLFilter.Navigator.ImageSourcePrevious = txtImageSourcePrevious.Text;
			HTMLFilter.Navigator.ImageSourceNext = txtImageSourceNext.Text;
			HTMLFilter.Navigator.ImageSourceLast = txtImageSourceLast.Text;

			// SelectedIndex is cast straight to the enum, so the list order must match the enum
			// values. An index of -1 would become an undefined enum value.
			HTMLFilter.Navigator.NavigatorType = (HTMLPageNavigation.HTMLNavigatorType)cbNavigatorType.SelectedIndex;
			HTMLFilter.Navigator.NavigatorOrientation = (HTMLPageNavigation.HTMLNavigatorOrientation)cbNavigatorOrientation.SelectedIndex;
			HTMLFilter.Navigator.NavigatorPosition = (HTMLPageNavigation.HTMLNavigatorPosition)cbNavigatorPosition.SelectedIndex;

			base.btnOk_Click (sender, e);
		}

		#endregion
		#region EventHandlers

		/// <summary>
		/// CSS saving is only offered when styles are optimized. The CSS handler is then chained
		/// because the group box depends on both this checkbox's Enabled and its Checked state.
		/// </summary>
		private void chkOptimizeStyles_CheckedChanged(object sender, System.EventArgs e)
		{
			chkSaveStylesInCSSFile.Enabled = chkOptimizeStyles.Checked;
			chkSaveStylesInCSSFile_CheckedChanged( sender, e );
		}

		private void chkSaveStylesInCSSFile_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both flags must be true. For example, with optimize off and the CSS box still
			// checked, Enabled is false, so the file group is disabled.
			gbStyleSheet.Enabled = chkSaveStylesInCSSFile.Enabled & chkSaveStylesInCSSFile.Checked;
		}

		/// <summary>
		/// Existence checking is turned off so a new CSS file name can be entered. It is turned
		/// back on afterwards because the same dialog also serves the image pickers, which rely on
		/// existing files.
		/// </summary>
		private void btnCSSFile_Click(object sender, System.EventArgs e)
		{
			fileDialog.Filter = HTMLConstants.strCSSFileDialogFilter;
			fileDialog.CheckFileExists = false;
			if( fileDialog.ShowDialog() == DialogResult.OK )
			{
				txtCSSFile.Text = fileDialog.FileName;
			}
			fileDialog.CheckFileExists = true;
		}

		private void chkSaveScriptsInJSFile_CheckedChanged(object sender, System.EventArgs e)
		{
			gbJavaScript.Enabled = chkSaveScriptsInJSFile.Checked;
		}

		/// <summary>
		/// As with the CSS file, checking is off while picking, so a script file that does not
		/// exist yet can be named.
		/// </summary>
		private void btnJavaScriptFile_Click(object sender, System.EventArgs e)
		{
			fileDialog.Filter = HTMLConstants.strJavaScriptFileDialogFilter;
			fileDialog.CheckFileExists = false;
			if( fileDialog.ShowDialog() == DialogResult.OK )
			{
				txtJavaScriptFile.Text = fileDialog.FileName;
			}
			fileDialog.CheckFileExists = true;
		}

		/// <summary>
		/// The colour choice is hidden because only the label's font is stored, and it has no
		/// colour. ShowColor is switched back on for the navigator font button, which does use the
		/// colour.
		/// </summary>
		private void btnDefaultFont_Click(object sender, System.EventArgs e)
		{
			fontDialog.ShowColor = false;
			fontDialog.Font = lblDefaultFontDisplay.Font;
			if( fontDialog.ShowDialog() == DialogResult.OK )
			{
				lblDefaultFontDisplay.Font = fontDialog.Font;
			}
			fontDialog.ShowColor = true;
		}

		private void chkShowNavigator_CheckedChanged(object sender, System.EventArgs e)
		{
			gbPageNavigation.Enabled = chkShowNavigator.Checked;
		}

		private void rbtnUseTextLinks_CheckedChanged(object sender, System.EventArgs e)
		{
			// Convert.ToByte maps true to 1 and false to 0. Text links therefore show page 0
			// (text) and graphic links show page 1 (images). Checking the graphic radio unchecks
			// this one, so this handler also fires then.
			tcNavigatorLinks.SelectedIndex = Convert.ToByte(!rbtnUseTextLinks.Checked);
		}

		/// <summary>
		/// The dialog opens on the current font and colour. Cancel leaves everything unchanged.
		/// </summary>
		private void btnNavigatorFont_Click(object sender, System.EventArgs e)
		{
			fontDialog.Font = NavigatorFont;
            fontDialog.Color = NavigatorForeColor;

			if( fontDialog.ShowDialog() == DialogResult.OK )
			{
                NavigatorFont = fontDialog.Font;
                // The chosen font is copied at the text boxes' own point size, as in
                // LoadFromFilter. NavigatorFont keeps the chosen size.
                Font Font = new Font( NavigatorFont.Name, txtLinkTextFirst.Font.SizeInPoints, NavigatorFont.Style, GraphicsUnit.Point, NavigatorFont.GdiCharSet, NavigatorFont.GdiVerticalFont );

                NavigatorForeColor = fontDialog.Color;

				txtLinkTextFirst.Font = Font;
				txtLinkTextFirst.ForeColor = NavigatorForeColor;
				txtLinkTextPrevious.Font = Font;
				txtLinkTextPrevious.ForeColor = NavigatorForeColor;
				txtLinkTextNext.Font = Font;
				txtLinkTextNext.ForeColor = NavigatorForeColor;
				txtLinkTextLast.Font = Font;
				txtLinkTextLast.ForeColor = NavigatorForeColor;
			}
		}

		/// <summary>
		/// No CheckFileExists change is made here, so the image pickers use whatever the CSS and JS
		/// handlers last restored, which is true.
		/// </summary>
		private void btnImageSourceFirst_Click(object sender, System.EventArgs e)
		{
			fileDialog.Filter = ExportFilterStrings.ImageFilterStr;
			if( fileDialog.ShowDialog() == DialogResult.OK )
			{
				txtImageSourceFirst.Text = fileDialog.FileName;
			}
		}

		private void btnImageSourcePrevious_Click(object sender, System.EventArgs e)
		{
			fileDialog.Filter = ExportFilterStrings.ImageFilterStr;
			if( fileDialog.ShowDialog() == DialogResult.OK )
			{
				txtImageSourcePrevious.Text = fileDialog.FileName;
			}
		}

		private void btnImageSourceNext_Click(object sender, System.EventArgs e)
		{
			fileDialog.Filter = ExportFilterStrings.ImageFilterStr;
			if( fileDialog.ShowDialog() == DialogResult.OK )
			{
				txtImageSourceNext.Text = fileDialog.FileName;
			}
		}

		private void btnImageSourceLast_Click(object sender, System.EventArgs e)
		{
			fileDialog.Filter = ExportFilterStrings.ImageFilterStr;
			if( fileDialog.ShowDialog() == DialogResult.OK )
			{
				txtImageSourceLast.Text = fileDialog.FileName;
			}
		}
		
		/// <summary>
		/// Page end lines can only be set when all pages go into a single file.
		/// </summary>
		private void rbtnAllPagesInSingleFile_CheckedChanged(object sender, System.EventArgs e)
		{
			chkPageEndLines.Enabled = rbtnAllPagesInSingleFile.Checked;
		}

		/// <summary>
		/// This one handler is shared by the three colour panels. Each panel's BackColor is the
		/// stored colour itself, so the dialog opens on it and writes the pick back. Cancel keeps
		/// the old colour.
		/// </summary>
		private void PanelColor_Click(object sender, EventArgs e)
		{
			if( sender is Panel )
			{
				pageColorDialog.Color = ((Panel)sender).BackColor;

				if( pageColorDialog.ShowDialog() == DialogResult.OK )
				{
					((Panel)sender).BackColor = pageColorDialog.Color;
				}
			}
		}
		#endregion
		#endregion
	}
}
