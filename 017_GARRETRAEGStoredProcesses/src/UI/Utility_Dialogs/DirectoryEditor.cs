/*
 * Builds a fixed-size modal form with a path box and a description box, and returns their text
 * through two read-only properties that the caller reads after OK. OK and Cancel close the form
 * through their DialogResult, and AcceptButton and CancelButton let Enter and Escape press them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs
{
	/// <summary>
	/// Asks for a new archive directory on the execution server: its path and a description.
	/// </summary>
	internal class DirectoryEditor : Form
	{
		private TextBox txtName;
		private TextBox txtDescription;

		internal DirectoryEditor()
		{
			Label lblName = new Label();
			lblName.Text = SR.GetString("&Path:");
			lblName.SetBounds(12, 12, 336, 16);
			txtName = new TextBox();
			txtName.SetBounds(12, 30, 336, 20);
			Label lblDescription = new Label();
			lblDescription.Text = SR.GetString("&Description:");
			lblDescription.SetBounds(12, 58, 336, 16);
			txtDescription = new TextBox();
			txtDescription.SetBounds(12, 76, 336, 20);
			Button btnOK = new Button();
			btnOK.Text = SR.GetString("OK");
			btnOK.DialogResult = DialogResult.OK;
			btnOK.SetBounds(192, 108, 75, 24);
			Button btnCancel = new Button();
			btnCancel.Text = SR.GetString("Cancel");
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds(273, 108, 75, 24);
			Controls.AddRange(new Control[] { lblName, txtName, lblDescription, txtDescription, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(360, 144);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ShowInTaskbar = false;
			Text = SR.GetString("New Archive Directory");
		}

		/// <summary>
		/// Returns the text exactly as typed, untrimmed and possibly empty, because the form does
		/// not require a path before OK closes it.
		/// </summary>
		internal string DirectoryName
		{
			get { return txtName.Text; }
		}

		internal string DirectoryDescription
		{
			get { return txtDescription.Text; }
		}
	}
}
