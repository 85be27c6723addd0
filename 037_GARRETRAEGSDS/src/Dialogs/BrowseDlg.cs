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
			tvFiles = new TreeView();
			tvFiles.HideSelection = false;
			tvFiles.BeforeExpand += new TreeViewCancelEventHandler(this.tvFiles_BeforeExpand);
			GARRETRA.EG.SDS.Views.BrowserDialog.Frame(this, "Browse " + server.Name, tvFiles);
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
