/*
 * UI tests for the setup, progress and registration forms. WhenShown arms a WinForms timer before
 * a blocking ShowDialog or ShowSetupModal call; once the message loop shows the form, the timer
 * hands it to a delegate. That delegate reaches private controls through Field, edits them and
 * clicks OK. The tests then check what the settings objects kept after the dialog closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using JalnoTra.DigitalDocumentCreation.ProductRegistration;
using JalnoTra.DigitalDocumentCreation.XMLDocument;

namespace JalnoTra.DigitalDocumentCreation.Tests
{
	[TestFixture]
	public class DialogTests
	{
		/// <summary>
		/// A control or field of a form, private or inherited
		/// </summary>
		internal static T Field<T>(object owner, string name)
		{
			// GetField with NonPublic does not return private fields declared on base classes, so
			// each type up the chain is asked in turn.
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
				{
					return (T)field.GetValue(owner);
				}
			}
			// A renamed control fails the test here instead of as a null reference.
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		/// <summary>
		/// Runs the action on the first visible form of the type, once the message loop shows it
		/// </summary>
		internal static void WhenShown<T>(Action<T> action) where T : Form
		{
			// A Windows Forms timer ticks on the UI thread inside the modal loop, so it must be
			// armed before the blocking call; it polls every 50 ms.
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form is T && form.Visible)
					{
						// Stopped before the action so a slow action cannot be run a second time
						// by a later tick.
						timer.Stop();
						timer.Dispose();
						action((T)form);
						return;
					}
				}
			};
			timer.Start();
		}

		[Test]
		public void XmlSetupDialogLoadsAndWritesBackTheSettings()
		{
			XML xml = new Graphics().XMLProperties;
			xml.Save.FileName = "before.xml";
			xml.XMLSettings.RootCaption = "Before";
			string shownRoot = null;
			WhenShown<XMLDlg>(delegate(XMLDlg dialog)
			{
				shownRoot = Field<TextBox>(dialog, "txtRootElementName").Text;
				Field<TextBox>(dialog, "txtRootElementName").Text = "After";
				Field<RadioButton>(dialog, "rbSeparateFilePerPage").Checked = true;
				Field<TextBox>(dialog, "edFilename").Text = "after.xml";
				Field<Button>(dialog, "btnOk").PerformClick();
			});

			// ShowSetupModal returns true when the dialog closes with OK.
			Assert.IsTrue(xml.ShowSetupModal());
			Assert.AreEqual("Before", shownRoot);
			Assert.AreEqual("After", xml.XMLSettings.RootCaption);
			Assert.IsFalse(xml.XMLSettings.AllPagesInSingleFile);
			Assert.AreEqual("after.xml", xml.Save.FileName);
		}

		[Test]
		public void RootNameRefusesWhitespaceAndKeepsTheOldNameWhenEmptied()
		{
			XML xml = new Graphics().XMLProperties;
			xml.XMLSettings.RootCaption = "Kept";
			bool spaceHandled = false;
			WhenShown<XMLDlg>(delegate(XMLDlg dialog)
			{
				KeyPressEventArgs space = new KeyPressEventArgs(' ');
				// The private key handler is called directly; a handled space means the character
				// is refused.
				typeof(XMLDlg).GetMethod("txtRootElementName_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(dialog, new object[] {dialog, space});
				spaceHandled = space.Handled;
				// Clearing the field and pressing OK must leave the earlier root name in place.
				Field<TextBox>(dialog, "txtRootElementName").Text = "";
				Field<Button>(dialog, "btnOk").PerformClick();
			});

			Assert.IsTrue(xml.ShowSetupModal());
			Assert.IsTrue(spaceHandled);
			Assert.AreEqual("Kept", xml.XMLSettings.RootCaption);
		}

		[Test]
		public void DocumentDialogKeepsTheDocumentsSettingsOnOk()
		{
			Document document = new Graphics().DOCProperties;
			document.DocumentInfo.Author = "Ann";
			document.DocumentInfo.Title = "Minutes";
			document.Image.IncludeImages = false;
			document.Image.ImageFormat = ExportImageFormat.BMP;
			// The dialog is bound to the document's settings; pressing OK unchanged must not reset
			// any of them.
			DocumentDlg dialog = new DocumentDlg();
			dialog.ExportFilter = document;
			WhenShown<DocumentDlg>(delegate(DocumentDlg shown) { Field<Button>(shown, "btnOk").PerformClick(); });

			Assert.AreEqual(DialogResult.OK, dialog.ShowDialog());
			Assert.AreEqual("Ann", document.DocumentInfo.Author);
			Assert.AreEqual("Minutes", document.DocumentInfo.Title);
			Assert.IsFalse(document.Image.IncludeImages);
			Assert.AreEqual(ExportImageFormat.BMP, document.Image.ImageFormat);
		}

		[Test]
		public void ProgressWindowCancelStopsTheExport()
		{
			List<string> errors = new List<string>();
			Graphics g = CoreTests.Component(DocumentFormats.XML, errors);
			// Only a non-silent run with ShowProgressDialog opens the progress form.
			g.SilentMode = false;
			g.ShowProgressDialog = true;
			string file = CoreTests.TempFile("canceled.xml");
			g.XMLProperties.Save.FileName = file;
			g.BeginDoc();
			CoreTests.DrawPage(g, "one");
			// EndPage has returned, so the progress form is open; clicking its Cancel must make
			// later drawing and EndDoc write no file.
			foreach (Form form in Application.OpenForms)
			{
				if (form is ProgressForm)
				{
					Field<Button>(form, "btnCancel").PerformClick();
				}
			}
			CoreTests.DrawPage(g, "two");
			g.EndDoc();

			Assert.IsFalse(File.Exists(file));
			Assert.IsEmpty(errors);
		}

		[Test]
		public void RegistrationFormRefusesAWrongKey()
		{
			// The licence file is looked for beside the component's assembly; a refused key must
			// not create it.
			string licence = Path.ChangeExtension(typeof(Graphics).Assembly.Location, ".LIC");
			RegistrationForm form = new RegistrationForm();
			form.Show();
			form.txtKey.Text = "ABCDE-12345-ABCDE-12345-ABCDE";
			form.btnRegister.PerformClick();

			// A wrong key leaves the form open with a status message.
			Assert.AreNotEqual(DialogResult.OK, form.DialogResult);
			Assert.IsNotEmpty(form.lblStatus.Text);
			Assert.IsFalse(File.Exists(licence));
			form.Close();
		}
	}
}
