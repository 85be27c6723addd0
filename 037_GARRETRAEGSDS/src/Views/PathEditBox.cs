using System;
using System.Windows.Forms;
using GARRETRA.EG.SDS.Metadata;
using GARRETRA.EG.SDS.Model;

namespace GARRETRA.EG.SDS.Views
{
	/// <summary>
	/// An editable box for a metadata folder path, "//" + the Foundation repository's name, then
	/// the folder names separated by "/". Its list holds the path of every folder; OMFolder is
	/// the folder that the path names (null when none does), and FolderChanged is raised each
	/// time the path is taken (RefreshData, a choice from the list, leaving the box).
	/// </summary>
	public class PathEditBox : ComboBox
	{
		public delegate void Folder_Changed(object sender, OMFolder folder);

		public event Folder_Changed FolderChanged;

		private OMFolder m_folder;
		private string m_rootPath;

		public OMFolder OMFolder
		{
			get { return m_folder; }
		}

		/// <summary>
		/// Reads the folders again and takes the path given. Throws MetadataException when no
		/// Foundation repository is defined.
		/// </summary>
		public void RefreshData(string path)
		{
			Broker broker = new Broker();
			m_rootPath = "//" + broker.MetadataManager.GetActiveRepository(Repository.eType.Foundation).RepName;
			broker.Root.Clear();

			this.Items.Clear();
			AddPaths(broker.Root.BIRoot, m_rootPath);
			this.Text = path;
			TakePath(path);
		}

		protected override void OnSelectionChangeCommitted(EventArgs e)
		{
			if (this.SelectedItem != null)
				TakePath(this.SelectedItem.ToString());
			base.OnSelectionChangeCommitted(e);
		}

		protected override void OnLeave(EventArgs e)
		{
			TakePath(this.Text);
			base.OnLeave(e);
		}

		private void AddPaths(OMFolder folder, string path)
		{
			this.Items.Add(path);
			foreach (OMFolder child in folder.Folders)
			{
				AddPaths(child, path + "/" + child.Name);
			}
		}

		private void TakePath(string path)
		{
			OMFolder folder = null;
			path = path == null ? string.Empty : path.TrimEnd('/');
			if (m_rootPath != null && (path + "/").StartsWith(m_rootPath + "/", StringComparison.OrdinalIgnoreCase))
			{
				folder = new Broker().Root.BIRoot;
				string[] names = path.Substring(m_rootPath.Length).Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < names.Length && folder != null; i++)
				{
					folder = folder.Folders[names[i]] as OMFolder;
				}
			}
			m_folder = folder;
			if (FolderChanged != null)
				FolderChanged(this, folder);
		}
	}
}
