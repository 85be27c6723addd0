using System;
using System.Xml;

namespace GARRETRA.EG.SDS.Metadata
{
	/// <summary>
	/// A metadata repository.
	/// </summary>
	public interface IRepository
	{
		string RepName { get; }
		string RepID { get; }
		string Parm { get; }
		string User { get; }
		object Connection { get; }
	}

	/// <summary>
	/// A metadata repository of the server definitions: name, id, the user it is reached as and
	/// its connection parameters (host:port). Its type attribute lists the roles it plays.
	/// </summary>
	public class Repository : IRepository
	{
		public enum eType
		{
			Foundation,
			GARRETRAApplicationServerContext
		}

		private XmlElement m_definition;

		internal Repository(XmlElement definition)
		{
			m_definition = definition;
		}

		internal bool Is(eType type)
		{
			return Array.IndexOf(m_definition.GetAttribute("type").Split(' '), type.ToString()) >= 0;
		}

		public string RepName
		{
			get { return m_definition.GetAttribute("name"); }
		}

		public string RepID
		{
			get { return m_definition.GetAttribute("id"); }
		}

		public string Parm
		{
			get { return m_definition.GetAttribute("parm"); }
		}

		public string User
		{
			get { return m_definition.GetAttribute("user"); }
		}

		/// <summary>
		/// A new connection to the metadata server, as the repository's user, at the host:port of
		/// its connection parameters when they are given (else the object manager's defaults).
		/// </summary>
		public object Connection
		{
			get
			{
				GARRETRAObjectManager.ObjectFactory factory = new GARRETRAObjectManager.ObjectFactoryClass();
				GARRETRAObjectManager.ServerDef server = factory.GetOMRServerDef();
				string[] hostPort = Parm.Split(':');
				if (hostPort[0].Length > 0)
					server.MachineDNSName = hostPort[0];
				if (hostPort.Length > 1)
					server.Port = int.Parse(hostPort[1]);
				return factory.CreateOMRConnection(server, User, string.Empty);
			}
		}
	}

	public enum eErrorCodes
	{
		NoDefaultServerDefined,
		Repository
	}

	public class MetadataException : ApplicationException
	{
		private eErrorCodes m_errorCode;

		public MetadataException(eErrorCodes errorCode, string message) : base(message)
		{
			m_errorCode = errorCode;
		}

		public eErrorCodes ErrorCode
		{
			get { return m_errorCode; }
		}
	}
}
