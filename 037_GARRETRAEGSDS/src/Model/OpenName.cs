using System;

namespace GARRETRA.EG.SDS.Model
{
	/// <summary>
	/// The name that opens an object of the server model: "GARRETRA:\" then the kind of object,
	/// then its path, backslash-separated. A data set is GARRETRA:\Server\server\library\member,
	/// a metadata folder GARRETRA:\OMFolder\ followed by its Path.
	/// </summary>
	public class OpenName
	{
		internal const string Prefix = "GARRETRA:\\";

		private string m_name;
		private string m_kind;
		private string[] m_path = new string[0];

		public OpenName(string openName)
		{
			m_name = openName;
			if (openName != null && openName.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase))
			{
				string[] parts = openName.Substring(Prefix.Length).Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length > 0)
				{
					m_kind = parts[0];
					m_path = new string[parts.Length - 1];
					Array.Copy(parts, 1, m_path, 0, m_path.Length);
				}
			}
		}

		public string ServerName
		{
			get { return DataPart(0); }
		}

		public string LibraryName
		{
			get { return DataPart(1); }
		}

		public string DatasetName
		{
			get { return DataPart(2); }
		}

		/// <summary>
		/// The server, library or metadata folder that the name points to; null when the model
		/// holds no such object (data sets are not objects of the model).
		/// </summary>
		public object SDSObject
		{
			get
			{
				Root root = new Broker().Root;
				if (IsKind("Server") && m_path.Length > 0 && m_path.Length <= 2)
				{
					Server server = root.Servers[m_path[0]] as Server;
					if (server == null || m_path.Length == 1)
						return server;
					return server.Libraries(Base.eOrigin.Server)[m_path[1]];
				}
				if (IsKind("OMFolder") && m_path.Length > 0 && string.Compare(m_path[0], root.BIRoot.Name, true) == 0)
				{
					OMFolder folder = root.BIRoot;
					for (int i = 1; i < m_path.Length && folder != null; i++)
					{
						folder = folder.Folders[m_path[i]] as OMFolder;
					}
					return folder;
				}
				return null;
			}
		}

		public override string ToString()
		{
			return m_name;
		}

		private bool IsKind(string kind)
		{
			return string.Compare(m_kind, kind, true) == 0;
		}

		private string DataPart(int index)
		{
			return IsKind("Server") && index < m_path.Length ? m_path[index] : null;
		}
	}
}
