using System.Xml;

namespace GARRETRA.EG.SDS.Model
{
	/// <summary>
	/// A server of the server definitions: its host, its logical name, the protocol it is
	/// reached by, and the libraries it defines.
	/// </summary>
	public class Server : Base
	{
		private XmlElement m_definition;
		private Collection m_libraries;

		internal Server(XmlElement definition)
			: base(definition.GetAttribute("name"), Attribute(definition, "id"))
		{
			m_definition = definition;
		}

		// A server with no definition of its own: the local machine.
		internal Server(string name, string hostName) : base(name, null)
		{
			m_definition = new XmlDocument().CreateElement("Server");
			m_definition.SetAttribute("host", hostName);
		}

		public string HostName
		{
			get { return Attribute(m_definition, "host"); }
		}

		public string LogicalName
		{
			get { return Attribute(m_definition, "logicalName"); }
		}

		public string Protocol
		{
			get { return Attribute(m_definition, "protocol"); }
		}

		public Collection Libraries(eOrigin origin)
		{
			if (m_libraries == null)
			{
				Collection libraries = new Collection();
				foreach (XmlElement library in m_definition.SelectNodes("Library"))
				{
					libraries.Add(new Library(library.GetAttribute("name"), Attribute(library, "statement")));
				}
				m_libraries = libraries;
			}
			return m_libraries;
		}

		/// <summary>
		/// A session on the server's workspace. Only servers on this machine are reached; another
		/// host raises SDSException.
		/// </summary>
		public GARRETRA.Shared.IWorkspace GARRETRAWorkspace()
		{
			string host = HostName == null ? string.Empty : HostName.ToLower();
			if (host.Length > 0 && host != "localhost" && host != "127.0.0.1" && host != "::1" && host != System.Environment.MachineName.ToLower())
				throw new SDSException(string.Format("The server {0} on {1} cannot be reached from this machine.", Name, HostName), null);
			return new global::GARRETRA.Workspace(LogicalName != null ? LogicalName : Name);
		}

		public override void Clear()
		{
			m_libraries = null;
		}

		// An attribute that is not written reads as null, not as an empty string.
		internal static string Attribute(XmlElement element, string name)
		{
			return element.HasAttribute(name) ? element.GetAttribute(name) : null;
		}
	}
}
