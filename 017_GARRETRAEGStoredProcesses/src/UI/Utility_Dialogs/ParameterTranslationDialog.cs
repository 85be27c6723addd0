/*
 * Shows each string of the collection as one line of a read-only, vertically scrolling text box,
 * with a single OK button that closes the form. The collection is copied into an array because
 * TextBox.Lines takes a string array.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs
{
	/// <summary>
	/// Lists what could not be carried over when the task's parameters became stored process
	/// parameters (unsupported types, constraints...), before the wizard opens.
	/// </summary>
	internal class ParameterTranslationDialog : Form
	{
		internal ParameterTranslationDialog(StringCollection problems)
		{
			Label lblIntro = new Label();
			lblIntro.Text = SR.GetString("Some parameters of the task could not be fully converted to stored process parameters:");
			lblIntro.SetBounds(12, 12, 456, 32);
			TextBox txtProblems = new TextBox();
			txtProblems.Multiline = true;
			txtProblems.ReadOnly = true;
			txtProblems.ScrollBars = ScrollBars.Vertical;
			txtProblems.SetBounds(12, 48, 456, 180);
			string[] lines = new string[problems.Count];
			problems.CopyTo(lines, 0);
			txtProblems.Lines = lines;
			Button btnOK = new Button();
			btnOK.Text = SR.GetString("OK");
			btnOK.DialogResult = DialogResult.OK;
			btnOK.SetBounds(393, 240, 75, 24);
			Controls.AddRange(new Control[] { lblIntro, txtProblems, btnOK });
			// OK is both the accept and the cancel button, so Enter and Escape both close the form
			// with DialogResult.OK.
			AcceptButton = CancelButton = btnOK;
			ClientSize = new Size(480, 276);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = SR.GetString("Enterprise Guide");
		}
	}
}
