/*
 * Base form of the export setup dialogs. Categories are listed on the left, and a tab control,
 * whose tab strip is shrunk out of sight, holds one settings page per category. MainDlg_Load
 * clears the list, calls AddCategory and LoadFromFilter (which derived dialogs extend), and then
 * selects the first category; it runs only once a derived dialog attaches it to the Load event. OK
 * copies the file name into the filter and closes the form with DialogResult.OK. Cancel closes the
 * form through its DialogResult without touching the filter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalnoTra.DigitalDocumentCreation
{
	/// <summary>
	/// Base of the setup dialogs: a list of categories on the left selects a page of settings
	/// </summary>
	internal class MainDlg : Form
	{
		protected System.Windows.Forms.ListBox lbCategory;
		protected System.Windows.Forms.TabControl tcExport;
		protected System.Windows.Forms.TabPage tpSave;
		protected System.Windows.Forms.TextBox edFilename;
		protected System.Windows.Forms.Button btnOk;
		protected System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblSave;
		private System.Windows.Forms.Label lblFilename;
		private System.Windows.Forms.Button btnBrowse;

		/// <summary>
		/// May be null; every use in this class checks it first.
		/// </summary>
		private Main exportFilter;
		private string saveDialogFilter = "";

		public MainDlg()
		{
			this.lbCategory = new ListBox();
			this.tcExport = new TabControl();
			this.tpSave = new TabPage();
			this.lblSave = new Label();
			this.lblFilename = new Label();
			this.edFilename = new TextBox();
			this.btnBrowse = new Button();
			this.btnOk = new Button();
			this.btnCancel = new Button();

			this.lbCategory.Location = new Point(8, 8);
			this.lbCategory.Size = new Size(136, 394);
			this.lbCategory.IntegralHeight = false;
			this.lbCategory.SelectedIndexChanged += new EventHandler(this.lbCategory_SelectedIndexChanged);

			this.tcExport.Location = new Point(148, 8);
			this.tcExport.Size = new Size(390, 370);
			// Flat buttons with a fixed item size of 0 by 1 pixels leave the tab headers nearly
			// invisible, so pages change only through the category list.
			this.tcExport.Appearance = TabAppearance.FlatButtons;
			this.tcExport.ItemSize = new Size(0, 1);
			this.tcExport.SizeMode = TabSizeMode.Fixed;
			// The Save page comes first, so index 0 matches the Save category that AddCategory
			// adds first.
			this.tcExport.Controls.Add(this.tpSave);

			this.lblSave.BackColor = SystemColors.GrayText;
			this.lblSave.Dock = DockStyle.Top;
			this.lblSave.Font = new Font("Verdana", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblSave.ForeColor = Color.White;
			this.lblSave.Size = new Size(382, 32);
			this.lblSave.Text = Messages.msgSave;
			this.lblSave.TextAlign = ContentAlignment.MiddleCenter;
			this.lblFilename.Location = new Point(8, 46);
			this.lblFilename.Size = new Size(136, 16);
			this.lblFilename.Text = "File Name";
			this.edFilename.Location = new Point(8, 64);
			this.edFilename.Size = new Size(328, 20);
			this.btnBrowse.Location = new Point(344, 62);
			this.btnBrowse.Size = new Size(30, 23);
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
			this.tpSave.Text = Messages.msgSave;
			this.tpSave.Size = new Size(382, 343);
			this.tpSave.Controls.AddRange(new Control[] {this.edFilename, this.btnBrowse, this.lblFilename, this.lblSave});

			this.btnOk.Location = new Point(376, 388);
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.Text = "OK";
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			this.btnCancel.Location = new Point(460, 388);
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.Text = "Cancel";
			// Cancel needs no click handler: its DialogResult closes a modal dialog with Cancel.
			this.btnCancel.DialogResult = DialogResult.Cancel;

			// Enter runs btnOk_Click, and Escape presses the Cancel button.
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(542, 423);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Controls.AddRange(new Control[] {this.tcExport, this.btnOk, this.btnCancel, this.lbCategory});
		}

		/// <summary>
		/// The export filter the dialog sets up
		/// </summary>
		internal Main ExportFilter
		{
			get { return this.exportFilter; }
			set { this.exportFilter = value; }
		}

		/// <summary>
		/// Filter of the Save As dialog, "caption|*.ext"
		/// </summary>
		internal string SaveDialogFilter
		{
			get { return this.saveDialogFilter; }
			set { this.saveDialogFilter = value; }
		}

		/// <summary>
		/// The format named in the caption
		/// </summary>
		internal string DialogText
		{
			// For a value of "PDF", the caption becomes the product name, then " - ", then "PDF".
			set { this.Text = CommonConstants.strProductName + " - " + value; }
		}

		protected void SetEnabled(PictureBox picture)
		{
			picture.Enabled = true;
		}

		protected virtual void AddCategory()
		{
			// Save is always the first entry, which MainDlg_Load relies on when it selects index
			// 0.
			this.lbCategory.Items.Add(Messages.msgSave);
		}

		protected virtual void LoadFromFilter()
		{
			if (this.exportFilter != null)
			{
				this.edFilename.Text = this.exportFilter.Save.FileName;
			}
		}

		protected virtual void MainDlg_Load(object sender, EventArgs e)
		{
			// The list is cleared first so that loading the form again does not repeat the
			// categories.
			this.lbCategory.Items.Clear();
			this.AddCategory();
			this.LoadFromFilter();
			// Selecting only after the categories exist raises lbCategory_SelectedIndexChanged,
			// which shows the matching page.
			this.lbCategory.SelectedIndex = 0;
		}

		protected virtual void btnOk_Click(object sender, EventArgs e)
		{
			if (this.exportFilter != null)
			{
				this.exportFilter.Save.FileName = this.edFilename.Text;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Shows the page of the chosen category: the page of that caption, else the page at its index
		/// </summary>
		private void lbCategory_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Starts from the list index but takes a page with the same caption instead when one
			// exists; if two pages match, the last one wins. With categories Save and Image and
			// pages Save and Image, choosing Image gives index 1 either way.
			int index = this.lbCategory.SelectedIndex;
			for (int i = 0; i < this.tcExport.TabPages.Count; i++)
			{
				if (this.tcExport.TabPages[i].Text == (string)this.lbCategory.SelectedItem)
				{
					index = i;
				}
			}
			// An index of -1 (nothing selected) or one past the last page changes nothing.
			if (index >= 0 && index < this.tcExport.TabPages.Count)
			{
				this.tcExport.SelectedIndex = index;
			}
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			// The dialog is seeded with the current file name; if the user cancels, the text stays
			// as it was.
			dialog.Filter = this.saveDialogFilter;
			dialog.FileName = this.edFilename.Text;
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				this.edFilename.Text = dialog.FileName;
			}
			dialog.Dispose();
		}
	}
}
