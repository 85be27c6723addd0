using System.Drawing;
using System.Windows.Forms;
using GARRETRA.EG.SDS.Model;

namespace GARRETRA.EG.SDS.Views
{
	/// <summary>
	/// Picks a metadata folder under a root folder; FullPath is the open name of the folder
	/// chosen. The folder whose open name is given as selected path is selected at the start.
	/// </summary>
	public class BrowserDialog : Form
	{
		private View m_view;
		// The folder chosen, kept when the dialog closes: Mono clears the tree's selection then.
		private OMFolder m_folder;

		public BrowserDialog(OMFolder root, View.eFilter filter, string selectedPath)
		{
			this.Text = "Browse";
			this.ClientSize = new Size(360, 400);
			this.StartPosition = FormStartPosition.CenterParent;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ShowInTaskbar = false;

			m_view = new View(root, filter);
			m_view.Dock = DockStyle.Fill;
			m_view.Select(selectedPath);

			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Dock = DockStyle.Bottom;
			buttons.Height = 36;
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);

			this.Controls.Add(m_view);
			this.Controls.Add(buttons);
			this.AcceptButton = ok;
			this.CancelButton = cancel;
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			m_folder = m_view.SelectedFolder;
			base.OnFormClosing(e);
		}

		public OpenName FullPath
		{
			get
			{
				OMFolder folder = m_folder ?? m_view.SelectedFolder;
				return folder == null ? null : new OpenName(folder.FullName);
			}
		}
	}
}
