using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GARRETRA.EG.SDS.Model;

namespace GARRETRA.EG.SDS.Dialogs
{
	/// <summary>
	/// Picks a folder (DisplayType "folder") or a file in a server's file system; Path is the one
	/// chosen. The server's files are reached as this machine's files.
	/// </summary>
	public class BrowseDlg : Form
	{
		private TreeView tvFiles;
		private string m_displayType = "file";

		public BrowseDlg(Server server)
		{
			this.Text = "Browse " + server.Name;
			this.ClientSize = new Size(360, 400);
			this.StartPosition = FormStartPosition.CenterParent;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ShowInTaskbar = false;

			tvFiles = new TreeView();
			tvFiles.Dock = DockStyle.Fill;
			tvFiles.HideSelection = false;
			tvFiles.BeforeExpand += new TreeViewCancelEventHandler(this.tvFiles_BeforeExpand);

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

			this.Controls.Add(tvFiles);
			this.Controls.Add(buttons);
			this.AcceptButton = ok;
			this.CancelButton = cancel;
		}

		public string DisplayType
		{
			get { return m_displayType; }
			set { m_displayType = value; }
		}

		public string Path
		{
			get { return tvFiles.SelectedNode == null ? string.Empty : (string)tvFiles.SelectedNode.Tag; }
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			foreach (string drive in Directory.GetLogicalDrives())
			{
				tvFiles.Nodes.Add(NodeFor(drive, drive, true));
			}
		}

		private static TreeNode NodeFor(string path, string name, bool isFolder)
		{
			TreeNode node = new TreeNode(name);
			node.Tag = path;
			if (isFolder)
				node.Nodes.Add(string.Empty);
			return node;
		}

		// A folder's entries are read when it is first opened.
		private void tvFiles_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			if (e.Node.Nodes.Count != 1 || e.Node.Nodes[0].Tag != null)
				return;
			e.Node.Nodes.Clear();
			try
			{
				string folder = (string)e.Node.Tag;
				foreach (string child in Directory.GetDirectories(folder))
				{
					e.Node.Nodes.Add(NodeFor(child, System.IO.Path.GetFileName(child), true));
				}
				if (m_displayType != "folder")
				{
					foreach (string file in Directory.GetFiles(folder))
					{
						e.Node.Nodes.Add(NodeFor(file, System.IO.Path.GetFileName(file), false));
					}
				}
			}
			catch (IOException)
			{
			}
			catch (System.UnauthorizedAccessException)
			{
			}
		}
	}
}
