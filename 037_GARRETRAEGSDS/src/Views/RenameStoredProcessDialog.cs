/*
 * Builds a fixed-size rename dialog in code and checks the typed name only when OK is clicked, so
 * an invalid name keeps the dialog open with a message.
 */
using System.Drawing;
using System.Windows.Forms;
using GARRETRA.EG.SDS.Model;

namespace GARRETRA.EG.SDS.Views
{
	/// <summary>
	/// Asks for a new name for a stored process in a metadata folder. OK takes a name only when it
	/// is not empty and no stored process of the folder has it yet.
	/// </summary>
	public class RenameStoredProcessDialog : Form
	{
		/// <summary>
		/// The stored processes already in the folder; when null, the duplicate check is skipped.
		/// </summary>
		private Collection m_storedProcesses;
		private TextBox txtName;

		public RenameStoredProcessDialog(Collection storedProcesses, string location)
		{
			m_storedProcesses = storedProcesses;

			this.Text = "Rename Stored Process";
			this.ClientSize = new Size(400, 110);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ShowInTaskbar = false;

			Label lblLocation = new Label();
			lblLocation.Text = "Location: " + location;
			lblLocation.SetBounds(8, 8, 384, 20);
			Label lblName = new Label();
			lblName.Text = "Name:";
			lblName.SetBounds(8, 38, 60, 20);
			txtName = new TextBox();
			txtName.SetBounds(72, 36, 320, 20);
			Button ok = new Button();
			ok.Text = "OK";
			ok.SetBounds(236, 76, 75, 24);
			// OK has no DialogResult of its own, so only ok_Click can close the dialog with OK.
			ok.Click += new System.EventHandler(this.ok_Click);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(317, 76, 75, 24);

			this.Controls.AddRange(new Control[] { lblLocation, lblName, txtName, ok, cancel });
			this.AcceptButton = ok;
			this.CancelButton = cancel;
		}

		public string AppName
		{
			// Trimmed on read but not on write, so "  Report " typed reads as "Report".
			get { return txtName.Text.Trim(); }
			set { txtName.Text = value; }
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			// A name of only spaces trims to empty and is refused here.
			if (AppName.Length == 0)
			{
				MessageBox.Show(this, "Enter a name.", this.Text);
			}
			else if (m_storedProcesses != null && m_storedProcesses.Contains(AppName))
			{
				MessageBox.Show(this, string.Format("A stored process named {0} already exists in this location.", AppName), this.Text);
			}
			else
			{
				// Setting DialogResult on a modal form closes it.
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
