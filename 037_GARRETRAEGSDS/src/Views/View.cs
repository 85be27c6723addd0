using System.Windows.Forms;
using GARRETRA.EG.SDS.Model;

namespace GARRETRA.EG.SDS.Views
{
	/// <summary>
	/// A tree of metadata folders from a root folder down; each node's Tag is its OMFolder.
	/// </summary>
	public class View : TreeView
	{
		/// <summary>
		/// What the view shows: AllFolders is every folder, without the objects they hold.
		/// </summary>
		public enum eFilter
		{
			AllFolders
		}

		private eFilter m_filter;

		public View(OMFolder root, eFilter filter)
		{
			m_filter = filter;
			this.HideSelection = false;
			this.Nodes.Add(NodeFor(root));
			this.Nodes[0].Expand();
			this.SelectedNode = this.Nodes[0];
		}

		public OMFolder SelectedFolder
		{
			get { return this.SelectedNode == null ? null : (OMFolder)this.SelectedNode.Tag; }
		}

		/// <summary>
		/// Selects the node of the folder with this open name, if the tree holds it.
		/// </summary>
		public void Select(string fullName)
		{
			TreeNode found = Find(this.Nodes, fullName);
			if (found != null)
				this.SelectedNode = found;
		}

		private static TreeNode Find(TreeNodeCollection nodes, string fullName)
		{
			foreach (TreeNode node in nodes)
			{
				if (string.Compare(((OMFolder)node.Tag).FullName, fullName, true) == 0)
					return node;
				TreeNode found = Find(node.Nodes, fullName);
				if (found != null)
					return found;
			}
			return null;
		}

		private static TreeNode NodeFor(OMFolder folder)
		{
			TreeNode node = new TreeNode(folder.Name);
			node.Tag = folder;
			foreach (OMFolder child in folder.Folders)
			{
				node.Nodes.Add(NodeFor(child));
			}
			return node;
		}
	}
}
