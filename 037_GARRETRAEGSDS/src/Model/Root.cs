using System;
using System.Configuration;
using System.Xml;

namespace GARRETRA.EG.SDS.Model
{
	/// <summary>
	/// The top of the server model. Its servers, their libraries and the metadata repositories
	/// come from the suite's server definitions: the XML file that the app setting
	/// GARRETRA.EG.SDS.ServerDefinitions names (a relative path is taken from the program's
	/// folder). With no such setting there are no definitions. The file is read on first use
	/// and again after Clear.
	/// </summary>
	public class Root : Base
	{
		public const string DefinitionsSetting = "GARRETRA.EG.SDS.ServerDefinitions";
		public const string LocalServerName = "Local";

		private XmlDocument m_definitions;
		private Collection m_servers;
		private OMFolder m_biRoot;

		internal Root() : base("GARRETRA", null)
		{
		}

		public Collection Servers
		{
			get
			{
				if (m_servers == null)
				{
					Collection servers = new Collection();
					foreach (XmlElement server in Definitions.DocumentElement.SelectNodes("Server"))
					{
						servers.Add(new Server(server));
					}
					// Added only when the definitions have no server of that name.
					if (Broker.GenerateLocalServer)
					{
						servers.Add(new Server(LocalServerName, "localhost"));
					}
					m_servers = servers;
				}
				return m_servers;
			}
		}

		/// <summary>
		/// The root folder of the Foundation repository's metadata tree.
		/// </summary>
		public OMFolder BIRoot
		{
			get
			{
				if (m_biRoot == null)
				{
					XmlElement foundation = null;
					foreach (XmlElement repository in Repositories)
					{
						if (Array.IndexOf(repository.GetAttribute("type").Split(' '), "Foundation") >= 0)
						{
							foundation = repository;
							break;
						}
					}
					m_biRoot = new OMFolder(foundation, OMFolder.BIRootName, null);
				}
				return m_biRoot;
			}
		}

		internal XmlNodeList Repositories
		{
			get { return Definitions.DocumentElement.SelectNodes("Repository"); }
		}

		public override void Clear()
		{
			m_definitions = null;
			m_servers = null;
			m_biRoot = null;
		}

		private XmlDocument Definitions
		{
			get
			{
				if (m_definitions == null)
				{
					XmlDocument definitions = new XmlDocument();
					string path = ConfigurationManager.AppSettings[DefinitionsSetting];
					if (path == null || path.Length == 0)
					{
						definitions.LoadXml("<ServerDefinitions/>");
					}
					else
					{
						path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
						try
						{
							definitions.Load(path);
						}
						catch (Exception e)
						{
							throw new SDSException(string.Format("The server definitions {0} cannot be read: {1}", path, e.Message), e);
						}
					}
					m_definitions = definitions;
				}
				return m_definitions;
			}
		}
	}
}
