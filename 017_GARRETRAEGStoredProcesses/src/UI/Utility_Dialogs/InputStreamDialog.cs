/*
 * Builds a modal form prefilled from the given name, description and multi-pass flag, and returns
 * the edited values through read-only properties once it closes. The parameterless constructor
 * opens the form empty, for a new stream. The name is trimmed when read. The description is
 * returned as typed, line breaks included.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs
{
	/// <summary>
	/// Asks for an input stream of the stored process: its name, its description and whether the
	/// stored process reads it more than once (multi-pass). OK needs a name.
	/// </summary>
	internal class InputStreamDialog : Form
	{
		private TextBox txtName;
		private TextBox txtDescription;
		private CheckBox ckbxMultiPass;
		private Button btnOK;

		internal InputStreamDialog() : this(String.Empty, String.Empty, false)
		{
		}

		internal InputStreamDialog(string name, string description, bool multiPass)
		{
			Label lblName = new Label();
			lblName.Text = SR.GetString("&Name:");
			lblName.SetBounds(12, 12, 336, 16);
			txtName = new TextBox();
			txtName.SetBounds(12, 30, 336, 20);
			// A null name shows as an empty box, so the Trim calls on this box never see null.
			txtName.Text = name == null ? String.Empty : name;
			txtName.TextChanged += delegate { btnOK.Enabled = txtName.Text.Trim().Length > 0; };
			Label lblDescription = new Label();
			lblDescription.Text = SR.GetString("&Description:");
			lblDescription.SetBounds(12, 58, 336, 16);
			txtDescription = new TextBox();
			txtDescription.Multiline = true;
			txtDescription.SetBounds(12, 76, 336, 60);
			// A null description is also shown as an empty box.
			txtDescription.Text = description == null ? String.Empty : description;
			ckbxMultiPass = new CheckBox();
			ckbxMultiPass.Text = SR.GetString("Allow &multiple passes over the stream");
			ckbxMultiPass.SetBounds(12, 144, 336, 20);
			ckbxMultiPass.Checked = multiPass;
			btnOK = new Button();
			btnOK.Text = SR.GetString("OK");
			btnOK.DialogResult = DialogResult.OK;
			btnOK.SetBounds(192, 176, 75, 24);
			// OK's state is set here as well as in the handler, because the handler runs only on
			// later edits. Editing an existing stream opens with OK enabled, and a new stream
			// opens with it disabled.
			btnOK.Enabled = txtName.Text.Trim().Length > 0;
			Button btnCancel = new Button();
			btnCancel.Text = SR.GetString("Cancel");
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds(273, 176, 75, 24);
			Controls.AddRange(new Control[] { lblName, txtName, lblDescription, txtDescription, ckbxMultiPass, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(360, 212);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = SR.GetString("Input Stream");
		}

		internal string StreamName
		{
			get { return txtName.Text.Trim(); }
		}

		internal string StreamDescription
		{
			get { return txtDescription.Text; }
		}

		internal bool MultiPassReads
		{
			get { return ckbxMultiPass.Checked; }
		}
	}
}
