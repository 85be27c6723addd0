using System.Xml;

namespace GARRETRA.EG.SDS.Model
{
	/// <summary>
	/// A folder of the metadata (BI) tree of the Foundation repository, as the server definitions
	/// list it: its sub-folders and the names of its stored processes. Path is the folder's path
	/// from BIRootName with backslashes; FullName is its open name.
	/// </summary>
	public class OMFolder : Base
	{
		public const string BIRootName = "BIP Tree";

		private XmlElement m_definition;
		private string m_path;
		private Collection m_folders;
		private Collection m_storedProcesses;

		internal OMFolder(XmlElement definition, string name, string parentPath)
			: base(name, definition == null ? null : Server.Attribute(definition, "id"))
		{
			m_definition = definition;
			m_path = parentPath == null ? name : parentPath + "\\" + name;
		}

		public string Path
		{
			get { return m_path; }
		}

		public string FullName
		{
			get { return OpenName.Prefix + "OMFolder\\" + m_path; }
		}

		public Collection Folders
		{
			get
			{
				if (m_folders == null)
				{
					Collection folders = new Collection();
					if (m_definition != null)
					{
						foreach (XmlElement folder in m_definition.SelectNodes("Folder"))
						{
							folders.Add(new OMFolder(folder, folder.GetAttribute("name"), m_path));
						}
					}
					m_folders = folders;
				}
				return m_folders;
			}
		}

		public Collection StoredProcesses
		{
			get
			{
				if (m_storedProcesses == null)
				{
					Collection storedProcesses = new Collection();
					if (m_definition != null)
					{
						foreach (XmlElement storedProcess in m_definition.SelectNodes("StoredProcess"))
						{
							storedProcesses.Add(new Base(storedProcess.GetAttribute("name"), Server.Attribute(storedProcess, "id")));
						}
					}
					m_storedProcesses = storedProcesses;
				}
				return m_storedProcesses;
			}
		}

		public override void Clear()
		{
			m_folders = null;
			m_storedProcesses = null;
		}
	}
}
