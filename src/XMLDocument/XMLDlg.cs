/*
 * Settings dialog for XML export built on MainDlg. It adds an "XML Properties" category and a tab
 * for the root element name and a choice between one document or one per page. LoadFromFilter
 * copies values from the ExportFilter's XMLSettings into the controls, and btnOk_Click writes them
 * back before the base handler runs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace JalnoTra.DigitalDocumentCreation.XMLDocument
{
	internal sealed class XMLDlg : MainDlg
	{
		internal XMLDlg()
		{
			InitializeComponent();
			this.Text = CommonConstants.strProductName + " - XML";
		}
		#region UI Components
		private System.Windows.Forms.TabPage tpXML;
		private System.Windows.Forms.TextBox txtRootElementName;
		private System.Windows.Forms.GroupBox gbPageOptions;
		private System.Windows.Forms.RadioButton rbAllPagesInOne;
		private System.Windows.Forms.RadioButton rbSeparateFilePerPage;
		private System.Windows.Forms.Label lblRootName;
		private System.Windows.Forms.Label pnlXMLProperties;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
					components.Dispose();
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
			this.tpXML = new System.Windows.Forms.TabPage();
			this.gbPageOptions = new System.Windows.Forms.GroupBox();
			this.rbSeparateFilePerPage = new System.Windows.Forms.RadioButton();
			this.rbAllPagesInOne = new System.Windows.Forms.RadioButton();
			this.txtRootElementName = new System.Windows.Forms.TextBox();
			this.lblRootName = new System.Windows.Forms.Label();
			this.pnlXMLProperties = new System.Windows.Forms.Label();
			this.tpSave.SuspendLayout();
			this.tcExport.SuspendLayout();
			this.tpXML.SuspendLayout();
			this.gbPageOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// edFilename
			// 
			this.edFilename.Visible = true;
			// 
			// tcExport
			// 
			this.tcExport.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.tpXML});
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
															"Save"});
			this.lbCategory.Visible = true;
			// 
			// tpXML
			// 
			this.tpXML.Controls.AddRange(new System.Windows.Forms.Control[] {
																			 this.gbPageOptions,
																			 this.txtRootElementName,
																			 this.lblRootName,
																			 this.pnlXMLProperties});
			this.tpXML.Location = new System.Drawing.Point(4, 5);
			this.tpXML.Name = "tpXML";
			this.tpXML.Size = new System.Drawing.Size(382, 343);
			this.tpXML.TabIndex = 1;
			this.tpXML.Text = "XML";
			// 
			// gbPageOptions
			// 
			this.gbPageOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
																			 this.rbSeparateFilePerPage,
																			 this.rbAllPagesInOne});
			this.gbPageOptions.Location = new System.Drawing.Point(8, 72);
			this.gbPageOptions.Name = "gbPageOptions";
			this.gbPageOptions.Size = new System.Drawing.Size(360, 80);
			this.gbPageOptions.TabIndex = 3;
			this.gbPageOptions.TabStop = false;
			this.gbPageOptions.Text = "Page Options";
			// 
			// rbSeparateFilePerPage
			// 
			this.rbSeparateFilePerPage.Location = new System.Drawing.Point(16, 48);
			this.rbSeparateFilePerPage.Name = "rbSeparateFilePerPage";
			this.rbSeparateFilePerPage.Size = new System.Drawing.Size(200, 24);
			this.rbSeparateFilePerPage.TabIndex = 5;
			this.rbSeparateFilePerPage.Text = "Separate XML Document per page";
			// 
			// rbAllPagesInOne
			// 
			this.rbAllPagesInOne.Location = new System.Drawing.Point(16, 24);
			this.rbAllPagesInOne.Name = "rbAllPagesInOne";
			this.rbAllPagesInOne.Size = new System.Drawing.Size(200, 24);
			this.rbAllPagesInOne.TabIndex = 4;
			this.rbAllPagesInOne.Text = "All Pages in one XML Document";
			// 
			// txtRootElementName
			// 
			this.txtRootElementName.Location = new System.Drawing.Point(152, 44);
			this.txtRootElementName.Name = "txtRootElementName";
			this.txtRootElementName.Size = new System.Drawing.Size(216, 20);
			this.txtRootElementName.TabIndex = 3;
			this.txtRootElementName.Text = "JalnoTraXML";
			this.txtRootElementName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRootElementName_KeyPress);
			// 
			// lblRootName
			// 
			this.lblRootName.Location = new System.Drawing.Point(8, 46);
			this.lblRootName.Name = "lblRootName";
			this.lblRootName.Size = new System.Drawing.Size(136, 16);
			this.lblRootName.TabIndex = 1;
			this.lblRootName.Text = "XML Root Element Name";
			// 
			// pnlXMLProperties
			// 
			this.pnlXMLProperties.BackColor = System.Drawing.SystemColors.GrayText;
			this.pnlXMLProperties.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlXMLProperties.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pnlXMLProperties.ForeColor = System.Drawing.Color.White;
			this.pnlXMLProperties.Name = "pnlXMLProperties";
			this.pnlXMLProperties.Size = new System.Drawing.Size(382, 32);
			this.pnlXMLProperties.TabIndex = 0;
			this.pnlXMLProperties.Text = "XML Properties";
			this.pnlXMLProperties.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// XMLDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(542, 423);
			this.Name = "XMLDlg";
			this.Text = "XML Settings Dialog";
			this.Load += new System.EventHandler(this.MainDlg_Load);
			this.tpSave.ResumeLayout(false);
			this.tcExport.ResumeLayout(false);
			this.tpXML.ResumeLayout(false);
			this.gbPageOptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void AddCategory()
		{
			base.AddCategory();
			lbCategory.Items.Add ("XML Properties");
		}

		protected override void LoadFromFilter()
		{
			base.LoadFromFilter();
			if (ExportFilter != null)
			{
				// ExportFilter is cast to XML here, and the two radio buttons are set as opposites
				// from one flag.
				txtRootElementName.Text = ((XML)ExportFilter).XMLSettings.RootCaption;
				rbAllPagesInOne.Checked = ((XML)ExportFilter).XMLSettings.AllPagesInSingleFile;
				rbSeparateFilePerPage.Checked = !((XML)ExportFilter).XMLSettings.AllPagesInSingleFile;
			}

		}

		protected override void btnOk_Click(object sender, System.EventArgs e)
		{
			// An empty root name keeps the previous caption, while the page option is always
			// written back.
			if (txtRootElementName.Text != "")
			{
				((XML)ExportFilter).XMLSettings.RootCaption = txtRootElementName.Text;
			}
			((XML)ExportFilter).XMLSettings.AllPagesInSingleFile = rbAllPagesInOne.Checked;
			base.btnOk_Click (sender, e);
		}

		/// <summary>
		/// Swallows whitespace keystrokes so the root element name cannot contain spaces typed by
		/// the user.
		/// </summary>
		private void txtRootElementName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (Char.IsWhiteSpace(e.KeyChar))
				e.Handled = true;
		}

	}
}
