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
			m_view = new View(root, filter);
			m_view.Select(selectedPath);
			Frame(this, "Browse", m_view);
		}

		/// <summary>Lays a picking dialog out: its title, the body filling it and the OK/Cancel bar under it.</summary>
		internal static void Frame(Form dialog, string title, Control body)
		{
			dialog.Text = title;
			dialog.ClientSize = new Size(360, 400);
			dialog.StartPosition = FormStartPosition.CenterParent;
			dialog.MinimizeBox = false;
			dialog.MaximizeBox = false;
			dialog.ShowInTaskbar = false;
			body.Dock = DockStyle.Fill;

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

			dialog.Controls.Add(body);
			dialog.Controls.Add(buttons);
			dialog.AcceptButton = ok;
			dialog.CancelButton = cancel;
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
