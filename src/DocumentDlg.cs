/*
 * A MainDlg subclass that edits the export settings of a Document filter: document properties, a
 * hyperlink flag, whether images and shapes are included, and the image format. LoadFromFilter
 * copies values from ExportFilter into the controls. btnOk_Click writes them back before passing
 * control to the base handler. The format combo box is filled from the ExportImageFormat enum, and
 * its selected index is treated as that enum's value in both directions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalnoTra.DigitalDocumentCreation
{
    /// <summary>
    /// Summary description for DocumentDlg.
    /// </summary>
    internal class DocumentDlg : MainDlg
    {
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblDocumentProperties;
        private System.Windows.Forms.TextBox edTitle;
        private System.Windows.Forms.TextBox edSubject;
        private System.Windows.Forms.TextBox edAuthor;
        private System.Windows.Forms.TextBox edKeywords;
        private System.Windows.Forms.Label labelImages;
        private System.Windows.Forms.CheckBox ChkIncludeImages;
        protected System.Windows.Forms.GroupBox gbIncludeImages;
        private System.Windows.Forms.Label lblExportImageFormat;
        private System.Windows.Forms.ComboBox cbExportImageFormat;
        protected System.Windows.Forms.TabPage tpImages;
        private System.Windows.Forms.CheckBox chkIncludeShapes;
        private System.Windows.Forms.TabPage tpDocument;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkIncludeHyperlink;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DocumentDlg()
        {
            InitializeComponent();

            cbExportImageFormat.Items.Clear();
            // Enum.GetNames returns names in order of their underlying value, so item i matches
            // enum value i only while the values run 0, 1, 2 and so on; both btnOk_Click and
            // LoadFromFilter depend on that mapping.
            cbExportImageFormat.Items.AddRange( Enum.GetNames(typeof(ExportImageFormat)));
            // Selecting the first item keeps SelectedIndex from staying at -1, which btnOk_Click
            // would otherwise cast into an ExportImageFormat.
            cbExportImageFormat.SelectedIndex = 0;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is released only on an explicit Dispose, not when disposing
            // is false.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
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
      this.tpDocument = new TabPage();
      this.label1 = new Label();
      this.chkIncludeHyperlink = new CheckBox();
      this.edKeywords = new TextBox();
      this.edAuthor = new TextBox();
      this.edSubject = new TextBox();
      this.edTitle = new TextBox();
      this.label10 = new Label();
      this.label9 = new Label();
      this.label8 = new Label();
      this.label7 = new Label();
      this.label6 = new Label();
      this.lblDocumentProperties = new Label();
      this.tpImages = new TabPage();
      this.ChkIncludeImages = new CheckBox();
      this.chkIncludeShapes = new CheckBox();
      this.labelImages = new Label();
      this.gbIncludeImages = new GroupBox();
      this.cbExportImageFormat = new ComboBox();
      this.lblExportImageFormat = new Label();
      this.tpSave.SuspendLayout();
      this.tcExport.SuspendLayout();
      this.tpDocument.SuspendLayout();
      this.tpImages.SuspendLayout();
      this.gbIncludeImages.SuspendLayout();
      this.SuspendLayout();
      // 
      // edFilename
      // 
      this.edFilename.Visible = true;
      // 
      // tcExport
      // 
      this.tcExport.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.tpDocument,
                                                                          this.tpImages});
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
                                                   "Save",
                                                   "Save",
                                                   "Save",
                                                   "Save",
                                                   "Save",
                                                   "Save",
                                                   "Save",
                                                   "Save",
                                                   "Save",
                                                   "Save",
                                                   "Save",
                                                   "Save",
                                                   "Save",
                                                   "Save",
                                                   "Save",
                                                   "Save",
                                                   "Save",
                                                   "Save",
                                                   "Save",
                                                   "Save"});
      this.lbCategory.Visible = true;
      // 
      // tpDocument
      // 
      this.tpDocument.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                            this.label1,
                                                                            this.chkIncludeHyperlink,
                                                                            this.edKeywords,
                                                                            this.edAuthor,
                                                                            this.edSubject,
                                                                            this.edTitle,
                                                                            this.label10,
                                                                            this.label9,
                                                                            this.label8,
                                                                            this.label7,
                                                                            this.label6,
                                                                            this.lblDocumentProperties});
      this.tpDocument.Location = new System.Drawing.Point(4, 5);
      this.tpDocument.Name = "tpDocument";
      this.tpDocument.Size = new System.Drawing.Size(382, 343);
      this.tpDocument.TabIndex = 1;
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(8, 222);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(232, 24);
      this.label1.TabIndex = 8;
      this.label1.Text = "Use this to include hyperlinks in document.";
      // 
      // chkIncludeHyperlink
      // 
      this.chkIncludeHyperlink.Location = new System.Drawing.Point(8, 250);
      this.chkIncludeHyperlink.Name = "chkIncludeHyperlink";
      this.chkIncludeHyperlink.Size = new System.Drawing.Size(112, 24);
      this.chkIncludeHyperlink.TabIndex = 7;
      this.chkIncludeHyperlink.Text = "Include Hyperlink";
      // 
      // edKeywords
      // 
      this.edKeywords.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.edKeywords.Location = new System.Drawing.Point(120, 184);
      this.edKeywords.Name = "edKeywords";
      this.edKeywords.Size = new System.Drawing.Size(248, 21);
      this.edKeywords.TabIndex = 6;
      this.edKeywords.Text = "";
      // 
      // edAuthor
      // 
      this.edAuthor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.edAuthor.Location = new System.Drawing.Point(120, 152);
      this.edAuthor.Name = "edAuthor";
      this.edAuthor.Size = new System.Drawing.Size(248, 21);
      this.edAuthor.TabIndex = 5;
      this.edAuthor.Text = "";
      // 
      // edSubject
      // 
      this.edSubject.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.edSubject.Location = new System.Drawing.Point(120, 120);
      this.edSubject.Name = "edSubject";
      this.edSubject.Size = new System.Drawing.Size(248, 21);
      this.edSubject.TabIndex = 4;
      this.edSubject.Text = "";
      // 
      // edTitle
      // 
      this.edTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.edTitle.Location = new System.Drawing.Point(120, 88);
      this.edTitle.Name = "edTitle";
      this.edTitle.Size = new System.Drawing.Size(248, 21);
      this.edTitle.TabIndex = 3;
      this.edTitle.Text = "";
      // 
      // label10
      // 
      this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.label10.Location = new System.Drawing.Point(8, 182);
      this.label10.Name = "lblKeywords";
      this.label10.Size = new System.Drawing.Size(104, 24);
      this.label10.TabIndex = 5;
      this.label10.Text = "Keywords";
      // 
      // label9
      // 
      this.label9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.label9.Location = new System.Drawing.Point(8, 150);
      this.label9.Name = "lblAuthor";
      this.label9.Size = new System.Drawing.Size(104, 24);
      this.label9.TabIndex = 4;
      this.label9.Text = "Author";
      // 
      // label8
      // 
      this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.label8.Location = new System.Drawing.Point(8, 118);
      this.label8.Name = "lblSubject";
      this.label8.Size = new System.Drawing.Size(104, 24);
      this.label8.TabIndex = 3;
      this.label8.Text = "Subject";
      // 
      // label7
      // 
      this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.label7.Location = new System.Drawing.Point(8, 86);
      this.label7.Name = "lblTitle";
      this.label7.Size = new System.Drawing.Size(104, 24);
      this.label7.TabIndex = 2;
      this.label7.Text = "Title";
      // 
      // label6
      // 
      this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.label6.Location = new System.Drawing.Point(8, 48);
      this.label6.Name = "lblDocPropInstructions";
      this.label6.Size = new System.Drawing.Size(360, 32);
      this.label6.TabIndex = 1;
      this.label6.Text = "Specify the various document properties to be included in the generated document." +
    "";
      // 
      // lblDocumentProperties
      // 
      this.lblDocumentProperties.BackColor = System.Drawing.SystemColors.GrayText;
      this.lblDocumentProperties.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblDocumentProperties.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblDocumentProperties.ForeColor = System.Drawing.Color.White;
      this.lblDocumentProperties.Name = "lblDocumentProperties";
      this.lblDocumentProperties.Size = new System.Drawing.Size(382, 32);
      this.lblDocumentProperties.TabIndex = 0;
      this.lblDocumentProperties.Text = "Document Properties";
      this.lblDocumentProperties.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tpImages
      // 
      this.tpImages.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.ChkIncludeImages,
                                                                          this.chkIncludeShapes,
                                                                          this.labelImages,
                                                                          this.gbIncludeImages});
      this.tpImages.Location = new System.Drawing.Point(4, 5);
      this.tpImages.Name = "tpImages";
      this.tpImages.Size = new System.Drawing.Size(382, 343);
      this.tpImages.TabIndex = 2;
      // 
      // ChkIncludeImages
      // 
      this.ChkIncludeImages.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.ChkIncludeImages.Location = new System.Drawing.Point(32, 66);
      this.ChkIncludeImages.Name = "ChkIncludeImages";
      this.ChkIncludeImages.Size = new System.Drawing.Size(112, 24);
      this.ChkIncludeImages.TabIndex = 4;
      this.ChkIncludeImages.Text = "Include Images";
      this.ChkIncludeImages.Click += new EventHandler(ChkIncludeImages_Click);
      // 
      // chkIncludeShapes
      // 
      this.chkIncludeShapes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.chkIncludeShapes.Location = new System.Drawing.Point(16, 40);
      this.chkIncludeShapes.Name = "chkIncludeShapes";
      this.chkIncludeShapes.Size = new System.Drawing.Size(112, 24);
      this.chkIncludeShapes.TabIndex = 3;
      this.chkIncludeShapes.Text = "Include Shapes";
      // 
      // labelImages
      // 
      this.labelImages.BackColor = System.Drawing.SystemColors.GrayText;
      this.labelImages.Dock = System.Windows.Forms.DockStyle.Top;
      this.labelImages.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.labelImages.ForeColor = System.Drawing.Color.White;
      this.labelImages.Name = "label2";
      this.labelImages.Size = new System.Drawing.Size(382, 32);
      this.labelImages.TabIndex = 1;
      this.labelImages.Text = "Images && Shapes";
      this.labelImages.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // gbIncludeImages
      // 
      this.gbIncludeImages.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.cbExportImageFormat,
                                                                                 this.lblExportImageFormat});
      this.gbIncludeImages.Location = new System.Drawing.Point(16, 72);
      this.gbIncludeImages.Name = "gbIncludeImages";
      this.gbIncludeImages.Size = new System.Drawing.Size(352, 256);
      this.gbIncludeImages.TabIndex = 4;
      this.gbIncludeImages.TabStop = false;
      // 
      // cbExportImageFormat
      // 
      this.cbExportImageFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbExportImageFormat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.cbExportImageFormat.Location = new System.Drawing.Point(168, 24);
      this.cbExportImageFormat.Name = "cbExportImageFormat";
      this.cbExportImageFormat.Size = new System.Drawing.Size(136, 21);
      this.cbExportImageFormat.TabIndex = 5;
      // 
      // lblExportImageFormat
      // 
      this.lblExportImageFormat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblExportImageFormat.Location = new System.Drawing.Point(16, 23);
      this.lblExportImageFormat.Name = "lblExportImageFormat";
      this.lblExportImageFormat.Size = new System.Drawing.Size(128, 23);
      this.lblExportImageFormat.TabIndex = 0;
      this.lblExportImageFormat.Text = "Export Image Format";
      // 
      // DocumentDlg
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(542, 423);
      this.Name = "DocumentDlg";
      this.Load += new EventHandler(MainDlg_Load);
      this.tpSave.ResumeLayout(false);
      this.tcExport.ResumeLayout(false);
      this.tpDocument.ResumeLayout(false);
      this.tpImages.ResumeLayout(false);
      this.gbIncludeImages.ResumeLayout(false);
      this.ResumeLayout(false);

    }
        #endregion

        /// <summary>
        /// Every control is copied into the filter before the base handler runs, so the base sees
        /// the edited values. The cast to Document throws if ExportFilter is another filter type.
        /// </summary>
        protected override void btnOk_Click(object sender, EventArgs e)
        {
            ((Document)ExportFilter).DocumentInfo.Title = edTitle.Text;
            ((Document)ExportFilter).DocumentInfo.Subject = edSubject.Text;
            ((Document)ExportFilter).DocumentInfo.Author = edAuthor.Text;
            ((Document)ExportFilter).DocumentInfo.Keywords = edKeywords.Text;

         
            ((Document)ExportFilter).DocumentInfo.IncludeHyperLink = this.chkIncludeHyperlink.Checked;

            ((Document)ExportFilter).Image.IncludeImages = this.ChkIncludeImages.Checked;
            ((Document)ExportFilter).Image.IncludeShapes = this.chkIncludeShapes.Checked;
            ((Document)ExportFilter).Image.ImageFormat = (ExportImageFormat) cbExportImageFormat.SelectedIndex;

            base.btnOk_Click(sender, e);
        }

        protected override void LoadFromFilter()
        {
            // The base loads its own fields first; a null filter then leaves this dialog's
            // controls at their current values.
            base.LoadFromFilter();
            if (ExportFilter == null) return;
            edTitle.Text = ((Document)ExportFilter).DocumentInfo.Title;
            edSubject.Text = ((Document)ExportFilter).DocumentInfo.Subject;
            edAuthor.Text = ((Document)ExportFilter).DocumentInfo.Author;
            edKeywords.Text = ((Document)ExportFilter).DocumentInfo.Keywords;
            chkIncludeHyperlink.Checked = ((Document)ExportFilter).DocumentInfo.IncludeHyperLink;
            ChkIncludeImages.Checked = ((Document)ExportFilter).Image.IncludeImages;
            chkIncludeShapes.Checked = ((Document)ExportFilter).Image.IncludeShapes;
            cbExportImageFormat.SelectedIndex = (int)((Document)ExportFilter).Image.ImageFormat;
            // Setting Checked in code does not raise Click, so the handler is called directly to
            // match the group box's Enabled state to the loaded flag.
            ChkIncludeImages_Click(ChkIncludeImages, EventArgs.Empty);
        }

        protected override void AddCategory()
        {
            base.AddCategory ();
            // These two entries are appended after whatever the base category list added.
            lbCategory.Items.Add(Messages.msgDocument);
            lbCategory.Items.Add(Messages.msgImages);
        }

        private void ChkIncludeImages_Click(object sender, EventArgs e)
        {
            // The format controls inside the group box stay disabled while images are excluded.
            this.gbIncludeImages.Enabled = this.ChkIncludeImages.Checked;
        }

        protected override void MainDlg_Load(object sender, EventArgs e)
        {
            base.MainDlg_Load(sender, e);
        }
    }
}
